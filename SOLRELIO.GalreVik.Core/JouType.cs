/*
 * Holds the settings of a journal type: a code and label, a usage, a quantity sign and the flags
 * AffectCde, AffectStock and AffectCompta. DocItem.SetArticle reads UsageJou through
 * Document.Journal.TypeJou and treats Fournisseur as the purchase side, taking the article's
 * purchase quantity per unit, tax and imputation; any other usage takes the sales ones.
 */
using System;
using SOLRELIO;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class JouType : AuditableBitem
    {
        private string _code;
		public virtual string Code {
			get { return _code; }
			set { this.SetProperty(ref _code, value, "Code"); }
		}

        private UsageJouEnum _usageJou;
		public virtual UsageJouEnum UsageJou {
			get { return _usageJou; }
			set { this.SetProperty(ref _usageJou, value, "UsageJou"); }
		}

        /// <summary>
        /// SigneQu is a plain int with no range check here, so any value can be stored.
        /// </summary>
        private int _signeQu;
		public virtual int SigneQu {
			get { return _signeQu; }
			set { this.SetProperty(ref _signeQu, value, "SigneQu"); }
		}

        private bool _affectCde;
		public virtual bool AffectCde {
			get { return _affectCde; }
			set { this.SetProperty(ref _affectCde, value, "AffectCde"); }
		}

        private bool _affectStock;
		public virtual bool AffectStock {
			get { return _affectStock; }
			set { this.SetProperty(ref _affectStock, value, "AffectStock"); }
		}

        private bool _affectCompta;
		public virtual bool AffectCompta {
			get { return _affectCompta; }
			set { this.SetProperty(ref _affectCompta, value, "AffectCompta"); }
		}

        private string _libelle;
		public virtual string Libelle {
			get { return _libelle; }
			set { this.SetProperty(ref _libelle, value, "Libelle"); }
		}
    }
}
