/*
 * Wraps one NHibernate session, opened from a named factory with an interceptor that carries the
 * user id, and exposes typed lookups, filtered and ordered queries, distinct projections, raw SQL
 * and entity persistence over it. Every method works through the single session field, so entities
 * loaded, saved or evicted here share one unit of work until Flush or Clear. Transactions are
 * begun on that same session and handed back wrapped in DataTrans. Dispose releases the session
 * and nulls the field, after which only IsDirty and Dispose stay usable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;

namespace SOLRELIO.GalreVik.Data
{
    internal class DataStatefullSession : GalreVik.Core.IDataStatefullSession
    {
        /// <summary>
        /// Owned by this object; nulled on dispose, which IsDirty checks.
        /// </summary>
        private ISession _session;

        public System.Nullable<Guid> IdUtilisateur { get; }

        public bool IsDirty
        {
            get
            {
                return (this._session != null) && _session.IsDirty();
            }
        }

        public DataStatefullSession(string name, System.Nullable<Guid> idUtilisateur, bool create)
        {
            var factory = SessionFactoryRepository.GetFactory(name, create);
            // The interceptor is attached per session, so every entity event in this session sees
            // the same user id.
            this._session = factory.WithOptions().Interceptor(new DataInterceptor(idUtilisateur)).OpenSession();
            this.IdUtilisateur = idUtilisateur;
        }

        public GalreVik.Core.IDataTrans BeginTrans()
        {
            return new DataTrans(this._session.BeginTransaction());
        }

        public T Get<T>() where T : class
        {
            // Loads every row of T and returns the first, or null when none exist; with no
            // ordering, which row is first depends on the database.
            var list = _session.QueryOver<T>().List<T>();
            if (list.Count == 0)
                return null;
            return list[0];
        }

        public T Get<T>(object id)
        {
            return _session.Get<T>(id);
        }

        public T Get<T>(Expression<Func<T, bool>> expression) where T : class
        {
            // Take(1) limits the query to one row; an empty result falls through to null.
            foreach (var entity in _session.QueryOver<T>().Where(expression).Take(1).List())
            {
                if (entity != null)
                    return entity;
            }

            return null;
        }

        public IList<T> Query<T>() where T : class
        {
            return _session.QueryOver<T>().List();
        }

        public IList<T> Query<T>(Expression<Func<T, bool>> where) where T : class
        {
            // With orderBy null, the Asc direction passed here has no effect.
            return this.Query<T>(where, null, GalreVik.Core.OrderDirection.Asc);
        }

        public IList<T> Query<T>(Expression<Func<T, bool>> where, Expression<Func<T, object>> orderBy,
            GalreVik.Core.OrderDirection orderDir) where T : class
        {
            var criteria = this._session.QueryOver<T>();
            if (where != null)
                criteria = criteria.Where(where);
            if (orderBy != null)
                criteria = orderDir != GalreVik.Core.OrderDirection.Asc
                    ? criteria.OrderBy(orderBy).Desc
                    : criteria.OrderBy(orderBy).Asc;
            return criteria.List();
        }

        public IList<ST> QueryDistinct<T, ST>(Expression<Func<T, object>> distinctOn) where T : class where ST : class
        {
            return this.QueryDistinct<T, ST>(distinctOn, null);
        }

        public IList<ST> QueryDistinct<T, ST>(Expression<Func<T, object>> distinctOn,
            Expression<Func<T, bool>> where) where T : class where ST : class
        {
            var criteria = this._session.QueryOver<T>();
            // The projection replaces entity selection with distinct values of one property, so ST
            // must match that property's type: QueryDistinct<Person, string>(p => p.Name) yields
            // each name once.
            criteria.RootCriteria.SetProjection(new IProjection[1]
            {
                Projections.Distinct(Projections.Property<T>(distinctOn))
            });
            // The filter is applied after the projection is set and still restricts which rows
            // feed the distinct values.
            if (where != null)
                criteria = criteria.Where(where);
            return criteria.List<ST>();
        }

        public IList SqlQuery(string sqlText)
        {
            // Returns untyped rows: each element is a scalar for one column or an object array for
            // several.
            return this._session.CreateSQLQuery(sqlText).List();
        }

        public void Delete(object entity)
        {
            if (entity == null)
                throw new NullReferenceException(nameof(entity));
            this._session.Delete(entity);
        }

        public void Insert(object entity)
        {
            if (entity == null)
                throw new NullReferenceException(nameof(entity));
            this._session.Save(entity);
        }

        public void Update(object entity)
        {
            if (entity == null)
                throw new NullReferenceException(nameof(entity));
            this._session.Update(entity);
        }

        public void Load(object entity, object id)
        {
            if (entity == null)
                throw new NullReferenceException(nameof(entity));
            // Detaching first lets the session fill this same instance with the stored state for
            // id.
            this._session.Evict(entity);
            this._session.Load(entity, id);
        }

        public void Unload(object entity)
        {
            if (entity == null)
                throw new NullReferenceException(nameof(entity));
            // After eviction, later changes to the instance are not flushed by this session.
            this._session.Evict(entity);
        }

        public void SaveOrUpdate(object entity)
        {
            if (entity == null)
                throw new NullReferenceException(nameof(entity));
            this._session.SaveOrUpdate(entity);
        }

        public int Delete(string where)
        {
            // The string is an HQL query; the result is the number of objects deleted.
            return this._session.Delete(where);
        }

        public void Clear()
        {
            // Drops every tracked entity, discarding changes not yet flushed.
            this._session.Clear();
        }

        public void Flush()
        {
            this._session.Flush();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsDisposed { get; private set; }

        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // When disposing is false nothing is released, but the object is still marked
                // disposed, so later calls do nothing.
                if (disposing && this._session != null)
                {
                    this._session.Dispose();
                    this._session = null;
                }
            }

            IsDisposed = true;
        }
    }
}
