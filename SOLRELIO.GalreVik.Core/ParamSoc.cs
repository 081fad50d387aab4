/*
 * Holds one record of general settings as a serializable entity: identity and address strings, two
 * numbered groups of bank fields with IBAN and BIC, Tva and registration strings, module,
 * extension and installation strings, and eight language code strings in two groups of four. Each
 * property is a virtual accessor over a private field, and every setter hands the write to the
 * inherited SetProperty along with the property name. Nothing here checks or links values, and
 * fields stay null, 0 or false until assigned.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// [Serializable] lets runtime serializers copy the private fields, so a renamed or added field
	/// changes the serialized shape.
	/// </summary>
	[Serializable]
	public class ParamSoc : AuditableBitem
	{
		/// <summary>
		/// Int32 with no initializer, so a new instance reports 0 until a value is set.
		/// </summary>
		private Int32 _ide;

		public virtual Int32 Ide
		{
			get { return _ide; }
			// nameof yields the string "Ide" at compile time, so renaming the property keeps the
			// name passed to SetProperty in step; the same pattern repeats in every setter below.
			set { SetProperty(ref _ide, value, nameof(Ide)); }
		}

		/// <summary>
		/// No validation attributes are declared on this class, unlike Tiers, so none of its
		/// strings carries a required mark or maximum length here.
		/// </summary>
		private String _nomAbrege;

		public virtual String NomAbrege
		{
			get { return _nomAbrege; }
			set { SetProperty(ref _nomAbrege, value, nameof(NomAbrege)); }
		}

		private String _denomination;

		public virtual String Denomination
		{
			get { return _denomination; }
			set { SetProperty(ref _denomination, value, nameof(Denomination)); }
		}

		private String _adresse;

		public virtual String Adresse
		{
			get { return _adresse; }
			set { SetProperty(ref _adresse, value, nameof(Adresse)); }
		}

		private String _codePostal;

		public virtual String CodePostal
		{
			get { return _codePostal; }
			set { SetProperty(ref _codePostal, value, nameof(CodePostal)); }
		}

		private String _localite;

		public virtual String Localite
		{
			get { return _localite; }
			set { SetProperty(ref _localite, value, nameof(Localite)); }
		}

		private String _codePays;

		public virtual String CodePays
		{
			get { return _codePays; }
			set { SetProperty(ref _codePays, value, nameof(CodePays)); }
		}

		private String _numTel;

		public virtual String NumTel
		{
			get { return _numTel; }
			set { SetProperty(ref _numTel, value, nameof(NumTel)); }
		}

		private String _numFax;

		public virtual String NumFax
		{
			get { return _numFax; }
			set { SetProperty(ref _numFax, value, nameof(NumFax)); }
		}

		private String _numGsm;

		public virtual String NumGsm
		{
			get { return _numGsm; }
			set { SetProperty(ref _numGsm, value, nameof(NumGsm)); }
		}

		/// <summary>
		/// Unlike Tiers.EMail, carries no [Email] attribute, so as far as this class goes any text
		/// is accepted.
		/// </summary>
		private String _eMail;

		public virtual String EMail
		{
			get { return _eMail; }
			set { SetProperty(ref _eMail, value, nameof(EMail)); }
		}

		private String _uRL;

		public virtual String URL
		{
			get { return _uRL; }
			set { SetProperty(ref _uRL, value, nameof(URL)); }
		}

		/// <summary>
		/// Bank details come as two parallel numbered groups, 1 and 2; nothing ties the fields of a
		/// group together, so one can be filled while the others stay null.
		/// </summary>
		private String _orgBqe1;

		public virtual String OrgBqe1
		{
			get { return _orgBqe1; }
			set { SetProperty(ref _orgBqe1, value, nameof(OrgBqe1)); }
		}

		private String _cptBqe1;

		public virtual String CptBqe1
		{
			get { return _cptBqe1; }
			set { SetProperty(ref _cptBqe1, value, nameof(CptBqe1)); }
		}

		/// <summary>
		/// IBAN1 and IBAN2 carry no [Iban] attribute, unlike Tiers.IBAN.
		/// </summary>
		private String _iBAN1;

		public virtual String IBAN1
		{
			get { return _iBAN1; }
			set { SetProperty(ref _iBAN1, value, nameof(IBAN1)); }
		}

		private String _bIC1;

		public virtual String BIC1
		{
			get { return _bIC1; }
			set { SetProperty(ref _bIC1, value, nameof(BIC1)); }
		}

		private String _orgBqe2;

		public virtual String OrgBqe2
		{
			get { return _orgBqe2; }
			set { SetProperty(ref _orgBqe2, value, nameof(OrgBqe2)); }
		}

		private String _cptBqe2;

		public virtual String CptBqe2
		{
			get { return _cptBqe2; }
			set { SetProperty(ref _cptBqe2, value, nameof(CptBqe2)); }
		}

		private String _iBAN2;

		public virtual String IBAN2
		{
			get { return _iBAN2; }
			set { SetProperty(ref _iBAN2, value, nameof(IBAN2)); }
		}

		private String _bIC2;

		public virtual String BIC2
		{
			get { return _bIC2; }
			set { SetProperty(ref _bIC2, value, nameof(BIC2)); }
		}

		private String _personneResponsable;

		public virtual String PersonneResponsable
		{
			get { return _personneResponsable; }
			set { SetProperty(ref _personneResponsable, value, nameof(PersonneResponsable)); }
		}

		private String _titrePersonneResponsable;

		public virtual String TitrePersonneResponsable
		{
			get { return _titrePersonneResponsable; }
			set { SetProperty(ref _titrePersonneResponsable, value, nameof(TitrePersonneResponsable)); }
		}

		/// <summary>
		/// A plain Boolean that is independent of CodePaysTva and NumTva; the class neither clears
		/// nor requires those when it is false.
		/// </summary>
		private Boolean _assujettiTva;

		public virtual Boolean AssujettiTva
		{
			get { return _assujettiTva; }
			set { SetProperty(ref _assujettiTva, value, nameof(AssujettiTva)); }
		}

		private String _codePaysTva;

		public virtual String CodePaysTva
		{
			get { return _codePaysTva; }
			set { SetProperty(ref _codePaysTva, value, nameof(CodePaysTva)); }
		}

		private String _numTva;

		public virtual String NumTva
		{
			get { return _numTva; }
			set { SetProperty(ref _numTva, value, nameof(NumTva)); }
		}

		private String _rC;

		public virtual String RC
		{
			get { return _rC; }
			set { SetProperty(ref _rC, value, nameof(RC)); }
		}

		private String _numIBLC;

		public virtual String NumIBLC
		{
			get { return _numIBLC; }
			set { SetProperty(ref _numIBLC, value, nameof(NumIBLC)); }
		}

		private String _numEnregistrement;

		public virtual String NumEnregistrement
		{
			get { return _numEnregistrement; }
			set { SetProperty(ref _numEnregistrement, value, nameof(NumEnregistrement)); }
		}

		/// <summary>
		/// Stored as Int32, unlike the other numbers in this class, which are strings, so leading
		/// zeros and non-digit characters cannot be kept here.
		/// </summary>
		private Int32 _numSerie;

		public virtual Int32 NumSerie
		{
			get { return _numSerie; }
			set { SetProperty(ref _numSerie, value, nameof(NumSerie)); }
		}

		/// <summary>
		/// ModulesInstalles, ModulesActives and Extensions are each one opaque string; this class
		/// neither parses them nor keeps them consistent with each other.
		/// </summary>
		private String _modulesInstalles;

		public virtual String ModulesInstalles
		{
			get { return _modulesInstalles; }
			set { SetProperty(ref _modulesInstalles, value, nameof(ModulesInstalles)); }
		}

		private String _modulesActives;

		public virtual String ModulesActives
		{
			get { return _modulesActives; }
			set { SetProperty(ref _modulesActives, value, nameof(ModulesActives)); }
		}

		private String _extensions;

		public virtual String Extensions
		{
			get { return _extensions; }
			set { SetProperty(ref _extensions, value, nameof(Extensions)); }
		}

		/// <summary>
		/// Defaults to false on a new instance.
		/// </summary>
		private Boolean _licenceProvisoire;

		public virtual Boolean LicenceProvisoire
		{
			get { return _licenceProvisoire; }
			set { SetProperty(ref _licenceProvisoire, value, nameof(LicenceProvisoire)); }
		}

		private String _codeInstallation;

		public virtual String CodeInstallation
		{
			get { return _codeInstallation; }
			set { SetProperty(ref _codeInstallation, value, nameof(CodeInstallation)); }
		}

		/// <summary>
		/// Eight language slots in two groups of four, each a separate string; no order or
		/// uniqueness among them is enforced, so the same code can appear twice.
		/// </summary>
		private String _codeLangueSoc1;

		public virtual String CodeLangueSoc1
		{
			get { return _codeLangueSoc1; }
			set { SetProperty(ref _codeLangueSoc1, value, nameof(CodeLangueSoc1)); }
		}

		private String _codeLangueSoc2;

		public virtual String CodeLangueSoc2
		{
			get { return _codeLangueSoc2; }
			set { SetProperty(ref _codeLangueSoc2, value, nameof(CodeLangueSoc2)); }
		}

		private String _codeLangueSoc3;

		public virtual String CodeLangueSoc3
		{
			get { return _codeLangueSoc3; }
			set { SetProperty(ref _codeLangueSoc3, value, nameof(CodeLangueSoc3)); }
		}

		private String _codeLangueSoc4;

		public virtual String CodeLangueSoc4
		{
			get { return _codeLangueSoc4; }
			set { SetProperty(ref _codeLangueSoc4, value, nameof(CodeLangueSoc4)); }
		}

		private String _codeLangueCli1;

		public virtual String CodeLangueCli1
		{
			get { return _codeLangueCli1; }
			set { SetProperty(ref _codeLangueCli1, value, nameof(CodeLangueCli1)); }
		}

		private String _codeLangueCli2;

		public virtual String CodeLangueCli2
		{
			get { return _codeLangueCli2; }
			set { SetProperty(ref _codeLangueCli2, value, nameof(CodeLangueCli2)); }
		}

		private String _codeLangueCli3;

		public virtual String CodeLangueCli3
		{
			get { return _codeLangueCli3; }
			set { SetProperty(ref _codeLangueCli3, value, nameof(CodeLangueCli3)); }
		}

		private String _codeLangueCli4;

		public virtual String CodeLangueCli4
		{
			get { return _codeLangueCli4; }
			set { SetProperty(ref _codeLangueCli4, value, nameof(CodeLangueCli4)); }
		}

		/// <summary>
		/// Kept as text; the class attaches no numeric meaning to it.
		/// </summary>
		private String _version;

		public virtual String Version
		{
			get { return _version; }
			set { SetProperty(ref _version, value, nameof(Version)); }
		}
	}
}
