/*
 * Abstract audited base that adds a Deleted flag with an optional deletion time and user.
 * MarkDeleted and CleanDeleted change only the flag.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public abstract class SoftDeletableBase : AuditableBitem, ISoftDeletable
    {
        private bool _deleted;
        /// <summary>
        /// These setters assign their fields directly rather than through SetProperty. MarkDeleted
        /// leaves DeletedOn and DeletedBy unchanged.
        /// </summary>
        public virtual bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        private DateTime? _deletedOn;
        public virtual DateTime? DeletedOn
        {
            get { return _deletedOn; }
            set { _deletedOn = value; }
        }

        private Guid? _deletedBy;
        public virtual Guid? DeletedBy
        {
            get { return _deletedBy; }
            set { _deletedBy = value; }
        }

        public SoftDeletableBase()
        {
        }

        public virtual void MarkDeleted()
        {
            this.Deleted = true;
        }

        public virtual void CleanDeleted()
        {
            this.Deleted = false;
        }
    }
}
