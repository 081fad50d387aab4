/*
 * Serves as the base for entities identified by a Guid, supplying identity-based equality, text
 * display, reflection-driven validation through IDataErrorInfo, and a changed flag for
 * IChangeTracking. An empty Id marks a new entity: new entities compare only through the
 * overridable BusinessKeyEquals, while the rest compare by Id. Validation reads
 * ValidationRuleAttribute instances from the concrete type's properties and runs each rule against
 * the current property value. A property-change notification with a non-null name sets the changed
 * flag, and AcceptChanges clears it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using SOLRELIO.GalreVik.Core.Validation;
using SOLRELIO.ComponentModel;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public abstract class Bitem : ObservableObject, IBitem, IEquatable<IBitem>, IDataErrorInfo, IChangeTracking
    {
        public Bitem()
        {
            this.ClearIsChanged();
        }

        private Guid _id;
        public virtual Guid Id
        {
            get { return this._id; }
            private set { this._id = value; }
        }

        /// <summary>
        /// Ties newness to the Id alone: any Id other than Guid.Empty counts as not new.
        /// </summary>
        public virtual bool IsNew
        {
            get { return this.Id == Guid.Empty; }
        }

        public override string ToString()
        {
            return this.StdString(string.Format("{0} : {1}", base.ToString(), this.Id));
        }
        /// <summary>
        /// While the entity is new, the resource text replaces the given text entirely. Otherwise
        /// null or empty gives an empty string, and anything else loses its trailing whitespace, so
        /// ToString shows e.g. "BaseText : &lt;guid&gt;" for an entity that is not new.
        /// </summary>
        protected string StdString(string text)
        {
            if (this.IsNew)
            {
                return SOLRELIO.GalreVik.Core.Properties.Resources.NewInParenthesis;
            }
            else if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            else
            {
                return text.TrimEnd();
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            IBitem other = obj as IBitem;
            if (other == null)
            {
                return false;
            }

            // All new entities share the empty Id, so an Id comparison would make them all equal.
            // Business keys decide instead, and by default two distinct new instances are unequal.
            if (other.IsNew)
            {
                return BusinessKeyEquals(other);
            }

            // When this entity is new but other is not, the empty Id never matches, so the result
            // is false.
            return other.Id.Equals(this.Id);
        }

        /// <summary>
        /// Subclasses override this to compare new entities by their own key. The base returns
        /// false, so only the same reference matches.
        /// </summary>
        protected virtual bool BusinessKeyEquals(IBitem bitem)
        {
            return false;
        }

        public override int GetHashCode()
        {
            // Equals compares the Id alone, so the hash takes the Id alone too.
            return Id.GetHashCode();
        }

        bool IEquatable<IBitem>.Equals(IBitem other)
        {
            return this.Equals(other);
        }

        #region IDataErrorInfo Members
        string IDataErrorInfo.Error
        {
            // Passing null routes to the all-properties branch, so Error returns the combined
            // message, or an empty string when nothing fails.
            get { return ((IDataErrorInfo)this)[null]; }
        }

        string IDataErrorInfo.this[string propertyName]
        {
            get { return this.GetDataErrorInfo(propertyName); }
        }
        protected virtual string GetDataErrorInfo(string propertyName)
        {
            // Example: with failures on two properties, the result is the header resource, a blank
            // line, "*** Name1 ***" and its errors, then a blank line, "*** Name2 ***" and its
            // errors.
            if (string.IsNullOrEmpty(propertyName))
            {
                StringBuilder errors = new StringBuilder();
                PropertyInfo[] properties = this.GetType().GetProperties(BindingFlags.IgnoreCase | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

                foreach (PropertyInfo property in properties)
                {
                    string text = this.Validate(property);
                    if (!string.IsNullOrEmpty(text))
                    {
                        // The header is written only before the first failing property.
                        if (errors.Length == 0)
                        {
                            errors.Append(Properties.Resources.CantSaveCauseErrors);
                        }
                        errors.AppendLine().AppendLine();
                        errors.AppendFormat("*** {0} ***", FriendlyNames.GetFriendlyName(property.Name)).AppendLine();
                        errors.Append(text);
                    }
                }
                return errors.ToString();
            }
            else
            {
                // Lookup ignores case and includes non-public members. An unknown name gives null
                // rather than an empty string.
                PropertyInfo property = this.GetType().GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (property != null)
                {
                    return this.Validate(property);
                }
            }
            return null;
        }
        private string Validate(PropertyInfo property)
        {
            StringBuilder errors = new StringBuilder();
            // Reading the value runs the property getter, so validation executes the getter of
            // every property it checks.
            object value = property.GetValue(this, null);
            // Inherited attributes count too, because the inherit argument is true. A property
            // without any rule attribute yields an empty string.
            object[] attributes = property.GetCustomAttributes(typeof(ValidationRuleAttribute), true);
            foreach (object attr in attributes)
            {
                ValidationResult vResult = ((ValidationRuleAttribute)attr).GetRule().Validate(value);
                // A null result counts as passing. Failing messages are joined with line breaks,
                // with none leading.
                if (vResult != null && !vResult.IsValid)
                {
                    if (errors.Length > 0)
                    {
                        errors.AppendLine();
                    }
                    errors.Append(vResult.ErrorText);
                }
            }
            return errors.ToString();
        }
        #endregion
        protected override void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // A null name is skipped so that the null-named notification sent by AcceptChanges
            // does not set the flag it has just cleared.
            if (propertyName != null)
            {
                this.SetIsChanged();
            }

            base.RaisePropertyChanged(propertyName);
        }
        #region ChangeTracking
        private bool _isChanged;

        public virtual bool IsChanged
        {
            get { return this._isChanged; }
        }

        /// <summary>
        /// The order matters: the flag is cleared first, and the following null-named notification
        /// leaves IsChanged false.
        /// </summary>
        void IChangeTracking.AcceptChanges()
        {
            this.ClearIsChanged();
            this.RaisePropertyChanged(null);
        }


        /// <summary>
        /// Lets subclasses mark the entity changed without raising a notification.
        /// </summary>
        protected void SetIsChanged()
        {
            this._isChanged = true;
        }
        private void ClearIsChanged()
        {
            this._isChanged = false;
        }
        #endregion
    }
}
