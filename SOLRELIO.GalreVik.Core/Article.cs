/*
 * Holds the master record of one article: references and labels in four languages, behaviour
 * flags, links to categories, VAT and imputation, purchase and sale prices with their formula
 * strings, stock figures, descriptions, and child lists of keys, supplier prices, taxes and
 * images. Every property except AttributsExt reads its private field and writes through the
 * inherited SetProperty, passing its nameof name. CodeBar satisfies IHasCodeBar. Every value is
 * stored and none is computed from another, so callers keep related figures consistent themselves.
 */
using System;
using System.Collections.Generic;
using SOLRELIO.Special;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// Article: references, labels, prices, stock figures, bar code and extra fields.
	/// </summary>
	[Serializable]
	public class Article : AuditableBitem, IHasCodeBar
	{
		private String _reference;

		/// <summary>
		/// Reference is the only property marked Required, and it is limited to 40 characters. The
		/// four labels carry only a 100-character limit and may stay null.
		/// </summary>
		[Required]
		[StringLength(MaxLength = 40)]
		public virtual String Reference
		{
			get { return _reference; }
			set { SetProperty(ref _reference, value, nameof(Reference)); }
		}

		/// <summary>
		/// The labels come one per language suffix: FR, UK, NL and DE. This class picks none of
		/// them by culture; the caller reads the one it needs.
		/// </summary>
		private String _libelleFR;

		[StringLength(MaxLength = 100)]
		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, nameof(LibelleFR)); }
		}

		private String _libelleUK;

		[StringLength(MaxLength = 100)]
		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, nameof(LibelleUK)); }
		}

		private String _libelleNL;

		[StringLength(MaxLength = 100)]
		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, nameof(LibelleNL)); }
		}

		private String _libelleDE;

		[StringLength(MaxLength = 100)]
		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, nameof(LibelleDE)); }
		}

		/// <summary>
		/// The Boolean flags from GestionManu through PrixInvariable all start false on a new
		/// Article. None of them changes any other property in this class.
		/// </summary>
		private Boolean _gestionManu;

		public virtual Boolean GestionManu
		{
			get { return _gestionManu; }
			set { SetProperty(ref _gestionManu, value, nameof(GestionManu)); }
		}

		private Boolean _compose;

		public virtual Boolean Compose
		{
			get { return _compose; }
			set { SetProperty(ref _compose, value, nameof(Compose)); }
		}

		private Boolean _deplacement;

		public virtual Boolean Deplacement
		{
			get { return _deplacement; }
			set { SetProperty(ref _deplacement, value, nameof(Deplacement)); }
		}

		private Boolean _sousTotal;

		public virtual Boolean SousTotal
		{
			get { return _sousTotal; }
			set { SetProperty(ref _sousTotal, value, nameof(SousTotal)); }
		}

		private DocItemStyle _style;

		public virtual DocItemStyle Style
		{
			get { return _style; }
			set { SetProperty(ref _style, value, nameof(Style)); }
		}

		private Boolean _estFraisTaxe;

		public virtual Boolean EstFraisTaxe
		{
			get { return _estFraisTaxe; }
			set { SetProperty(ref _estFraisTaxe, value, nameof(EstFraisTaxe)); }
		}

		private Boolean _gererStock;

		public virtual Boolean GererStock
		{
			get { return _gererStock; }
			set { SetProperty(ref _gererStock, value, nameof(GererStock)); }
		}

		private Boolean _publier;

		public virtual Boolean Publier
		{
			get { return _publier; }
			set { SetProperty(ref _publier, value, nameof(Publier)); }
		}

		private Boolean _publierSurCow;

		public virtual Boolean PublierSurCow
		{
			get { return _publierSurCow; }
			set { SetProperty(ref _publierSurCow, value, nameof(PublierSurCow)); }
		}

		private Boolean _etiquette;

		public virtual Boolean Etiquette
		{
			get { return _etiquette; }
			set { SetProperty(ref _etiquette, value, nameof(Etiquette)); }
		}

		private Boolean _prixTempsReel;

		public virtual Boolean PrixTempsReel
		{
			get { return _prixTempsReel; }
			set { SetProperty(ref _prixTempsReel, value, nameof(PrixTempsReel)); }
		}

		private Boolean _prixInvariable;

		public virtual Boolean PrixInvariable
		{
			get { return _prixInvariable; }
			set { SetProperty(ref _prixInvariable, value, nameof(PrixInvariable)); }
		}

		/// <summary>
		/// Categorie, Fabricant and the other entity links are plain references that may be null.
		/// Fabricant and Fournisseur are both Tiers, so the same Tiers can fill either role.
		/// </summary>
		private CategorieArticle _categorie;

		public virtual CategorieArticle Categorie
		{
			get { return _categorie; }
			set { SetProperty(ref _categorie, value, nameof(Categorie)); }
		}

		private Tiers _fabricant;

		public virtual Tiers Fabricant
		{
			get { return _fabricant; }
			set { SetProperty(ref _fabricant, value, nameof(Fabricant)); }
		}

		/// <summary>
		/// CategCliPrix2 to CategCliPrix5 are numbered like PrixVente2 to PrixVente5 and Formule2
		/// to Formule5. This class stores them side by side without joining them, and it has no
		/// CategCliPrix1.
		/// </summary>
		private CategorieClient _categCliPrix2;

		public virtual CategorieClient CategCliPrix2
		{
			get { return _categCliPrix2; }
			set { SetProperty(ref _categCliPrix2, value, nameof(CategCliPrix2)); }
		}

		private CategorieClient _categCliPrix3;

		public virtual CategorieClient CategCliPrix3
		{
			get { return _categCliPrix3; }
			set { SetProperty(ref _categCliPrix3, value, nameof(CategCliPrix3)); }
		}

		private CategorieClient _categCliPrix4;

		public virtual CategorieClient CategCliPrix4
		{
			get { return _categCliPrix4; }
			set { SetProperty(ref _categCliPrix4, value, nameof(CategCliPrix4)); }
		}

		private CategorieClient _categCliPrix5;

		public virtual CategorieClient CategCliPrix5
		{
			get { return _categCliPrix5; }
			set { SetProperty(ref _categCliPrix5, value, nameof(CategCliPrix5)); }
		}

		private FamilleRemiseArticle _familleRemise;

		public virtual FamilleRemiseArticle FamilleRemise
		{
			get { return _familleRemise; }
			set { SetProperty(ref _familleRemise, value, nameof(FamilleRemise)); }
		}

		/// <summary>
		/// The purchase side and the sale side each have their own VAT link and their own
		/// imputation link, so an article can carry different ones for buying and for selling.
		/// </summary>
		private TvaAchat _tvaAchat;

		public virtual TvaAchat TvaAchat
		{
			get { return _tvaAchat; }
			set { SetProperty(ref _tvaAchat, value, nameof(TvaAchat)); }
		}

		private TvaVente _tvaVente;

		public virtual TvaVente TvaVente
		{
			get { return _tvaVente; }
			set { SetProperty(ref _tvaVente, value, nameof(TvaVente)); }
		}

		private ImputationAchat _imputAchat;

		public virtual ImputationAchat ImputAchat
		{
			get { return _imputAchat; }
			set { SetProperty(ref _imputAchat, value, nameof(ImputAchat)); }
		}

		private ImputationVente _imputVente;

		public virtual ImputationVente ImputVente
		{
			get { return _imputVente; }
			set { SetProperty(ref _imputVente, value, nameof(ImputVente)); }
		}

		private String _intraCodeMarch;

		public virtual String IntraCodeMarch
		{
			get { return _intraCodeMarch; }
			set { SetProperty(ref _intraCodeMarch, value, nameof(IntraCodeMarch)); }
		}

		/// <summary>
		/// The four product sheet links are strings, one per language suffix. They are not checked
		/// as URLs here.
		/// </summary>
		private String _urlFicheProduitFouFR;

		public virtual String UrlFicheProduitFouFR
		{
			get { return _urlFicheProduitFouFR; }
			set { SetProperty(ref _urlFicheProduitFouFR, value, nameof(UrlFicheProduitFouFR)); }
		}

		private String _urlFicheProduitFouUK;

		public virtual String UrlFicheProduitFouUK
		{
			get { return _urlFicheProduitFouUK; }
			set { SetProperty(ref _urlFicheProduitFouUK, value, nameof(UrlFicheProduitFouUK)); }
		}

		private String _urlFicheProduitFouNL;

		public virtual String UrlFicheProduitFouNL
		{
			get { return _urlFicheProduitFouNL; }
			set { SetProperty(ref _urlFicheProduitFouNL, value, nameof(UrlFicheProduitFouNL)); }
		}

		private String _urlFicheProduitFouDE;

		public virtual String UrlFicheProduitFouDE
		{
			get { return _urlFicheProduitFouDE; }
			set { SetProperty(ref _urlFicheProduitFouDE, value, nameof(UrlFicheProduitFouDE)); }
		}

		/// <summary>
		/// CodeBar is the member that implements IHasCodeBar. It holds an EAN13 from
		/// SOLRELIO.Special and is set through SetProperty like the other properties.
		/// </summary>
		private EAN13 _codeBar;

		public virtual EAN13 CodeBar
		{
			get { return _codeBar; }
			set { SetProperty(ref _codeBar, value, nameof(CodeBar)); }
		}

		/// <summary>
		/// Fournisseur is a single supplier link, separate from the PrixFou list. The class does
		/// not require it to match any supplier in that list.
		/// </summary>
		private Tiers _fournisseur;

		public virtual Tiers Fournisseur
		{
			get { return _fournisseur; }
			set { SetProperty(ref _fournisseur, value, nameof(Fournisseur)); }
		}

		private String _refArtFab;

		public virtual String RefArtFab
		{
			get { return _refArtFab; }
			set { SetProperty(ref _refArtFab, value, nameof(RefArtFab)); }
		}

		/// <summary>
		/// RefArtFou, DelaiLivraison, PrixAchatDev, QuAchatMin, QuParUniteAchat, Unite and
		/// DateEffet also exist on ArtPrixFou with the same names and types. These are the
		/// article's own copies and are not kept in step with that list here.
		/// </summary>
		private String _refArtFou;

		public virtual String RefArtFou
		{
			get { return _refArtFou; }
			set { SetProperty(ref _refArtFou, value, nameof(RefArtFou)); }
		}

		private Int32? _delaiLivraison;

		public virtual Int32? DelaiLivraison
		{
			get { return _delaiLivraison; }
			set { SetProperty(ref _delaiLivraison, value, nameof(DelaiLivraison)); }
		}

		/// <summary>
		/// CodeDeviseAchat, PrixBrutDev and DatePrixBrutDev form one group of currency code, gross
		/// price and date. The three New fields after them hold a second group of the same shape.
		/// </summary>
		private String _codeDeviseAchat;

		public virtual String CodeDeviseAchat
		{
			get { return _codeDeviseAchat; }
			set { SetProperty(ref _codeDeviseAchat, value, nameof(CodeDeviseAchat)); }
		}

		private Decimal? _prixBrutDev;

		public virtual Decimal? PrixBrutDev
		{
			get { return _prixBrutDev; }
			set { SetProperty(ref _prixBrutDev, value, nameof(PrixBrutDev)); }
		}

		private DateTime? _datePrixBrutDev;

		public virtual DateTime? DatePrixBrutDev
		{
			get { return _datePrixBrutDev; }
			set { SetProperty(ref _datePrixBrutDev, value, nameof(DatePrixBrutDev)); }
		}

		/// <summary>
		/// The New group is stored apart from the current one. Nothing in this class moves it into
		/// the current fields, whatever its date.
		/// </summary>
		private String _codeDeviseAchatNew;

		public virtual String CodeDeviseAchatNew
		{
			get { return _codeDeviseAchatNew; }
			set { SetProperty(ref _codeDeviseAchatNew, value, nameof(CodeDeviseAchatNew)); }
		}

		private Decimal? _prixBrutDevNew;

		public virtual Decimal? PrixBrutDevNew
		{
			get { return _prixBrutDevNew; }
			set { SetProperty(ref _prixBrutDevNew, value, nameof(PrixBrutDevNew)); }
		}

		private DateTime? _datePrixBrutDevNew;

		public virtual DateTime? DatePrixBrutDevNew
		{
			get { return _datePrixBrutDevNew; }
			set { SetProperty(ref _datePrixBrutDevNew, value, nameof(DatePrixBrutDevNew)); }
		}

		/// <summary>
		/// Prices are nullable decimals, so an unset price is null rather than zero. Code that sums
		/// or compares them has to handle null first.
		/// </summary>
		private Decimal? _prixAchatDev;

		public virtual Decimal? PrixAchatDev
		{
			get { return _prixAchatDev; }
			set { SetProperty(ref _prixAchatDev, value, nameof(PrixAchatDev)); }
		}

		/// <summary>
		/// PrixVente1 to PrixVente5 and PrixVenteMin sit beside their Ttc counterparts, which start
		/// at PrixVente1Ttc. Neither set is computed from the other or from TvaVente here, so
		/// changing one value leaves its partner unchanged.
		/// </summary>
		private Decimal? _prixVente1;

		public virtual Decimal? PrixVente1
		{
			get { return _prixVente1; }
			set { SetProperty(ref _prixVente1, value, nameof(PrixVente1)); }
		}

		private Decimal? _prixVente2;

		public virtual Decimal? PrixVente2
		{
			get { return _prixVente2; }
			set { SetProperty(ref _prixVente2, value, nameof(PrixVente2)); }
		}

		private Decimal? _prixVente3;

		public virtual Decimal? PrixVente3
		{
			get { return _prixVente3; }
			set { SetProperty(ref _prixVente3, value, nameof(PrixVente3)); }
		}

		private Decimal? _prixVente4;

		public virtual Decimal? PrixVente4
		{
			get { return _prixVente4; }
			set { SetProperty(ref _prixVente4, value, nameof(PrixVente4)); }
		}

		private Decimal? _prixVente5;

		public virtual Decimal? PrixVente5
		{
			get { return _prixVente5; }
			set { SetProperty(ref _prixVente5, value, nameof(PrixVente5)); }
		}

		private Decimal? _prixVenteMin;

		public virtual Decimal? PrixVenteMin
		{
			get { return _prixVenteMin; }
			set { SetProperty(ref _prixVenteMin, value, nameof(PrixVenteMin)); }
		}

		private Decimal? _prixVente1Ttc;

		public virtual Decimal? PrixVente1Ttc
		{
			get { return _prixVente1Ttc; }
			set { SetProperty(ref _prixVente1Ttc, value, nameof(PrixVente1Ttc)); }
		}

		private Decimal? _prixVente2Ttc;

		public virtual Decimal? PrixVente2Ttc
		{
			get { return _prixVente2Ttc; }
			set { SetProperty(ref _prixVente2Ttc, value, nameof(PrixVente2Ttc)); }
		}

		private Decimal? _prixVente3Ttc;

		public virtual Decimal? PrixVente3Ttc
		{
			get { return _prixVente3Ttc; }
			set { SetProperty(ref _prixVente3Ttc, value, nameof(PrixVente3Ttc)); }
		}

		private Decimal? _prixVente4Ttc;

		public virtual Decimal? PrixVente4Ttc
		{
			get { return _prixVente4Ttc; }
			set { SetProperty(ref _prixVente4Ttc, value, nameof(PrixVente4Ttc)); }
		}

		private Decimal? _prixVente5Ttc;

		public virtual Decimal? PrixVente5Ttc
		{
			get { return _prixVente5Ttc; }
			set { SetProperty(ref _prixVente5Ttc, value, nameof(PrixVente5Ttc)); }
		}

		private Decimal? _prixVenteMinTtc;

		public virtual Decimal? PrixVenteMinTtc
		{
			get { return _prixVenteMinTtc; }
			set { SetProperty(ref _prixVenteMinTtc, value, nameof(PrixVenteMinTtc)); }
		}

		/// <summary>
		/// The formula fields are plain strings: one for purchase, one for each sale price and one
		/// for the minimum. This class does not parse or evaluate them.
		/// </summary>
		private String _formuleAch;

		public virtual String FormuleAch
		{
			get { return _formuleAch; }
			set { SetProperty(ref _formuleAch, value, nameof(FormuleAch)); }
		}

		private String _formule1;

		public virtual String Formule1
		{
			get { return _formule1; }
			set { SetProperty(ref _formule1, value, nameof(Formule1)); }
		}

		private String _formule2;

		public virtual String Formule2
		{
			get { return _formule2; }
			set { SetProperty(ref _formule2, value, nameof(Formule2)); }
		}

		private String _formule3;

		public virtual String Formule3
		{
			get { return _formule3; }
			set { SetProperty(ref _formule3, value, nameof(Formule3)); }
		}

		private String _formule4;

		public virtual String Formule4
		{
			get { return _formule4; }
			set { SetProperty(ref _formule4, value, nameof(Formule4)); }
		}

		private String _formule5;

		public virtual String Formule5
		{
			get { return _formule5; }
			set { SetProperty(ref _formule5, value, nameof(Formule5)); }
		}

		private String _formuleMin;

		public virtual String FormuleMin
		{
			get { return _formuleMin; }
			set { SetProperty(ref _formuleMin, value, nameof(FormuleMin)); }
		}

		/// <summary>
		/// FormulesTtc is a single flag covering all the formula strings, not one flag per formula.
		/// </summary>
		private Boolean _formulesTtc;

		public virtual Boolean FormulesTtc
		{
			get { return _formulesTtc; }
			set { SetProperty(ref _formulesTtc, value, nameof(FormulesTtc)); }
		}

		private DateTime? _dateEffet;

		public virtual DateTime? DateEffet
		{
			get { return _dateEffet; }
			set { SetProperty(ref _dateEffet, value, nameof(DateEffet)); }
		}

		/// <summary>
		/// UniteFac and Unite are two separate unit strings, and no conversion between them is
		/// stored here.
		/// </summary>
		private String _uniteFac;

		public virtual String UniteFac
		{
			get { return _uniteFac; }
			set { SetProperty(ref _uniteFac, value, nameof(UniteFac)); }
		}

		private String _unite;

		public virtual String Unite
		{
			get { return _unite; }
			set { SetProperty(ref _unite, value, nameof(Unite)); }
		}

		private Int32? _nombrePointsCfid;

		public virtual Int32? NombrePointsCfid
		{
			get { return _nombrePointsCfid; }
			set { SetProperty(ref _nombrePointsCfid, value, nameof(NombrePointsCfid)); }
		}

		/// <summary>
		/// Weight, default quantity, default lot number, packing, and the minimum and per-unit
		/// quantities for purchase and sale are stored as given. The class applies no rounding or
		/// range check, so zero or negative values are accepted.
		/// </summary>
		private Decimal? _poidsUnit;

		public virtual Decimal? PoidsUnit
		{
			get { return _poidsUnit; }
			set { SetProperty(ref _poidsUnit, value, nameof(PoidsUnit)); }
		}

		private Decimal? _quDef;

		public virtual Decimal? QuDef
		{
			get { return _quDef; }
			set { SetProperty(ref _quDef, value, nameof(QuDef)); }
		}

		private String _numLotDef;

		public virtual String NumLotDef
		{
			get { return _numLotDef; }
			set { SetProperty(ref _numLotDef, value, nameof(NumLotDef)); }
		}

		private Decimal? _packing;

		public virtual Decimal? Packing
		{
			get { return _packing; }
			set { SetProperty(ref _packing, value, nameof(Packing)); }
		}

		private Decimal? _quAchatMin;

		public virtual Decimal? QuAchatMin
		{
			get { return _quAchatMin; }
			set { SetProperty(ref _quAchatMin, value, nameof(QuAchatMin)); }
		}

		private Decimal? _quParUniteAchat;

		public virtual Decimal? QuParUniteAchat
		{
			get { return _quParUniteAchat; }
			set { SetProperty(ref _quParUniteAchat, value, nameof(QuParUniteAchat)); }
		}

		private Decimal? _quVenteMin;

		public virtual Decimal? QuVenteMin
		{
			get { return _quVenteMin; }
			set { SetProperty(ref _quVenteMin, value, nameof(QuVenteMin)); }
		}

		private Decimal? _quParUniteVente;

		public virtual Decimal? QuParUniteVente
		{
			get { return _quParUniteVente; }
			set { SetProperty(ref _quParUniteVente, value, nameof(QuParUniteVente)); }
		}

		private Int32? _coteCow;

		public virtual Int32? CoteCow
		{
			get { return _coteCow; }
			set { SetProperty(ref _coteCow, value, nameof(CoteCow)); }
		}

		/// <summary>
		/// RotQuVen, RotNbDocVen, RotQuMoyMensu and RotCode are stored values. They are not
		/// recalculated here when the stock or sale fields change.
		/// </summary>
		private Decimal? _rotQuVen;

		public virtual Decimal? RotQuVen
		{
			get { return _rotQuVen; }
			set { SetProperty(ref _rotQuVen, value, nameof(RotQuVen)); }
		}

		private Int32? _rotNbDocVen;

		public virtual Int32? RotNbDocVen
		{
			get { return _rotNbDocVen; }
			set { SetProperty(ref _rotNbDocVen, value, nameof(RotNbDocVen)); }
		}

		private Decimal? _rotQuMoyMensu;

		public virtual Decimal? RotQuMoyMensu
		{
			get { return _rotQuMoyMensu; }
			set { SetProperty(ref _rotQuMoyMensu, value, nameof(RotQuMoyMensu)); }
		}

		private String _rotCode;

		public virtual String RotCode
		{
			get { return _rotCode; }
			set { SetProperty(ref _rotCode, value, nameof(RotCode)); }
		}

		/// <summary>
		/// QuStock and the quantities after it, QuPrep, QuPret, QuEmpr, QuCdeCli and QuCdeFou, are
		/// independent stored figures. This class derives no total from them, and GererStock does
		/// not gate them.
		/// </summary>
		private Decimal? _quStock;

		public virtual Decimal? QuStock
		{
			get { return _quStock; }
			set { SetProperty(ref _quStock, value, nameof(QuStock)); }
		}

		private Decimal? _quPrep;

		public virtual Decimal? QuPrep
		{
			get { return _quPrep; }
			set { SetProperty(ref _quPrep, value, nameof(QuPrep)); }
		}

		private Decimal? _quPret;

		public virtual Decimal? QuPret
		{
			get { return _quPret; }
			set { SetProperty(ref _quPret, value, nameof(QuPret)); }
		}

		private Decimal? _quEmpr;

		public virtual Decimal? QuEmpr
		{
			get { return _quEmpr; }
			set { SetProperty(ref _quEmpr, value, nameof(QuEmpr)); }
		}

		private Decimal? _quCdeCli;

		public virtual Decimal? QuCdeCli
		{
			get { return _quCdeCli; }
			set { SetProperty(ref _quCdeCli, value, nameof(QuCdeCli)); }
		}

		private Decimal? _quCdeFou;

		public virtual Decimal? QuCdeFou
		{
			get { return _quCdeFou; }
			set { SetProperty(ref _quCdeFou, value, nameof(QuCdeFou)); }
		}

		/// <summary>
		/// PMP and DPA are nullable decimals stored as set. They have no link to the purchase price
		/// fields above.
		/// </summary>
		private Decimal? _pMP;

		public virtual Decimal? PMP
		{
			get { return _pMP; }
			set { SetProperty(ref _pMP, value, nameof(PMP)); }
		}

		private Decimal? _dPA;

		public virtual Decimal? DPA
		{
			get { return _dPA; }
			set { SetProperty(ref _dPA, value, nameof(DPA)); }
		}

		private ArtStatut _statut;

		public virtual ArtStatut Statut
		{
			get { return _statut; }
			set { SetProperty(ref _statut, value, nameof(Statut)); }
		}

		/// <summary>
		/// The descriptions use the same four language suffixes as the labels but carry no length
		/// attribute, unlike LibelleFR to LibelleDE.
		/// </summary>
		private String _descriptionFR;

		public virtual String DescriptionFR
		{
			get { return _descriptionFR; }
			set { SetProperty(ref _descriptionFR, value, nameof(DescriptionFR)); }
		}

		private String _descriptionUK;

		public virtual String DescriptionUK
		{
			get { return _descriptionUK; }
			set { SetProperty(ref _descriptionUK, value, nameof(DescriptionUK)); }
		}

		private String _descriptionNL;

		public virtual String DescriptionNL
		{
			get { return _descriptionNL; }
			set { SetProperty(ref _descriptionNL, value, nameof(DescriptionNL)); }
		}

		private String _descriptionDE;

		public virtual String DescriptionDE
		{
			get { return _descriptionDE; }
			set { SetProperty(ref _descriptionDE, value, nameof(DescriptionDE)); }
		}

		private String _commentaire;

		public virtual String Commentaire
		{
			get { return _commentaire; }
			set { SetProperty(ref _commentaire, value, nameof(Commentaire)); }
		}

		private String _notes;

		public virtual String Notes
		{
			get { return _notes; }
			set { SetProperty(ref _notes, value, nameof(Notes)); }
		}

		/// <summary>
		/// The four child lists start as empty List instances, so on a new Article they are never
		/// null and items can be added at once. Their setters are protected, so outside code can
		/// change what the lists hold but cannot replace the lists.
		/// </summary>
		private IList<ArtCle> _cles = new List<ArtCle>();

		public virtual IList<ArtCle> Cles
		{
			get { return _cles; }
			protected set { SetProperty(ref _cles, value, nameof(Cles)); }
		}

		/// <summary>
		/// PrixFou can hold several rows for the same supplier, because the List neither sorts its
		/// items nor removes duplicates.
		/// </summary>
		private IList<ArtPrixFou> _prixFou = new List<ArtPrixFou>();

		public virtual IList<ArtPrixFou> PrixFou
		{
			get { return _prixFou; }
			protected set { SetProperty(ref _prixFou, value, nameof(PrixFou)); }
		}

		private IList<ArtTaxe> _taxes = new List<ArtTaxe>();

		public virtual IList<ArtTaxe> Taxes
		{
			get { return _taxes; }
			protected set { SetProperty(ref _taxes, value, nameof(Taxes)); }
		}

		/// <summary>
		/// Images keeps items in the order they were added; their Ordre values are not used to sort
		/// it here.
		/// </summary>
		private IList<ArtImage> _images = new List<ArtImage>();

		public virtual IList<ArtImage> Images
		{
			get { return _images; }
			protected set { SetProperty(ref _images, value, nameof(Images)); }
		}

		/// <summary>
		/// Extra fields of the dossier (ChampsExtDB), by column name.
		/// </summary>
		private System.Collections.IDictionary _attributsExt = new System.Collections.Hashtable();

		/// <summary>
		/// Unlike every other property, this setter assigns the field directly instead of calling
		/// SetProperty. Because the dictionary is a Hashtable, looking up an absent column name
		/// returns null, and both keys and values are untyped objects that callers must cast.
		/// </summary>
		public virtual System.Collections.IDictionary AttributsExt
		{
			get { return _attributsExt; }
			protected set { _attributsExt = value; }
		}
	}
}
