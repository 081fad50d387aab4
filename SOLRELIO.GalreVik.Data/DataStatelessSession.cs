/*
 * Wraps an NHibernate stateless session behind IDataStatelessSession for reads, QueryOver and
 * native SQL queries, inserts, updates, deletes and transactions. A constructor opens the session
 * once, from a factory found by name through SessionFactoryRepository or from one passed in. Every
 * method then works on that one field. A stateless session keeps no first-level cache, so each
 * call goes to the database. Dispose closes the session and clears the field, so it must come
 * after all other calls.
 */
#region Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using SOLRELIO.GalreVik.Core;
#endregion

namespace SOLRELIO.GalreVik.Data
{
    class DataStatelessSession : IDataStatelessSession
    {
        #region Champs
        /// <summary>
        /// Set by either constructor and set to null only by Dispose.
        /// </summary>
        private NHibernate.IStatelessSession _session;
        #endregion

        #region Constructeurs
        public DataStatelessSession(string name, bool create)
        {
            // The name and the create flag go unchanged to SessionFactoryRepository.GetFactory,
            // which decides whether a factory is reused or built.
            NHibernate.ISessionFactory factory = SessionFactoryRepository.GetFactory(name, create);
            _session = factory.OpenStatelessSession();
        }

        public DataStatelessSession(NHibernate.ISessionFactory sessionFactory)
        {
            _session = sessionFactory.OpenStatelessSession();
        }
        
        
        #endregion

        #region Méthodes

        public IDataTrans BeginTrans()
        {
            // The returned object wraps this session's own transaction, so its commit or rollback
            // covers the work done through this session.
            DataTrans dataTrans = new DataTrans(_session.BeginTransaction());
            return dataTrans as IDataTrans;
        }


        #region Query
        /// <summary>
        /// Lists every row of T and returns the first, or null when there are none; with no Take
        /// limit, all rows are loaded to get one.
        /// </summary>
        public T Get<T>() where T : class
        {
            var result = _session.QueryOver<T>().List();
            return (result.Count == 0) ? null : result[0];
        }

        public T Get<T>(object id)
        {
            return _session.Get<T>(id);
        }

        /// <summary>
        /// Fetches at most one matching row and returns it, or null when nothing matches.
        /// </summary>
        public T Get<T>(Expression<Func<T, bool>> expression) where T : class
        {
            foreach (var item in _session.QueryOver<T>().Where(expression).Take(1).List())
            {
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }

        public IList<T> Query<T>() where T : class
        {

            return _session.QueryOver<T>().List();
        }

        public IList<T> Query<T>(Expression<Func<T, bool>> where) where T : class
        {
            // A null orderBy makes the full overload skip ordering, so the Asc argument has no
            // effect here.
            return Query<T>(where, null, OrderDirection.Asc);
        }

        public IList<T> Query<T>(Expression<Func<T, bool>> where, Expression<Func<T, object>> orderBy, OrderDirection orderDir) where T : class
        {
            var sql = _session.QueryOver<T>();

            if (where != null)
                sql = sql.Where(where);

            if (orderBy != null)
                sql = (orderDir == OrderDirection.Asc) ? sql.OrderBy(orderBy).Asc : sql.OrderBy(orderBy).Desc;

            return sql.List();
        }

        public IList<ST> QueryDistinct<T, ST>(Expression<Func<T, object>> distinctOn) where T : class where ST : class
        {
            return QueryDistinct<T, ST>(distinctOn, null);
        }

        public IList<ST> QueryDistinct<T, ST>(Expression<Func<T, object>> distinctOn, Expression<Func<T, bool>> where) where T : class where ST : class
        {
            var sql = _session.QueryOver<T>();
            // The distinct projection replaces the entity result, so List<ST> returns the distinct
            // values of one property typed as ST; for example, distinctOn x => x.City gives each
            // city once.
            sql.RootCriteria.SetProjection(NHibernate.Criterion.Projections.Distinct(NHibernate.Criterion.Projections.Property<T>(distinctOn)));

            if (where != null)
                sql = sql.Where(where);

            return sql.List<ST>();
        }

        #endregion

        #region SQL Query
        public IList SqlQuery(string sqlText)
        {
            // Runs the text as native SQL and returns NHibernate's untyped result list.
            return _session.CreateSQLQuery(sqlText).List();
        }
        #endregion


        #region Insert, Update, Delete
        public void Insert(object entity)
        {
            // A null entity raises NullReferenceException with the message "entity" before the
            // session is reached.
            if (entity == null)
                throw new System.NullReferenceException("entity");

            _session.Insert(entity);
        }

        public void Update(object entity)
        {
            if (entity == null)
                throw new System.NullReferenceException("entity");

            _session.Update(entity);
        }

        public void Delete(object entity)
        {
            if (entity == null)
                throw new System.NullReferenceException("entity");

            _session.Delete(entity);
        }

        public int Delete(string query)
        {
            // Deletes each entity that the HQL query returns, as a stateful session does.
            var entities = _session.CreateQuery(query).List();
            foreach (var entity in entities)
                _session.Delete(entity);
            // Returns the number of entities loaded and deleted; an empty result deletes nothing
            // and returns 0.
            return entities.Count;
        }
        #endregion


        #endregion

        #region IDIsposable

        public void Dispose()
        {
            Dispose(true);

            // Suprression de l'objet de la liste des objets marqués comme 
            // à supprimer par le GC.
            GC.SuppressFinalize(this);
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Only the first call, and only when disposing is true, closes the session. IsDisposed is
        /// set on every call, so any later call does nothing, even with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed && disposing)
                if (_session != null)
                {
                    _session.Dispose();
                    _session = null;
                }

            IsDisposed = true;
        }

     

        #endregion
    }
}
