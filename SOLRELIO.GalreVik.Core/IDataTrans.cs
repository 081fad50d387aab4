/*
 * Disposable transaction handle: Begin, then Commit or Rollback; IsActive reports state.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    public interface IDataTrans : IDisposable
    {
        bool IsActive { get; }

        void Begin();
        void Commit();
        void Rollback();
    }
}
