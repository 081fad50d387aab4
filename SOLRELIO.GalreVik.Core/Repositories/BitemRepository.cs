/*
 * Base repository for IBitem entities that forwards each read to the session inherited from
 * Repository: single gets by id or predicate, filtered and ordered lists, and distinct projections
 * into another IBitem type. Load and Reload go through StateFullSession, so they throw
 * NotSupportedException when the context's session is not stateful.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SOLRELIO.GalreVik.Core.Repositories
{
	public abstract class BitemRepository<T> : Repository<T>, IBitemRepository<T> where T : class, IBitem
	{
        internal BitemRepository(Context context)
            : base(context)
        {
        }

        public virtual T Get()
        {
            return Session.Get<T>();
        }

        public virtual T Get(Guid id)
        {
            return Session.Get<T>(id);
        }

        public virtual T Get(Expression<Func<T, bool>> expression)
        {
            return Session.Get<T>(expression);
        }

        #region Load

        /// <summary>
        /// Fills the given instance in place instead of returning a new one.
        /// </summary>
        public void Load(T bitem, Guid id)
        {
            StateFullSession.Load(bitem, id);
        }

        /// <summary>
        /// Reads bitem.Id first, so bitem must be non-null; it refreshes the same object from its
        /// own id.
        /// </summary>
        public virtual void Reload(T bitem)
        {
            StateFullSession.Load(bitem, bitem.Id);
        }

        #endregion Load

        #region GetList

        public virtual IList<T> GetList()
        {
            return Session.Query<T>(null);
        }

        public virtual IList<T> GetList(Expression<Func<T, Boolean>> where)
        {
            return Session.Query<T>(where);
        }

        public virtual IList<T> GetList(Expression<Func<T, Boolean>> where, Expression<Func<T, Object>> orderBy, OrderDirection orderDir)
        {
            return Session.Query<T>(where, orderBy, orderDir);
        }

        #endregion GetList

        #region Distinct

        /// <summary>
        /// Results are typed as ST, not T; the selector picks which member of T drives the distinct
        /// query.
        /// </summary>
        public virtual IList<ST> GetDistinct<ST>(Expression<Func<T, Object>> distinctOn) where ST : class, IBitem
        {
            return Session.QueryDistinct<T, ST>(distinctOn);
        }

        public virtual IList<ST> GetDistinct<ST>(Expression<Func<T, Object>> distinctOn, Expression<Func<T, Boolean>> where) where ST : class, IBitem
        {
            return Session.QueryDistinct<T, ST>(distinctOn, where);
        }

        #endregion Distinct
    }
}
