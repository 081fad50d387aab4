using System;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Audit fields are protected with private setters. Outside code reads them only through the
    /// explicit IAuditable members and changes them only through SetAuditValues.
    /// </summary>
    [Serializable]
    public abstract class AuditableBitem : Bitem, IAuditable
    {
        private DateTime _createdOn;
        protected virtual DateTime CreatedOn
        {
            get { return _createdOn; }
            private set { _createdOn = value; }
        }

        private Guid? _createdBy;
        protected virtual Guid? CreatedBy
        {
            get { return _createdBy; }
            private set { _createdBy = value; }
        }

        private DateTime _modifiedOn;
        protected virtual DateTime ModifiedOn
        {
            get { return _modifiedOn; }
            private set { _modifiedOn = value; }
        }

        private Guid? _modifiedBy;
        protected virtual Guid? ModifiedBy
        {
            get { return _modifiedBy; }
            private set { _modifiedBy = value; }
        }

        private Guid? _owner;
        protected virtual Guid? Owner
        {
            get { return _owner; }
            private set { _owner = value; }
        }

        /// <summary>
        /// Created and modified times share one local DateTime.Now reading, so a new object starts
        /// with both equal. CreatedBy, ModifiedBy and Owner stay null until SetAuditValues runs.
        /// </summary>
        public AuditableBitem()
        {
            DateTime now = DateTime.Now;
            this.CreatedOn = now;
            this.ModifiedOn = now;
        }

        DateTime IAuditable.CreatedOn { get { return this.CreatedOn; } }
        Guid? IAuditable.CreatedBy { get { return this.CreatedBy; } }
        Guid? IAuditable.Owner { get { return this.Owner; } }
        DateTime IAuditable.ModifiedOn { get { return this.ModifiedOn; } }
        Guid? IAuditable.ModifiedBy { get { return this.ModifiedBy; } }

        /// <summary>
        /// When isNew is false, CreatedOn and CreatedBy are left untouched. Owner is overwritten on
        /// every call, so it follows the last user passed in. A null user clears ModifiedBy and
        /// Owner.
        /// </summary>
        void IAuditable.SetAuditValues(bool isNew, Guid? idUtilisateur)
        {
            DateTime now = DateTime.Now;
            if (isNew)
            {
                this.CreatedOn = now;
                this.CreatedBy = idUtilisateur;
            }

            this.ModifiedOn = now;
            this.ModifiedBy = idUtilisateur;
            this.Owner = idUtilisateur;
        }
    }
}
