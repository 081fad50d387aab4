/*
 * Business entity contract: Guid identity, new-state flag, equality, validation errors, change
 * tracking.
 */
using System;
using System.ComponentModel;

namespace SOLRELIO.GalreVik.Core
{
    public interface IBitem : IEquatable<IBitem>, IDataErrorInfo, IChangeTracking
    {
        Guid Id { get; }
        bool IsNew { get; }
    }
}
