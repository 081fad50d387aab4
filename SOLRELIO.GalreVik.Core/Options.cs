/*
 * Holds one serializable record of settings derived from AuditableBitem, kept as a flat set of
 * private fields. Each field is exposed through a virtual property whose getter returns it
 * unchanged and whose setter passes the field by reference, with the new value, to the inherited
 * SetProperty. No property touches another property's field, so the properties can be assigned in
 * any order and this class enforces no rule across fields. Fields that are never assigned keep the
 * language defaults of false, 0 or null. DefaultCliDelaiEscompte is the one value not stored at
 * all: it returns the static FixedCliDelaiEscompte and has no setter.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
  /// <summary>
  /// The attribute puts every instance field, private ones included, into the serialized form, so
  /// renaming, retyping or removing a field changes that form. Static members such as
  /// FixedCliDelaiEscompte are not written, and the referenced Devise, TvaVente and TvaAchat
  /// objects are serialized as part of the graph.
  /// </summary>
  [Serializable()]
  public class Options : AuditableBitem
  {
    /// <summary>
    /// It is static readonly rather than const, so assemblies that use it read the value 8 at run
    /// time instead of copying it in when they compile. Every instance reports this same 8 through
    /// DefaultCliDelaiEscompte.
    /// </summary>
    public static readonly int FixedCliDelaiEscompte = 8;

    /// <summary>
    /// This field and the four TvaVente and TvaAchat fields are references that start as null, and
    /// their getters return them without any check.
    /// </summary>
    private Devise _deviseReference;
    /// <summary>
    /// This is a decimal that starts at 0, and the setter accepts zero or negative values. Any code
    /// that divides by it on a fresh instance therefore divides by zero.
    /// </summary>
    private decimal _tauxDeviseReference;
    /// <summary>
    /// The three decimal-place counts are plain ints with no range check. If one is passed to
    /// Math.Round(decimal, int), a value below 0 or above 28 throws ArgumentOutOfRangeException.
    /// For example, 2 rounds 1.005m, while -1 throws.
    /// </summary>
    private int _nombreDecimalesDeviseReference;
    private int _nombreDecimalesQu;
    private int _nombreDecimalesPU;
    private bool _useStrategieFacNev;
    private bool _cowExterneLie;

    private bool _defaultTiersAssujettiTva;
    private TvaVente _tvaFraisPortVente;
    private TvaVente _tvaFraisAdminVente;
    /// <summary>
    /// This is free text that is stored as given and is null until it is set. Nothing here parses
    /// it or checks its format.
    /// </summary>
    private string _defaultCliDelaiPaiement;
    private bool _defaultCliGererBO;
    private bool _defaultCliMailAccuseRecept;
    private bool _defaultCliMailAccuseLecture;
    /// <summary>
    /// Because the field is nullable, null (no default limit) and 0 (a zero limit) are separate
    /// states. A lifted comparison such as 500m &gt; DefaultCliLimiteCredit is false when the field
    /// is null.
    /// </summary>
    private decimal? _defaultCliLimiteCredit;
    private int _defaultCliRetardPaieAutorise;
    private TvaAchat _tvaFraisPortAchat;
    private TvaAchat _tvaFraisAdminAchat;
    private string _defaultFouDelaiPaiement;
    /// <summary>
    /// Unlike the DefaultCli value, this value is stored per instance and can be set. It starts at
    /// 0.
    /// </summary>
    private int _defaultFouDelaiEscompte;
    private bool _defaultFouGererBO;
    private bool _defaultFouMailAccuseRecept;
    private bool _defaultFouMailAccuseLecture;
    private bool _numAutoTiers;
    private int _nbrDigAliasTiers;
    /// <summary>
    /// The next alias is held as a string, apart from the digit count in _nbrDigAliasTiers. The
    /// setters do not compare the two, so a string of any length is accepted whatever the count is.
    /// </summary>
    private string _prochainAliasTiers;
    private bool _numAutoArt;
    private int _nbrDigRefArt;
    private string _prochainRefArt;
    /// <summary>
    /// These are five separate ints rather than an array, and each has its own property. Code that
    /// handles all five has to name each one.
    /// </summary>
    private int _numAutoArtSect1;
    private int _numAutoArtSect2;
    private int _numAutoArtSect3;
    private int _numAutoArtSect4;
    private int _numAutoArtSect5;
    private bool _numLotAuto;
    /// <summary>
    /// This mode is a bare int rather than an enum, so any int is accepted and the class gives no
    /// meaning to its values.
    /// </summary>
    private int _newArtCodebarMode;
    /// <summary>
    /// The image bounds start at 0 and have no check that they are positive. Width and height are
    /// independent, so either one can be set without the other.
    /// </summary>
    private int _artImageMaxWidth;
    private int _artImageMaxHeight;
    private string _prochainCodebar;
    private bool _majAutoPrixSpec;
    /// <summary>
    /// _ctrlStockMin and _ctrlPrixVenteMin are ints, while the controls around them are bools. They
    /// can therefore hold more than two states, and the class defines none of them.
    /// </summary>
    private int _ctrlStockMin;
    private bool _ctrlStockLot;
    private int _ctrlPrixVenteMin;
    private bool _ctrlSoldeTiers;
    private bool _ctrlLimiteCredit;
    /// <summary>
    /// Both discount settings are bare ints with no validation. Their default of 0 is a real value,
    /// not "unset".
    /// </summary>
    private int _calculRemise;
    private int _comportementRemise;
    /// <summary>
    /// Like the other Prochain fields, the next lot number is a string that changes only when its
    /// setter is called.
    /// </summary>
    private string _prochainNumLot;
    private string _pickingListLayout;
    private bool _useCodeStockDefArt;
    private bool _useCasierDefArt;
    private bool _usePAGenIfNotPAFouDocAch;
    private bool _useDpaDocInStock;
    private bool _useDpaDocPA;
    private string _codeLangueIncoterm;

    /// <summary>
    /// _cptType and _cptServerType are untyped int codes, and _cptSoc is free text. Nothing in this
    /// class checks them against each other.
    /// </summary>
    private int _cptType;
    private int _cptServerType;
    private string _cptSoc;

    /// <summary>
    /// This level is a plain int, and nothing in this class reads it or passes it to the
    /// AuditableBitem base.
    /// </summary>
    private int _auditeLevel;

    /// <summary>
    /// All five flags in this group start false until assigned, so a fresh instance has every one
    /// of them switched off.
    /// </summary>
    private bool _allowTcaSavedToFac;
    private bool _allowSuiteNecNotDeliv;
    private bool _allowDocCliToTca;
    private bool _changeVendeurDocSuite;
    private bool _setVendeurFromUser;

    // DocCli
    private bool _docCliUseAdrLiv;
    private bool _docCliUseCliFac;
    private bool _docCliUseDateLiv;
    private bool _docCliUseDevise;
    private bool _docCliUseEscompte;
    private bool _docCliUseFraisPort;
    private bool _docCliUseFraisAdmin;
    private bool _docCliUseLib2;
    private bool _docCliUseNombreColis;
    private bool _docCliUseNotes;
    private bool _docCliUseRemise;
    private bool _docCliUseRepres;
    private bool _docCliUseVendeur;
    private bool _docCliUseDescripArt;
    /// <summary>
    /// The tab stops are stored as one string and are not parsed here. Its format is defined only
    /// by whatever reads it. The same holds for the DocFou and DocCash tab-stop strings.
    /// </summary>
    private string _docCliTabStops;

    // DocFou
    private bool _docFouUseAdrLiv;
    private bool _docFouUseDateLiv;
    private bool _docFouUseDevise;
    private bool _docFouUseEscompte;
    private bool _docFouUseFraisPort;
    private bool _docFouUseFraisAdmin;
    private bool _docFouUseLib2;
    private bool _docFouUseNombreColis;
    private bool _docFouUseNotes;
    private bool _docFouUseRemise;
    private bool _docFouUseVendeur;
    private bool _docFouUseDescripArt;
    private string _docFouTabStops;

    // DocCash
    private bool _docCashUseLib1;
    private bool _docCashUseNotes;
    private bool _docCashUseVendeur;
    private string _docCashTabStops;

    // DocFin
    private bool _docFinUseDevise;

    // relevé
    private bool _noColTiersDateDernTrans;
    private bool _defaultArtTtc;
    private bool _scanArtDisabled;
    private bool _useUniteFacturation;
    private bool _useQuParUnite;
    private bool _simplifiedQuParUnite;
    private bool _codeBarParLot;

    //CFID
    private bool _defaultCliCfid;
    /// <summary>
    /// The CFID settings mix an int mode, two decimal point amounts and two int counts. No relation
    /// is enforced among them, so a cost of 0 with a value of 5 is accepted.
    /// </summary>
    private int _cfidModeAttribPoint;
    private decimal _cfidCoutPoint;
    private decimal _cfidValeurPoint;
    private int _cfidJoursValidPoint;
    private int _cfidNbPointsMin;

    /// <summary>
    /// The hours are plain ints with no bound. Nothing checks a range such as 0 to 23 or that the
    /// start precedes the end, so 18 followed by 8 is accepted.
    /// </summary>
    private int _xHoraireHeureDeb;
    private int _xHoraireHeureFin;
    /// <summary>
    /// These three bounds are held as int rather than DateTime, and this class defines no encoding
    /// for them.
    /// </summary>
    private int _facNevBoundDate;
    private int _tcaCenBoundDate;
    private int _cptCenBoundDate;

    private bool _nevAskSetLivre;
    private bool _selectDialogOnF11;

    /// <summary>
    /// Both dates are nullable, and null means none has been assigned. A lifted comparison with any
    /// DateTime returns false while the field is null.
    /// </summary>
    private DateTime? _dateCalStock;
    private DateTime? _dateCloStock;

    #region Propriétés de l'objet Options
    /// <summary>
    /// Every property from here on follows one pattern: the getter returns its field as is, and the
    /// setter hands the field by reference, with the value, to the inherited SetProperty. Any
    /// change handling happens there and not in these accessors. Because the properties are
    /// virtual, derived types can override either accessor.
    /// </summary>
    public virtual Devise DeviseReference
    {
      get { return _deviseReference; }
      set { SetProperty(ref _deviseReference, value); }
    }

    /// <summary>
    /// The getter returns whatever was last set, including 0 on a new instance. This class does not
    /// tie the rate to DeviseReference.
    /// </summary>
    public virtual decimal TauxDeviseReference
    {
      get { return _tauxDeviseReference; }
      set { SetProperty(ref _tauxDeviseReference, value); }
    }

    public virtual int NombreDecimalesDeviseReference
    {
      get { return _nombreDecimalesDeviseReference; }
      set { SetProperty(ref _nombreDecimalesDeviseReference, value); }
    }

    public virtual int NombreDecimalesQu
    {
      get { return _nombreDecimalesQu; }
      set { SetProperty(ref _nombreDecimalesQu, value); }
    }

    public virtual int NombreDecimalesPU
    {
      get { return _nombreDecimalesPU; }
      set { SetProperty(ref _nombreDecimalesPU, value); }
    }

    public virtual bool UseStrategieFacNev
    {
      get { return _useStrategieFacNev; }
      set { SetProperty(ref _useStrategieFacNev, value); }
    }

    public virtual bool CowExterneLie
    {
      get { return _cowExterneLie; }
      set { SetProperty(ref _cowExterneLie, value); }
    }

    public virtual bool DefaultTiersAssujettiTva
    {
      get { return _defaultTiersAssujettiTva; }
      set { SetProperty(ref _defaultTiersAssujettiTva, value); }
    }

    public virtual TvaVente TvaFraisPortVente
    {
      get { return _tvaFraisPortVente; }
      set { SetProperty(ref _tvaFraisPortVente, value); }
    }

    public virtual TvaVente TvaFraisAdminVente
    {
      get { return _tvaFraisAdminVente; }
      set { SetProperty(ref _tvaFraisAdminVente, value); }
    }

    public virtual string DefaultCliDelaiPaiement
    {
      get { return _defaultCliDelaiPaiement; }
      set { SetProperty(ref _defaultCliDelaiPaiement, value); }
    }

    /// <summary>
    /// The property is get-only and computed, with no backing field. It is not serialized, cannot
    /// differ between instances, and any assignment to it fails to compile. It always returns 8.
    /// </summary>
    public virtual int DefaultCliDelaiEscompte
    {
      get { return FixedCliDelaiEscompte; }
    }

    public virtual bool DefaultCliGererBO
    {
      get { return _defaultCliGererBO; }
      set { SetProperty(ref _defaultCliGererBO, value); }
    }

    public virtual bool DefaultCliMailAccuseRecept
    {
      get { return _defaultCliMailAccuseRecept; }
      set { SetProperty(ref _defaultCliMailAccuseRecept, value); }
    }

    public virtual bool DefaultCliMailAccuseLecture
    {
      get { return _defaultCliMailAccuseLecture; }
      set { SetProperty(ref _defaultCliMailAccuseLecture, value); }
    }

    /// <summary>
    /// Callers should treat HasValue == false as "no default limit" rather than reading .Value,
    /// which throws InvalidOperationException when the field is null.
    /// </summary>
    public virtual decimal? DefaultCliLimiteCredit
    {
      get { return _defaultCliLimiteCredit; }
      set { SetProperty(ref _defaultCliLimiteCredit, value); }
    }

    public virtual int DefaultCliRetardPaieAutorise
    {
      get { return _defaultCliRetardPaieAutorise; }
      set { SetProperty(ref _defaultCliRetardPaieAutorise, value); }
    }

    public virtual TvaAchat TvaFraisPortAchat
    {
      get { return _tvaFraisPortAchat; }
      set { SetProperty(ref _tvaFraisPortAchat, value); }
    }

    public virtual TvaAchat TvaFraisAdminAchat
    {
      get { return _tvaFraisAdminAchat; }
      set { SetProperty(ref _tvaFraisAdminAchat, value); }
    }

    public virtual string DefaultFouDelaiPaiement
    {
      get { return _defaultFouDelaiPaiement; }
      set { SetProperty(ref _defaultFouDelaiPaiement, value); }
    }

    /// <summary>
    /// Unlike DefaultCliDelaiEscompte, this property has a setter and a field, so each instance can
    /// hold its own value.
    /// </summary>
    public virtual int DefaultFouDelaiEscompte
    {
      get { return _defaultFouDelaiEscompte; }
      set { SetProperty(ref _defaultFouDelaiEscompte, value); }
    }

    public virtual bool DefaultFouGererBO
    {
      get { return _defaultFouGererBO; }
      set { SetProperty(ref _defaultFouGererBO, value); }
    }

    public virtual bool DefaultFouMailAccuseRecept
    {
      get { return _defaultFouMailAccuseRecept; }
      set { SetProperty(ref _defaultFouMailAccuseRecept, value); }
    }

    public virtual bool DefaultFouMailAccuseLecture
    {
      get { return _defaultFouMailAccuseLecture; }
      set { SetProperty(ref _defaultFouMailAccuseLecture, value); }
    }

    public virtual bool NumAutoTiers
    {
      get { return _numAutoTiers; }
      set { SetProperty(ref _numAutoTiers, value); }
    }

    public virtual int NbrDigAliasTiers
    {
      get { return _nbrDigAliasTiers; }
      set { SetProperty(ref _nbrDigAliasTiers, value); }
    }

    /// <summary>
    /// Reading this property does not advance the value. It changes only through the setter.
    /// </summary>
    public virtual string ProchainAliasTiers
    {
      get { return _prochainAliasTiers; }
      set { SetProperty(ref _prochainAliasTiers, value); }
    }

    public virtual bool NumAutoArt
    {
      get { return _numAutoArt; }
      set { SetProperty(ref _numAutoArt, value); }
    }

    public virtual int NbrDigRefArt
    {
      get { return _nbrDigRefArt; }
      set { SetProperty(ref _nbrDigRefArt, value); }
    }

    public virtual string ProchainRefArt
    {
      get { return _prochainRefArt; }
      set { SetProperty(ref _prochainRefArt, value); }
    }

    /// <summary>
    /// Each of the five section values is read and written on its own, and setting one does not
    /// affect the others.
    /// </summary>
    public virtual int NumAutoArtSect1
    {
      get { return _numAutoArtSect1; }
      set { SetProperty(ref _numAutoArtSect1, value); }
    }

    public virtual int NumAutoArtSect2
    {
      get { return _numAutoArtSect2; }
      set { SetProperty(ref _numAutoArtSect2, value); }
    }

    public virtual int NumAutoArtSect3
    {
      get { return _numAutoArtSect3; }
      set { SetProperty(ref _numAutoArtSect3, value); }
    }

    public virtual int NumAutoArtSect4
    {
      get { return _numAutoArtSect4; }
      set { SetProperty(ref _numAutoArtSect4, value); }
    }

    public virtual int NumAutoArtSect5
    {
      get { return _numAutoArtSect5; }
      set { SetProperty(ref _numAutoArtSect5, value); }
    }

    public virtual bool NumLotAuto
    {
      get { return _numLotAuto; }
      set { SetProperty(ref _numLotAuto, value); }
    }

    public virtual int NewArtCodebarMode
    {
      get { return _newArtCodebarMode; }
      set { SetProperty(ref _newArtCodebarMode, value); }
    }

    public virtual int ArtImageMaxWidth
    {
      get { return _artImageMaxWidth; }
      set { SetProperty(ref _artImageMaxWidth, value); }
    }

    public virtual int ArtImageMaxHeight
    {
      get { return _artImageMaxHeight; }
      set { SetProperty(ref _artImageMaxHeight, value); }
    }

    /// <summary>
    /// The next barcode is stored as a string. Like the other Prochain properties, its getter has
    /// no side effect.
    /// </summary>
    public virtual string ProchainCodebar
    {
      get { return _prochainCodebar; }
      set { SetProperty(ref _prochainCodebar, value); }
    }

    public virtual bool MajAutoPrixSpec
    {
      get { return _majAutoPrixSpec; }
      set { SetProperty(ref _majAutoPrixSpec, value); }
    }

    public virtual int CtrlStockMin
    {
      get { return _ctrlStockMin; }
      set { SetProperty(ref _ctrlStockMin, value); }
    }

    public virtual bool CtrlStockLot
    {
      get { return _ctrlStockLot; }
      set { SetProperty(ref _ctrlStockLot, value); }
    }

    /// <summary>
    /// Any int passes through the setter unchanged.
    /// </summary>
    public virtual int CtrlPrixVenteMin
    {
      get { return _ctrlPrixVenteMin; }
      set { SetProperty(ref _ctrlPrixVenteMin, value); }
    }

    public virtual bool CtrlSoldeTiers
    {
      get { return _ctrlSoldeTiers; }
      set { SetProperty(ref _ctrlSoldeTiers, value); }
    }

    public virtual bool CtrlLimiteCredit
    {
      get { return _ctrlLimiteCredit; }
      set { SetProperty(ref _ctrlLimiteCredit, value); }
    }

    public virtual int CalculRemise
    {
      get { return _calculRemise; }
      set { SetProperty(ref _calculRemise, value); }
    }

    public virtual int ComportementRemise
    {
      get { return _comportementRemise; }
      set { SetProperty(ref _comportementRemise, value); }
    }

    public virtual string ProchainNumLot
    {
      get { return _prochainNumLot; }
      set { SetProperty(ref _prochainNumLot, value); }
    }

    public virtual string PickingListLayout
    {
      get { return _pickingListLayout; }
      set { SetProperty(ref _pickingListLayout, value); }
    }

    public virtual bool UseCodeStockDefArt
    {
      get { return _useCodeStockDefArt; }
      set { SetProperty(ref _useCodeStockDefArt, value); }
    }

    public virtual bool UseCasierDefArt
    {
      get { return _useCasierDefArt; }
      set { SetProperty(ref _useCasierDefArt, value); }
    }

    public virtual bool UsePAGenIfNotPAFouDocAch
    {
      get { return _usePAGenIfNotPAFouDocAch; }
      set { SetProperty(ref _usePAGenIfNotPAFouDocAch, value); }
    }

    public virtual bool UseDpaDocInStock
    {
      get { return _useDpaDocInStock; }
      set { SetProperty(ref _useDpaDocInStock, value); }
    }

    public virtual bool UseDpaDocPA
    {
      get { return _useDpaDocPA; }
      set { SetProperty(ref _useDpaDocPA, value); }
    }

    public virtual string CodeLangueIncoterm
    {
      get { return _codeLangueIncoterm; }
      set { SetProperty(ref _codeLangueIncoterm, value); }
    }

    /// <summary>
    /// These three accounting settings are read and written independently. Setting CptType does not
    /// reset CptServerType or CptSoc.
    /// </summary>
    public virtual int CptType
    {
      get { return _cptType; }
      set { SetProperty(ref _cptType, value); }
    }

    public virtual int CptServerType
    {
      get { return _cptServerType; }
      set { SetProperty(ref _cptServerType, value); }
    }

    public virtual string CptSoc
    {
      get { return _cptSoc; }
      set { SetProperty(ref _cptSoc, value); }
    }

    /// <summary>
    /// The level is returned as stored, and this class neither clamps nor interprets it.
    /// </summary>
    public virtual int AuditeLevel
    {
      get { return _auditeLevel; }
      set { SetProperty(ref _auditeLevel, value); }
    }

    public virtual bool AllowTcaSavedToFac
    {
      get { return _allowTcaSavedToFac; }
      set { SetProperty(ref _allowTcaSavedToFac, value); }
    }

    public virtual bool AllowSuiteNecNotDeliv
    {
      get { return _allowSuiteNecNotDeliv; }
      set { SetProperty(ref _allowSuiteNecNotDeliv, value); }
    }

    public virtual bool AllowDocCliToTca
    {
      get { return _allowDocCliToTca; }
      set { SetProperty(ref _allowDocCliToTca, value); }
    }

    public virtual bool ChangeVendeurDocSuite
    {
      get { return _changeVendeurDocSuite; }
      set { SetProperty(ref _changeVendeurDocSuite, value); }
    }

    public virtual bool SetVendeurFromUser
    {
      get { return _setVendeurFromUser; }
      set { SetProperty(ref _setVendeurFromUser, value); }
    }

    /// <summary>
    /// The DocCli flags all start false, so on a fresh instance each one reads false until it is
    /// set.
    /// </summary>
    public virtual bool DocCliUseAdrLiv
    {
      get { return _docCliUseAdrLiv; }
      set { SetProperty(ref _docCliUseAdrLiv, value); }
    }

    public virtual bool DocCliUseCliFac
    {
      get { return _docCliUseCliFac; }
      set { SetProperty(ref _docCliUseCliFac, value); }
    }

    public virtual bool DocCliUseDateLiv
    {
      get { return _docCliUseDateLiv; }
      set { SetProperty(ref _docCliUseDateLiv, value); }
    }

    public virtual bool DocCliUseDevise
    {
      get { return _docCliUseDevise; }
      set { SetProperty(ref _docCliUseDevise, value); }
    }

    public virtual bool DocCliUseEscompte
    {
      get { return _docCliUseEscompte; }
      set { SetProperty(ref _docCliUseEscompte, value); }
    }

    public virtual bool DocCliUseFraisPort
    {
      get { return _docCliUseFraisPort; }
      set { SetProperty(ref _docCliUseFraisPort, value); }
    }

    public virtual bool DocCliUseFraisAdmin
    {
      get { return _docCliUseFraisAdmin; }
      set { SetProperty(ref _docCliUseFraisAdmin, value); }
    }

    public virtual bool DocCliUseLib2
    {
      get { return _docCliUseLib2; }
      set { SetProperty(ref _docCliUseLib2, value); }
    }

    public virtual bool DocCliUseNombreColis
    {
      get { return _docCliUseNombreColis; }
      set { SetProperty(ref _docCliUseNombreColis, value); }
    }

    public virtual bool DocCliUseNotes
    {
      get { return _docCliUseNotes; }
      set { SetProperty(ref _docCliUseNotes, value); }
    }

    public virtual bool DocCliUseRemise
    {
      get { return _docCliUseRemise; }
      set { SetProperty(ref _docCliUseRemise, value); }
    }

    public virtual bool DocCliUseRepres
    {
      get { return _docCliUseRepres; }
      set { SetProperty(ref _docCliUseRepres, value); }
    }

    public virtual bool DocCliUseVendeur
    {
      get { return _docCliUseVendeur; }
      set { SetProperty(ref _docCliUseVendeur, value); }
    }

    public virtual bool DocCliUseDescripArt
    {
      get { return _docCliUseDescripArt; }
      set { SetProperty(ref _docCliUseDescripArt, value); }
    }

    /// <summary>
    /// The string comes back exactly as assigned, null included. Splitting or validating it is left
    /// to the reader.
    /// </summary>
    public virtual string DocCliTabStops
    {
      get { return _docCliTabStops; }
      set { SetProperty(ref _docCliTabStops, value); }
    }

    /// <summary>
    /// The DocFou flags are independent of their DocCli namesakes. Setting DocCliUseAdrLiv leaves
    /// DocFouUseAdrLiv untouched.
    /// </summary>
    public virtual bool DocFouUseAdrLiv
    {
      get { return _docFouUseAdrLiv; }
      set { SetProperty(ref _docFouUseAdrLiv, value); }
    }

    public virtual bool DocFouUseDateLiv
    {
      get { return _docFouUseDateLiv; }
      set { SetProperty(ref _docFouUseDateLiv, value); }
    }

    public virtual bool DocFouUseDevise
    {
      get { return _docFouUseDevise; }
      set { SetProperty(ref _docFouUseDevise, value); }
    }

    public virtual bool DocFouUseEscompte
    {
      get { return _docFouUseEscompte; }
      set { SetProperty(ref _docFouUseEscompte, value); }
    }

    public virtual bool DocFouUseFraisPort
    {
      get { return _docFouUseFraisPort; }
      set { SetProperty(ref _docFouUseFraisPort, value); }
    }

    public virtual bool DocFouUseFraisAdmin
    {
      get { return _docFouUseFraisAdmin; }
      set { SetProperty(ref _docFouUseFraisAdmin, value); }
    }

    public virtual bool DocFouUseLib2
    {
      get { return _docFouUseLib2; }
      set { SetProperty(ref _docFouUseLib2, value); }
    }

    public virtual bool DocFouUseNombreColis
    {
      get { return _docFouUseNombreColis; }
      set { SetProperty(ref _docFouUseNombreColis, value); }
    }

    public virtual bool DocFouUseNotes
    {
      get { return _docFouUseNotes; }
      set { SetProperty(ref _docFouUseNotes, value); }
    }

    public virtual bool DocFouUseRemise
    {
      get { return _docFouUseRemise; }
      set { SetProperty(ref _docFouUseRemise, value); }
    }

    public virtual bool DocFouUseVendeur
    {
      get { return _docFouUseVendeur; }
      set { SetProperty(ref _docFouUseVendeur, value); }
    }

    public virtual bool DocFouUseDescripArt
    {
      get { return _docFouUseDescripArt; }
      set { SetProperty(ref _docFouUseDescripArt, value); }
    }

    public virtual string DocFouTabStops
    {
      get { return _docFouTabStops; }
      set { SetProperty(ref _docFouTabStops, value); }
    }

    /// <summary>
    /// The DocCash group has only three flags and a tab-stop string, with no counterparts to the
    /// DocCli address, currency or discount flags.
    /// </summary>
    public virtual bool DocCashUseLib1
    {
      get { return _docCashUseLib1; }
      set { SetProperty(ref _docCashUseLib1, value); }
    }

    public virtual bool DocCashUseNotes
    {
      get { return _docCashUseNotes; }
      set { SetProperty(ref _docCashUseNotes, value); }
    }

    public virtual bool DocCashUseVendeur
    {
      get { return _docCashUseVendeur; }
      set { SetProperty(ref _docCashUseVendeur, value); }
    }

    public virtual string DocCashTabStops
    {
      get { return _docCashTabStops; }
      set { SetProperty(ref _docCashTabStops, value); }
    }

    /// <summary>
    /// This is the only DocFin setting, and it starts false.
    /// </summary>
    public virtual bool DocFinUseDevise
    {
      get { return _docFinUseDevise; }
      set { SetProperty(ref _docFinUseDevise, value); }
    }

    public virtual bool NoColTiersDateDernTrans
    {
      get { return _noColTiersDateDernTrans; }
      set { SetProperty(ref _noColTiersDateDernTrans, value); }
    }

    public virtual bool DefaultArtTtc
    {
      get { return _defaultArtTtc; }
      set { SetProperty(ref _defaultArtTtc, value); }
    }

    public virtual bool ScanArtDisabled
    {
      get { return _scanArtDisabled; }
      set { SetProperty(ref _scanArtDisabled, value); }
    }

    public virtual bool UseUniteFacturation
    {
      get { return _useUniteFacturation; }
      set { SetProperty(ref _useUniteFacturation, value); }
    }

    // Vrac
    public virtual bool UseQuParUnite
    {
      get { return _useQuParUnite; }
      set { SetProperty(ref _useQuParUnite, value); }
    }

    /// <summary>
    /// SimplifiedQuParUnite is stored independently of UseQuParUnite, so it can be true while
    /// UseQuParUnite is false. This class does not link the two.
    /// </summary>
    public virtual bool SimplifiedQuParUnite
    {
      get { return _simplifiedQuParUnite; }
      set { SetProperty(ref _simplifiedQuParUnite, value); }
    }

    // Codebar par lot
    public virtual bool CodeBarParLot
    {
      get { return _codeBarParLot; }
      set { SetProperty(ref _codeBarParLot, value); }
    }

    // CFID
    public virtual bool DefaultCliCfid
    {
      get { return _defaultCliCfid; }
      set { SetProperty(ref _defaultCliCfid, value); }
    }

    /// <summary>
    /// The mode is a bare int, so any value is accepted. 0 is what a fresh instance reports.
    /// </summary>
    public virtual int CfidModeAttribPoint
    {
      get { return _cfidModeAttribPoint; }
      set { SetProperty(ref _cfidModeAttribPoint, value); }
    }

    /// <summary>
    /// The cost and the value are separate decimals that are both 0 by default. Any ratio taken
    /// between them on a fresh instance divides by zero.
    /// </summary>
    public virtual decimal CfidCoutPoint
    {
      get { return _cfidCoutPoint; }
      set { SetProperty(ref _cfidCoutPoint, value); }
    }

    public virtual decimal CfidValeurPoint
    {
      get { return _cfidValeurPoint; }
      set { SetProperty(ref _cfidValeurPoint, value); }
    }

    public virtual int CfidJoursValidPoint
    {
      get { return _cfidJoursValidPoint; }
      set { SetProperty(ref _cfidJoursValidPoint, value); }
    }

    public virtual int CfidNbPointsMin
    {
      get { return _cfidNbPointsMin; }
      set { SetProperty(ref _cfidNbPointsMin, value); }
    }

    // XHoraire
    public virtual int XHoraireHeureDeb
    {
      get { return _xHoraireHeureDeb; }
      set { SetProperty(ref _xHoraireHeureDeb, value); }
    }

    /// <summary>
    /// The end hour is set independently of the start hour, with no ordering check.
    /// </summary>
    public virtual int XHoraireHeureFin
    {
      get { return _xHoraireHeureFin; }
      set { SetProperty(ref _xHoraireHeureFin, value); }
    }

    /// <summary>
    /// Each bound date is an int passed through the setter unchanged.
    /// </summary>
    public virtual int FacNevBoundDate
    {
      get { return _facNevBoundDate; }
      set { SetProperty(ref _facNevBoundDate, value); }
    }

    public virtual int TcaCenBoundDate
    {
      get { return _tcaCenBoundDate; }
      set { SetProperty(ref _tcaCenBoundDate, value); }
    }

    public virtual int CptCenBoundDate
    {
      get { return _cptCenBoundDate; }
      set { SetProperty(ref _cptCenBoundDate, value); }
    }

    /// <summary>
    /// Both flags start false and are independent of every other setting.
    /// </summary>
    public virtual bool NevAskSetLivre
    {
      get { return  _nevAskSetLivre; }
      set { SetProperty(ref  _nevAskSetLivre, value); }
    }
    public virtual bool SelectDialogOnF11
    {
      get { return  _selectDialogOnF11; }
      set { SetProperty(ref  _selectDialogOnF11, value); }
    }

    /// <summary>
    /// The getter returns null until a date is assigned, and assigning null clears it again.
    /// </summary>
    public virtual DateTime? DateCalStock
    {
      get { return _dateCalStock; }
      set { SetProperty(ref _dateCalStock, value); }
    }

    /// <summary>
    /// DateCloStock is not checked against DateCalStock, so either one may be earlier or null.
    /// </summary>
    public virtual DateTime? DateCloStock
    {
      get { return _dateCloStock; }
      set { SetProperty(ref _dateCloStock, value); }
    }
    #endregion
  }
}
