/*
 * Marks entities deleted instead of removing them, exposing optional deletion time and Guid.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    public interface ISoftDeletable
    {
        bool Deleted { get; }
        DateTime? DeletedOn { get; }
        Guid? DeletedBy { get; }

        void MarkDeleted();
        void CleanDeleted();
    }
}
