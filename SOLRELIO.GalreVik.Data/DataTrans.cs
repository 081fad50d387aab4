/*
 * Adapts an NHibernate ITransaction to IDataTrans. Each member forwards straight to the wrapped
 * transaction, and disposing the wrapper disposes that transaction.
 */
using NHibernate;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>IDataTrans over an NHibernate transaction.</summary>
    internal class DataTrans : IDataTrans
    {
        private readonly ITransaction _transaction;

        public DataTrans(ITransaction transaction)
        {
            _transaction = transaction;
        }

        public bool IsActive => _transaction.IsActive;

        public void Begin() => _transaction.Begin();

        public void Commit() => _transaction.Commit();

        public void Rollback() => _transaction.Rollback();

        public void Dispose() => _transaction.Dispose();
    }
}
