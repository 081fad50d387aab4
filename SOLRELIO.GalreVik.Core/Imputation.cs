/*
 * Describes an imputation: a code, a label, an account string CptGenCompta and flags for system
 * and deleted entries. DocItem.SetArticle puts either the article's purchase or its sales
 * imputation on a line, depending on the journal usage.
 */
using System;
using SOLRELIO;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class Imputation : AuditableBitem
    {
        private string _code;
		public virtual string Code {
			get { return _code; }
			set { this.SetProperty(ref _code, value, "Code"); }
		}

        private string _libelle;
		public virtual string Libelle {
			get { return _libelle; }
			set { this.SetProperty(ref _libelle, value, "Libelle"); }
		}

        private string _cptGenCompta;
		public virtual string CptGenCompta {
			get { return _cptGenCompta; }
			set { this.SetProperty(ref _cptGenCompta, value, "CptGenCompta"); }
		}

        /// <summary>
        /// System and Deleted can be changed only from this class or a subclass, since their
        /// setters are protected.
        /// </summary>
        private bool _system;
		public virtual bool System {
			get { return _system; }
			protected set { this.SetProperty(ref _system, value, "System"); }
		}

        private bool _deleted;
		public virtual bool Deleted {
			get { return _deleted; }
			protected set { this.SetProperty(ref _deleted, value, "Deleted"); }
		}

    
		/// <summary>
		/// True when CptGenCompta begins with "70"; a null account is treated as empty and so gives
		/// false.
		/// </summary>
		public virtual bool IsMarchandise {
			get { return (CptGenCompta ?? string.Empty).StartsWith("70"); }
		}

    }
}
