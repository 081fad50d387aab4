/*
 * Serializable entity combining eight independent Boolean flags, name, address and contact
 * strings, Tva and bank details, FTP settings, references to Pays, PaysTva, Langue and Devise,
 * five part objects and a list of AdresseLiv. Most setters pass the write to the inherited
 * SetProperty with the property name, while attributes declare required fields and length limits.
 * The constructor creates the parts and an empty list, so they are non-null on a new instance;
 * their setters are protected, so outside code can change their contents but not replace them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SOLRELIO.Special;
using SOLRELIO.GalreVik.Core.Validation;
using SOLRELIO.GalreVik.Core.Properties;

namespace SOLRELIO.GalreVik.Core
{
	[Serializable]
	public class Tiers : AuditableBitem, IHasCodeBar
	{
		/// <summary>
		/// The eight Is flags are independent: any combination may be true, and nothing here links
		/// a flag to the matching part object, which exists whether or not its flag is set.
		/// </summary>
		private Boolean _isCli;

		public virtual Boolean IsCli
		{
			get { return _isCli; }
			set { SetProperty(ref _isCli, value, nameof(IsCli)); }
		}

		private Boolean _isFou;

		public virtual Boolean IsFou
		{
			get { return _isFou; }
			set { SetProperty(ref _isFou, value, nameof(IsFou)); }
		}

		private Boolean _isRep;

		public virtual Boolean IsRep
		{
			get { return _isRep; }
			set { SetProperty(ref _isRep, value, nameof(IsRep)); }
		}

		private Boolean _isVen;

		public virtual Boolean IsVen
		{
			get { return _isVen; }
			set { SetProperty(ref _isVen, value, nameof(IsVen)); }
		}

		private Boolean _isTra;

		public virtual Boolean IsTra
		{
			get { return _isTra; }
			set { SetProperty(ref _isTra, value, nameof(IsTra)); }
		}

		private Boolean _isFab;

		public virtual Boolean IsFab
		{
			get { return _isFab; }
			set { SetProperty(ref _isFab, value, nameof(IsFab)); }
		}

		private Boolean _isFac;

		public virtual Boolean IsFac
		{
			get { return _isFac; }
			set { SetProperty(ref _isFac, value, nameof(IsFac)); }
		}

		private Boolean _isPpo;

		public virtual Boolean IsPpo
		{
			get { return _isPpo; }
			set { SetProperty(ref _isPpo, value, nameof(IsPpo)); }
		}

		/// <summary>
		/// Held as EAN13 rather than a string; no attribute constrains it.
		/// </summary>
		private EAN13 _codeBar;

		public virtual EAN13 CodeBar
		{
			get { return _codeBar; }
			set { SetProperty(ref _codeBar, value, nameof(CodeBar)); }
		}

		private String _alias;

		/// <summary>
		/// Declared required with at most 15 characters, tied with CodePostal for the tightest text
		/// limit on this class.
		/// </summary>
		[Required]
		[StringLength(MaxLength = 15)]
		public virtual String Alias
		{
			get { return _alias; }
			set { SetProperty(ref _alias, value, nameof(Alias)); }
		}

		private String _nom;

		[Required]
		[StringLength(MaxLength = 50)]
		public virtual String Nom
		{
			get { return _nom; }
			set { SetProperty(ref _nom, value, nameof(Nom)); }
		}

		private String _nom2;

		[StringLength(MaxLength = 50)]
		public virtual String Nom2
		{
			get { return _nom2; }
			set { SetProperty(ref _nom2, value, nameof(Nom2)); }
		}

		/// <summary>
		/// Allows 250 characters, five times the 50 used for most other text fields here.
		/// </summary>
		private String _adresse;

		[StringLength(MaxLength = 250)]
		public virtual String Adresse
		{
			get { return _adresse; }
			set { SetProperty(ref _adresse, value, nameof(Adresse)); }
		}

		private String _codePostal;

		[StringLength(MaxLength = 15)]
		public virtual String CodePostal
		{
			get { return _codePostal; }
			set { SetProperty(ref _codePostal, value, nameof(CodePostal)); }
		}

		private String _localite;

		[StringLength(MaxLength = 50)]
		public virtual String Localite
		{
			get { return _localite; }
			set { SetProperty(ref _localite, value, nameof(Localite)); }
		}

		/// <summary>
		/// Pays and Langue are required object references, unlike ParamSoc and Stock, which hold
		/// country and language codes as strings.
		/// </summary>
		private Pays _pays;

		[Required]
		public virtual Pays Pays
		{
			get { return _pays; }
			set { SetProperty(ref _pays, value, nameof(Pays)); }
		}

		private String _numTel;

		[StringLength(MaxLength = 50)]
		public virtual String NumTel
		{
			get { return _numTel; }
			set { SetProperty(ref _numTel, value, nameof(NumTel)); }
		}

		private String _numFax;

		[StringLength(MaxLength = 50)]
		public virtual String NumFax
		{
			get { return _numFax; }
			set { SetProperty(ref _numFax, value, nameof(NumFax)); }
		}

		private String _numGsm;

		[StringLength(MaxLength = 50)]
		public virtual String NumGsm
		{
			get { return _numGsm; }
			set { SetProperty(ref _numGsm, value, nameof(NumGsm)); }
		}

		/// <summary>
		/// EMail and IBAN are checked by format attributes instead of a length limit.
		/// </summary>
		private String _eMail;

		[Email]
		public virtual String EMail
		{
			get { return _eMail; }
			set { SetProperty(ref _eMail, value, nameof(EMail)); }
		}

		private Boolean _assujettiTva;

		public virtual Boolean AssujettiTva
		{
			get { return _assujettiTva; }
			set { SetProperty(ref _assujettiTva, value, nameof(AssujettiTva)); }
		}

		/// <summary>
		/// An Int32 whose values carry no meaning defined in this class; it defaults to 0.
		/// </summary>
		private Int32 _regimeTva;

		public virtual Int32 RegimeTva
		{
			get { return _regimeTva; }
			set { SetProperty(ref _regimeTva, value, nameof(RegimeTva)); }
		}

		/// <summary>
		/// PaysTva is an optional reference, with no [Required] unlike Pays.
		/// </summary>
		private PaysTva _paysTva;

		public virtual PaysTva PaysTva
		{
			get { return _paysTva; }
			set { SetProperty(ref _paysTva, value, nameof(PaysTva)); }
		}

		/// <summary>
		/// NumTva allows 25 characters, half the usual 50.
		/// </summary>
		private String _numTva;

		[StringLength(MaxLength = 25)]
		public virtual String NumTva
		{
			get { return _numTva; }
			set { SetProperty(ref _numTva, value, nameof(NumTva)); }
		}

		private String _cptBqe;

		[StringLength(MaxLength = 50)]
		public virtual String CptBqe
		{
			get { return _cptBqe; }
			set { SetProperty(ref _cptBqe, value, nameof(CptBqe)); }
		}

		private String _iBAN;

		[Iban]
		public virtual String IBAN
		{
			get { return _iBAN; }
			set { SetProperty(ref _iBAN, value, nameof(IBAN)); }
		}

		private String _bIC;

		[StringLength(MaxLength = 50)]
		public virtual String BIC
		{
			get { return _bIC; }
			set { SetProperty(ref _bIC, value, nameof(BIC)); }
		}

		private Langue _langue;

		[Required]
		public virtual Langue Langue
		{
			get { return _langue; }
			set { SetProperty(ref _langue, value, nameof(Langue)); }
		}

		/// <summary>
		/// Devise is not required, so it may stay null.
		/// </summary>
		private Devise _devise;

		public virtual Devise Devise
		{
			get { return _devise; }
			set { SetProperty(ref _devise, value, nameof(Devise)); }
		}

		/// <summary>
		/// Nullable, so an unknown distance (null) stays distinct from a distance of 0.
		/// </summary>
		private Decimal? _distance;

		public virtual Decimal? Distance
		{
			get { return _distance; }
			set { SetProperty(ref _distance, value, nameof(Distance)); }
		}

		private String _uRL;

		[StringLength(MaxLength = 50)]
		public virtual String URL
		{
			get { return _uRL; }
			set { SetProperty(ref _uRL, value, nameof(URL)); }
		}

		private String _fTP;

		[StringLength(MaxLength = 50)]
		public virtual String FTP
		{
			get { return _fTP; }
			set { SetProperty(ref _fTP, value, nameof(FTP)); }
		}

		private String _fTPUserName;

		[StringLength(MaxLength = 50)]
		public virtual String FTPUserName
		{
			get { return _fTPUserName; }
			set { SetProperty(ref _fTPUserName, value, nameof(FTPUserName)); }
		}

		private String _fTPPassword;

		[StringLength(MaxLength = 50)]
		public virtual String FTPPassword
		{
			get { return _fTPPassword; }
			set { SetProperty(ref _fTPPassword, value, nameof(FTPPassword)); }
		}

		/// <summary>
		/// Disabled and ModifieParDF are plain flags that default to false; the class changes no
		/// behaviour on them.
		/// </summary>
		private Boolean _disabled;

		public virtual Boolean Disabled
		{
			get { return _disabled; }
			set { SetProperty(ref _disabled, value, nameof(Disabled)); }
		}

		private Boolean _modifieParDF;

		public virtual Boolean ModifieParDF
		{
			get { return _modifieParDF; }
			set { SetProperty(ref _modifieParDF, value, nameof(ModifieParDF)); }
		}

		/// <summary>
		/// Notes has no length attribute, unlike the other free-text fields.
		/// </summary>
		private String _notes;

		public virtual String Notes
		{
			get { return _notes; }
			set { SetProperty(ref _notes, value, nameof(Notes)); }
		}

		/// <summary>
		/// The list is created empty in Initialize; callers add or remove AdresseLiv items through
		/// the getter, since the setter is protected.
		/// </summary>
		private IList<AdresseLiv> _adresses;

		public virtual IList<AdresseLiv> Adresses
		{
			get { return _adresses; }
			protected set { SetProperty(ref _adresses, value, nameof(Adresses)); }
		}

		private ClientPart _client;

		public virtual ClientPart Client
		{
			get { return _client; }
			protected set { SetProperty(ref _client, value, nameof(Client)); }
		}

		private FournisseurPart _fournisseur;

		public virtual FournisseurPart Fournisseur
		{
			get { return _fournisseur; }
			protected set { SetProperty(ref _fournisseur, value, nameof(Fournisseur)); }
		}

		private FabricantPart _fabricant;

		public virtual FabricantPart Fabricant
		{
			get { return _fabricant; }
			protected set { SetProperty(ref _fabricant, value, nameof(Fabricant)); }
		}

		private RepresentantPart _representant;

		public virtual RepresentantPart Representant
		{
			get { return _representant; }
			protected set { SetProperty(ref _representant, value, nameof(Representant)); }
		}

		private PointPostePart _pointPoste;

		public virtual PointPostePart PointPoste
		{
			get { return _pointPoste; }
			protected set { SetProperty(ref _pointPoste, value, nameof(PointPoste)); }
		}


		/// <summary>
		/// Runs Initialize so every part and the address list exist before any caller touches them.
		/// </summary>
		public Tiers()
		{
			Initialize();
		}

		/// <summary>
		/// Assigns the backing fields directly rather than through the setters, so SetProperty is
		/// not invoked for these initial values.
		/// </summary>
		private void Initialize()
		{
			_client = new ClientPart();
			_fournisseur = new FournisseurPart();
			_fabricant = new FabricantPart();
			_representant = new RepresentantPart();
			_pointPoste = new PointPostePart();

			_adresses = new List<AdresseLiv>();
		}

		/// <summary>
		/// Untyped Hashtable created at field declaration; its setter, unlike the others, skips
		/// SetProperty, and its keys and values may be any object.
		/// </summary>
		private System.Collections.IDictionary _attributsExt = new System.Collections.Hashtable();

		public virtual System.Collections.IDictionary AttributsExt
		{
			get { return _attributsExt; }
			protected set { _attributsExt = value; }
		}
	}
}
