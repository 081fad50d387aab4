/*
 * Persistence session contract: transactions start from BeginTrans, reads go through Get, Query,
 * QueryDistinct and raw SqlQuery, and writes go through Insert, Update and Delete. Callers dispose
 * the session when done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Sort direction taken by the ordered Query overload.
    /// </summary>
    public enum OrderDirection
    {
        Asc,
        Desc
    }

    public interface IDataSession : IDisposable
    {
        IDataTrans BeginTrans();

        T Get<T>()
            where T : class;

        /// <summary>
        /// Looks up by identifier; unlike the other Get overloads, T here is unconstrained.
        /// </summary>
        T Get<T>(object id);

        T Get<T>(Expression<Func<T, bool>> expression)
            where T : class;

        IList<T> Query<T>()
            where T : class;
        
        IList<T> Query<T>(Expression<Func<T, bool>> where)
            where T : class;

        IList<T> Query<T>(
            Expression<Func<T, bool>> where,
            Expression<Func<T, object>> orderBy,
            OrderDirection orderDir)
            where T : class;

        /// <summary>
        /// Returns distinct values of distinctOn as ST, optionally filtered by where.
        /// </summary>
        IList<ST> QueryDistinct<T, ST>(Expression<Func<T, object>> distinctOn)
            where T : class 
            where ST : class;

        IList<ST> QueryDistinct<T, ST>(Expression<Func<T, object>> distinctOn, Expression<Func<T, bool>> where)
            where T : class
            where ST : class;

        IList SqlQuery(string sqlText);

        /// <summary>
        /// Writes accept untyped objects rather than IBitem.
        /// </summary>
        void Insert(object bitem);
        void Update(object bitem);
        void Delete(object bitem);

        /// <summary>Deletes the entities that the query selects and returns their number.</summary>
        int Delete(string query);
    }
}
