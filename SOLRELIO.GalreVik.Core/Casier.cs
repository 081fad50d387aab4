/*
 * Defines a serializable entity with a reference to a Stock, a code string, an EAN13 barcode and
 * four label strings suffixed FR, UK, NL and DE. Every setter hands its backing field and its
 * property name to the inherited SetProperty helper, so all assignments take the same path.
 */
using SOLRELIO.Special;
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class Casier : AuditableBitem, IHasCodeBar
    {
        #region Variables
        /// <summary>
        /// These backing fields are written only through SetProperty in the setters below.
        /// </summary>
        private Stock _stock;
        private string _code;
        private EAN13 _codeBar;
        private string _libelleFR;
        private string _libelleUK;
        private string _libelleNL;
        private string _libelleDE;
        #endregion
        #region Propriétés
        public virtual Stock Stock
        {
            get
            {
                return this._stock;
            }
            set
            {
                // The property name is passed as a literal string. Renaming the property without
                // updating this string would make its notifications carry the old name.
                this.SetProperty(ref this._stock, value, "Stock");
            }
        }
        public virtual string Code
        {
            get
            {
                return this._code;
            }
            set
            {
                this.SetProperty(ref this._code, value, "Code");
            }
        }
        /// <summary>
        /// Holds the barcode as an EAN13 value rather than a plain string.
        /// </summary>
        public virtual EAN13 CodeBar
        {
            get { return this._codeBar; }
            set { this.SetProperty(ref this._codeBar, value, "CodeBar"); }
        }
        /// <summary>
        /// Each label follows the same pattern, so adding a language means a new field, a new
        /// property and a matching name string.
        /// </summary>
        public virtual string LibelleFR 
        {
            get
            {
                return this._libelleFR;
            }
            set
            {
                this.SetProperty(ref this._libelleFR, value, "LibelleFR");
            }
        }
        public virtual string LibelleUK
        {
            get
            {
                return this._libelleUK;
            }
            set
            {
                this.SetProperty(ref this._libelleUK, value, "LibelleUK");
            }
        }
        public virtual string LibelleNL
        {
            get
            {
                return this._libelleNL;
            }
            set
            {
                this.SetProperty(ref this._libelleNL, value, "LibelleNL");
            }
        }
        public virtual string LibelleDE
        {
            get
            {
                return this._libelleDE;
            }
            set
            {
                this.SetProperty(ref this._libelleDE, value, "LibelleDE");
            }
        }

        #endregion
    }
}
