/*
 * Declares five serializable data classes that derive from ObservableObject and hold nothing but
 * private fields exposed through virtual properties. Each setter passes three things to the
 * inherited SetProperty: its backing field by reference, the new value, and the property's name as
 * a string literal. All change handling therefore lives in that base method rather than here. The
 * classes do not reference one another and share no state, and no constructor sets anything, so
 * every field starts at its type's default. The client's DelaiEscompte getter is the only member
 * whose value comes from outside its own instance.
 */
using System;
using SOLRELIO.ComponentModel;

namespace SOLRELIO.GalreVik.Core
{
    #region Client
    /// <summary>
    /// Because of [Serializable] and because no field below is marked NonSerialized, every private
    /// field in this class is part of its runtime serialized form.
    /// </summary>
    [Serializable]
    public class ClientPart : ObservableObject
    {
        /// <summary>
        /// Fields are meant to be read and written only through the matching properties below;
        /// assigning a field directly skips the SetProperty call.
        /// </summary>
        private string _aliasCompta;
        private bool _estEnCompta;
        private CategorieClient _categorie;
        private string _delaiPaiement;
        /// <summary>
        /// Nullable, so "no value" stays distinct from an explicit 0; it starts as null.
        /// </summary>
        private Int32? _retardPaieAutorise;
        /// <summary>
        /// Both percentage fields are plain decimals, so they start at 0 and cannot express "not
        /// set". No range check is made here, so negative or above-100 values are stored as given.
        /// </summary>
        private decimal _prcRemise;
        private decimal _prcEscompte;
        private TvaVente _tva;
        private string _codeImput;
        private bool _valoriserNev;
        private bool _docsCertifies;
        private bool _gererBO;
        private bool _bloque;
        /// <summary>
        /// TiersFac, TiersFactoring and TiersRep share the Tiers type, and nothing here stops them
        /// from holding the same instance or staying null.
        /// </summary>
        private Tiers _tiersFac;
        private Journal _journalDef;
        /// <summary>
        /// The three credit fields are independent nullables. Nothing ties DepasCreditDateFin to
        /// DepasCreditAutorise or compares either with LimiteCredit, so any combination can be
        /// stored, such as an end date with no amount.
        /// </summary>
        private decimal? _limiteCredit;
        private decimal? _depasCreditAutorise;
        private DateTime? _depasCreditDateFin;
        /// <summary>
        /// EstAssureCredit and MontantAssureCredit are not linked: setting the flag to false leaves
        /// any stored amount in place.
        /// </summary>
        private bool _estAssureCredit;
        private decimal? _montantAssureCredit;
        private Tiers _tiersFactoring;
        private FamilleRemiseClient _familleRemise;
        private SpecDedEnum _applicRemise;
        private Tiers _tiersRep;
        private FiduCptTypeEnum _fiduCptType;
        private string _fiduCptSoc;
        /// <summary>
        /// Nine nullable Int32 fields share the NbrExempl prefix. Each starts null, and no lower
        /// bound is enforced, so 0 or a negative value is stored exactly as passed.
        /// </summary>
        private Int32? _nbrExemplDPC;
        private Int32? _nbrExemplOFC;
        private Int32? _nbrExemplCOC;
        private Int32? _nbrExemplCCC;
        private Int32? _nbrExemplNEC;
        private Int32? _nbrExemplREC;
        private Int32? _nbrExemplPRC;
        private Int32? _nbrExemplFAC;
        private Int32? _nbrExemplNCC;
        /// <summary>
        /// FacNevMode, FacNevRythme and FacNevSaufBO are stored separately with no cross-check; the
        /// two enum fields start at their zero value.
        /// </summary>
        private FacNevModeEnum _facNevMode;
        private FacNevRythmeEnum _facNevRythme;
        private bool _facNevSaufBO;
        private bool _mailAccuseRecept;
        private bool _mailAccuseLecture;
        /// <summary>
        /// Cfid, PointsCfid and SoldeCfid are kept apart: clearing the Cfid flag resets neither
        /// PointsCfid nor SoldeCfid, and PointsCfid is a plain int that accepts negative values.
        /// </summary>
        private bool _cfid;
        private int _pointsCfid;
        private decimal _soldeCfid;
        private bool _verifierFac;
        /// <summary>
        /// EnvDfediMode starts at the zero value of EnvEdocMode. The five strings after it start
        /// null and are stored exactly as passed, with no trimming or format check.
        /// </summary>
        private EnvEdocMode _envDfediMode;
        private string _connecteur;
        private string _envEdiAddress;
        private string _envEdiUsername;
        private string _envEdiPassword;
        private string _envEdiSupId;



        /// <summary>
        /// Every property in this class follows the same pattern: the getter returns the field, and
        /// the setter calls SetProperty with the field by reference and the name as a literal. A
        /// rename must update that literal too, or the name passed will no longer match the
        /// property.
        /// </summary>
        public virtual string AliasCompta { get { return this._aliasCompta; } set { this.SetProperty(ref this._aliasCompta, value, "AliasCompta"); } }
        public virtual bool EstEnCompta { get { return this._estEnCompta; } set { this.SetProperty(ref this._estEnCompta, value, "EstEnCompta"); } }
        public virtual CategorieClient Categorie { get { return this._categorie; } set { this.SetProperty(ref this._categorie, value, "Categorie"); } }
        public virtual string DelaiPaiement { get { return this._delaiPaiement; } set { this.SetProperty(ref this._delaiPaiement, value, "DelaiPaiement"); } }
        public virtual Int32? RetardPaieAutorise { get { return this._retardPaieAutorise; } set { this.SetProperty(ref this._retardPaieAutorise, value, "RetardPaieAutorise"); } }
        public virtual decimal PrcRemise { get { return this._prcRemise; } set { this.SetProperty(ref this._prcRemise, value, "PrcRemise"); } }
        public virtual decimal PrcEscompte { get { return this._prcEscompte; } set { this.SetProperty(ref this._prcEscompte, value, "PrcEscompte"); } }
        /// <summary>
        /// This property is getter-only and has no backing field. It returns
        /// Options.FixedCliDelaiEscompte instead, so it cannot be set per client and never goes
        /// through SetProperty. FournisseurPart, by contrast, stores its own DelaiEscompte per
        /// instance.
        /// </summary>
        public virtual Int32? DelaiEscompte { get { return Options.FixedCliDelaiEscompte; } }
        public virtual TvaVente Tva { get { return this._tva; } set { this.SetProperty(ref this._tva, value, "Tva"); } }
        public virtual string CodeImput { get { return this._codeImput; } set { this.SetProperty(ref this._codeImput, value, "CodeImput"); } }
        public virtual bool ValoriserNev { get { return this._valoriserNev; } set { this.SetProperty(ref this._valoriserNev, value, "ValoriserNev"); } }
        public virtual bool DocsCertifies { get { return this._docsCertifies; } set { this.SetProperty(ref this._docsCertifies, value, "DocsCertifies"); } }
        public virtual bool GererBO { get { return this._gererBO; } set { this.SetProperty(ref this._gererBO, value, "GererBO"); } }
        public virtual bool Bloque { get { return this._bloque; } set { this.SetProperty(ref this._bloque, value, "Bloque"); } }
        public virtual Tiers TiersFac { get { return this._tiersFac; } set { this.SetProperty(ref this._tiersFac, value, "TiersFac"); } }
        public virtual Journal JournalDef { get { return this._journalDef; } set { this.SetProperty(ref this._journalDef, value, "JournalDef"); } }
        public virtual decimal? LimiteCredit { get { return this._limiteCredit; } set { this.SetProperty(ref this._limiteCredit, value, "LimiteCredit"); } }
        public virtual decimal? DepasCreditAutorise { get { return this._depasCreditAutorise; } set { this.SetProperty(ref this._depasCreditAutorise, value, "DepasCreditAutorise"); } }
        public virtual DateTime? DepasCreditDateFin { get { return this._depasCreditDateFin; } set { this.SetProperty(ref this._depasCreditDateFin, value, "DepasCreditDateFin"); } }
        public virtual bool EstAssureCredit { get { return this._estAssureCredit; } set { this.SetProperty(ref this._estAssureCredit, value, "EstAssureCredit"); } }
        public virtual decimal? MontantAssureCredit { get { return this._montantAssureCredit; } set { this.SetProperty(ref this._montantAssureCredit, value, "MontantAssureCredit"); } }
        public virtual Tiers TiersFactoring { get { return this._tiersFactoring; } set { this.SetProperty(ref this._tiersFactoring, value, "TiersFactoring"); } }
        public virtual FamilleRemiseClient FamilleRemise { get { return this._familleRemise; } set { this.SetProperty(ref this._familleRemise, value, "FamilleRemise"); } }
        /// <summary>
        /// ApplicRemise uses the same SpecDedEnum type as the supplier class; as a non-nullable
        /// enum it starts at its zero value.
        /// </summary>
        public virtual SpecDedEnum ApplicRemise { get { return this._applicRemise; } set { this.SetProperty(ref this._applicRemise, value, "ApplicRemise"); } }
        public virtual Tiers TiersRep { get { return this._tiersRep; } set { this.SetProperty(ref this._tiersRep, value, "TiersRep"); } }
        public virtual FiduCptTypeEnum FiduCptType { get { return this._fiduCptType; } set { this.SetProperty(ref this._fiduCptType, value, "FiduCptType"); } }
        public virtual string FiduCptSoc { get { return this._fiduCptSoc; } set { this.SetProperty(ref this._fiduCptSoc, value, "FiduCptSoc"); } }
        public virtual Int32? NbrExemplDPC { get { return this._nbrExemplDPC; } set { this.SetProperty(ref this._nbrExemplDPC, value, "NbrExemplDPC"); } }
        public virtual Int32? NbrExemplOFC { get { return this._nbrExemplOFC; } set { this.SetProperty(ref this._nbrExemplOFC, value, "NbrExemplOFC"); } }
        public virtual Int32? NbrExemplCOC { get { return this._nbrExemplCOC; } set { this.SetProperty(ref this._nbrExemplCOC, value, "NbrExemplCOC"); } }
        public virtual Int32? NbrExemplCCC { get { return this._nbrExemplCCC; } set { this.SetProperty(ref this._nbrExemplCCC, value, "NbrExemplCCC"); } }
        public virtual Int32? NbrExemplNEC { get { return this._nbrExemplNEC; } set { this.SetProperty(ref this._nbrExemplNEC, value, "NbrExemplNEC"); } }
        public virtual Int32? NbrExemplREC { get { return this._nbrExemplREC; } set { this.SetProperty(ref this._nbrExemplREC, value, "NbrExemplREC"); } }
        public virtual Int32? NbrExemplPRC { get { return this._nbrExemplPRC; } set { this.SetProperty(ref this._nbrExemplPRC, value, "NbrExemplPRC"); } }
        public virtual Int32? NbrExemplFAC { get { return this._nbrExemplFAC; } set { this.SetProperty(ref this._nbrExemplFAC, value, "NbrExemplFAC"); } }
        public virtual Int32? NbrExemplNCC { get { return this._nbrExemplNCC; } set { this.SetProperty(ref this._nbrExemplNCC, value, "NbrExemplNCC"); } }
        public virtual FacNevModeEnum FacNevMode { get { return this._facNevMode; } set { this.SetProperty(ref this._facNevMode, value, "FacNevMode"); } }
        public virtual FacNevRythmeEnum FacNevRythme { get { return this._facNevRythme; } set { this.SetProperty(ref this._facNevRythme, value, "FacNevRythme"); } }
        public virtual bool FacNevSaufBO { get { return this._facNevSaufBO; } set { this.SetProperty(ref this._facNevSaufBO, value, "FacNevSaufBO"); } }
        public virtual bool MailAccuseRecept { get { return this._mailAccuseRecept; } set { this.SetProperty(ref this._mailAccuseRecept, value, "MailAccuseRecept"); } }
        public virtual bool MailAccuseLecture { get { return this._mailAccuseLecture; } set { this.SetProperty(ref this._mailAccuseLecture, value, "MailAccuseLecture"); } }
        public virtual bool Cfid { get { return this._cfid; } set { this.SetProperty(ref this._cfid, value, "Cfid"); } }
        public virtual int PointsCfid { get { return this._pointsCfid; } set { this.SetProperty(ref this._pointsCfid, value, "PointsCfid"); } }
        public virtual decimal SoldeCfid { get { return this._soldeCfid; } set { this.SetProperty(ref this._soldeCfid, value, "SoldeCfid"); } }
        public virtual bool VerifierFac { get { return this._verifierFac; } set { this.SetProperty(ref this._verifierFac, value, "VerifierFac"); } }
        public virtual EnvEdocMode EnvDfediMode { get { return this._envDfediMode; } set { this.SetProperty(ref this._envDfediMode, value, "EnvDfediMode"); } }
        public virtual string Connecteur { get { return this._connecteur; } set { this.SetProperty(ref this._connecteur, value, "Connecteur"); } }
        public virtual string EnvEdiAddress { get { return this._envEdiAddress; } set { this.SetProperty(ref this._envEdiAddress, value, "EnvEdiAddress"); } }
        public virtual string EnvEdiUsername { get { return this._envEdiUsername; } set { this.SetProperty(ref this._envEdiUsername, value, "EnvEdiUsername"); } }
        public virtual string EnvEdiPassword { get { return this._envEdiPassword; } set { this.SetProperty(ref this._envEdiPassword, value, "EnvEdiPassword"); } }
        public virtual string EnvEdiSupId { get { return this._envEdiSupId; } set { this.SetProperty(ref this._envEdiSupId, value, "EnvEdiSupId"); } }

    }

    #endregion
    #region PointPoste
    /// <summary>
    /// Single-field settings class; IdPuDo starts null and is stored as passed, with no validation.
    /// </summary>
    [Serializable]
    public class PointPostePart : ObservableObject
    {
        private string _idPuDo;



        public virtual string IdPuDo { get { return this._idPuDo; } set { this.SetProperty(ref this._idPuDo, value, "IdPuDo"); } }

    }

    #endregion
    #region Representant
    /// <summary>
    /// Both rates are nullable decimals with no range check, so null means unset and any decimal,
    /// including a negative one, is accepted. TauxCom2 is independent of TauxCom1.
    /// </summary>
    [Serializable]
    public class RepresentantPart : ObservableObject
    {
        private Decimal? _tauxCom1;
        private Decimal? _tauxCom2;



        public virtual Decimal? TauxCom1 { get { return this._tauxCom1; } set { this.SetProperty(ref this._tauxCom1, value, "TauxCom1"); } }
        public virtual Decimal? TauxCom2 { get { return this._tauxCom2; } set { this.SetProperty(ref this._tauxCom2, value, "TauxCom2"); } }

    }

    #endregion
    #region Fabricant
    /// <summary>
    /// Two independent string settings; both start null, and neither is validated or normalised
    /// here.
    /// </summary>
    [Serializable]
    public class FabricantPart : ObservableObject
    {
        private string _prefix;
        private string _iceCatId;



        public virtual string Prefix { get { return this._prefix; } set { this.SetProperty(ref this._prefix, value, "Prefix"); } }
        public virtual string IceCatId { get { return this._iceCatId; } set { this.SetProperty(ref this._iceCatId, value, "IceCatId"); } }

    }

    #endregion
    #region Fournisseur
    /// <summary>
    /// This class shares many field names and types with ClientPart, such as AliasCompta through
    /// ApplicRemise, the mail flags and the EDI group. The two classes have no common base beyond
    /// ObservableObject, so a change made to one is not carried over to the other.
    /// </summary>
    [Serializable]
    public class FournisseurPart : ObservableObject
    {
        private string _aliasCompta;
        private bool _estEnCompta;
        /// <summary>
        /// Categorie, Tva and FamilleRemise use different types from ClientPart's:
        /// CategorieFournisseur, TvaAchat and FamilleRemiseFournisseur.
        /// </summary>
        private CategorieFournisseur _categorie;
        private string _delaiPaiement;
        private decimal _prcRemise;
        private decimal _prcEscompte;
        /// <summary>
        /// Unlike in ClientPart, DelaiEscompte here is a stored nullable field that can be set per
        /// instance; it starts null.
        /// </summary>
        private Int32? _delaiEscompte;
        /// <summary>
        /// FraisPort and MontantMinCde are nullable decimals, so null stays distinct from 0, and
        /// neither is bounded here.
        /// </summary>
        private Decimal? _fraisPort;
        private TvaAchat _tva;
        private string _codeImput;
        private string _numCli;
        private bool _gererBO;
        private Journal _journalDef;
        private decimal? _montantMinCde;
        private FamilleRemiseFournisseur _familleRemise;
        private SpecDedEnum _applicRemise;
        /// <summary>
        /// Nine nullable counters with the NbrExempl prefix, whose suffixes differ from
        /// ClientPart's set. Each starts null, and no bound is applied.
        /// </summary>
        private Int32? _nbrExemplDPF;
        private Int32? _nbrExemplOFF;
        private Int32? _nbrExemplCOF;
        private Int32? _nbrExemplCCF;
        private Int32? _nbrExemplLIF;
        private Int32? _nbrExemplREF;
        private Int32? _nbrExemplEMF;
        private Int32? _nbrExemplFAF;
        private Int32? _nbrExemplNCF;
        private bool _mailAccuseRecept;
        private bool _mailAccuseLecture;
        /// <summary>
        /// WSType is a plain int rather than an enum, so any integer is accepted and it starts at
        /// 0. The three WS strings after it start null and are not validated.
        /// </summary>
        private int _wSType;
        private string _wSUrl;
        private string _wSUserName;
        private string _wSPassword;
        /// <summary>
        /// This EDI group mirrors ClientPart's, except that its last field is EnvEdiCusId where the
        /// client has EnvEdiSupId.
        /// </summary>
        private EnvEdocMode _envDfediMode;
        private string _connecteur;
        private string _envEdiAddress;
        private string _envEdiUsername;
        private string _envEdiPassword;
        private string _envEdiCusId;



        /// <summary>
        /// Same accessor pattern as ClientPart: each setter passes its name as a literal to
        /// SetProperty, so that literal must change with any rename.
        /// </summary>
        public virtual string AliasCompta { get { return this._aliasCompta; } set { this.SetProperty(ref this._aliasCompta, value, "AliasCompta"); } }
        public virtual bool EstEnCompta { get { return this._estEnCompta; } set { this.SetProperty(ref this._estEnCompta, value, "EstEnCompta"); } }
        public virtual CategorieFournisseur Categorie { get { return this._categorie; } set { this.SetProperty(ref this._categorie, value, "Categorie"); } }
        public virtual string DelaiPaiement { get { return this._delaiPaiement; } set { this.SetProperty(ref this._delaiPaiement, value, "DelaiPaiement"); } }
        public virtual decimal PrcRemise { get { return this._prcRemise; } set { this.SetProperty(ref this._prcRemise, value, "PrcRemise"); } }
        public virtual decimal PrcEscompte { get { return this._prcEscompte; } set { this.SetProperty(ref this._prcEscompte, value, "PrcEscompte"); } }
        public virtual Int32? DelaiEscompte { get { return this._delaiEscompte; } set { this.SetProperty(ref this._delaiEscompte, value, "DelaiEscompte"); } }
        public virtual Decimal? FraisPort { get { return this._fraisPort; } set { this.SetProperty(ref this._fraisPort, value, "FraisPort"); } }
        public virtual TvaAchat Tva { get { return this._tva; } set { this.SetProperty(ref this._tva, value, "Tva"); } }
        public virtual string CodeImput { get { return this._codeImput; } set { this.SetProperty(ref this._codeImput, value, "CodeImput"); } }
        public virtual string NumCli { get { return this._numCli; } set { this.SetProperty(ref this._numCli, value, "NumCli"); } }
        public virtual bool GererBO { get { return this._gererBO; } set { this.SetProperty(ref this._gererBO, value, "GererBO"); } }
        public virtual Journal JournalDef { get { return this._journalDef; } set { this.SetProperty(ref this._journalDef, value, "JournalDef"); } }
        public virtual decimal? MontantMinCde { get { return this._montantMinCde; } set { this.SetProperty(ref this._montantMinCde, value, "MontantMinCde"); } }
        public virtual FamilleRemiseFournisseur FamilleRemise { get { return this._familleRemise; } set { this.SetProperty(ref this._familleRemise, value, "FamilleRemise"); } }
        public virtual SpecDedEnum ApplicRemise { get { return this._applicRemise; } set { this.SetProperty(ref this._applicRemise, value, "ApplicRemise"); } }
        public virtual Int32? NbrExemplDPF { get { return this._nbrExemplDPF; } set { this.SetProperty(ref this._nbrExemplDPF, value, "NbrExemplDPF"); } }
        public virtual Int32? NbrExemplOFF { get { return this._nbrExemplOFF; } set { this.SetProperty(ref this._nbrExemplOFF, value, "NbrExemplOFF"); } }
        public virtual Int32? NbrExemplCOF { get { return this._nbrExemplCOF; } set { this.SetProperty(ref this._nbrExemplCOF, value, "NbrExemplCOF"); } }
        public virtual Int32? NbrExemplCCF { get { return this._nbrExemplCCF; } set { this.SetProperty(ref this._nbrExemplCCF, value, "NbrExemplCCF"); } }
        public virtual Int32? NbrExemplLIF { get { return this._nbrExemplLIF; } set { this.SetProperty(ref this._nbrExemplLIF, value, "NbrExemplLIF"); } }
        public virtual Int32? NbrExemplREF { get { return this._nbrExemplREF; } set { this.SetProperty(ref this._nbrExemplREF, value, "NbrExemplREF"); } }
        public virtual Int32? NbrExemplEMF { get { return this._nbrExemplEMF; } set { this.SetProperty(ref this._nbrExemplEMF, value, "NbrExemplEMF"); } }
        public virtual Int32? NbrExemplFAF { get { return this._nbrExemplFAF; } set { this.SetProperty(ref this._nbrExemplFAF, value, "NbrExemplFAF"); } }
        public virtual Int32? NbrExemplNCF { get { return this._nbrExemplNCF; } set { this.SetProperty(ref this._nbrExemplNCF, value, "NbrExemplNCF"); } }
        public virtual bool MailAccuseRecept { get { return this._mailAccuseRecept; } set { this.SetProperty(ref this._mailAccuseRecept, value, "MailAccuseRecept"); } }
        public virtual bool MailAccuseLecture { get { return this._mailAccuseLecture; } set { this.SetProperty(ref this._mailAccuseLecture, value, "MailAccuseLecture"); } }
        public virtual int WSType { get { return this._wSType; } set { this.SetProperty(ref this._wSType, value, "WSType"); } }
        public virtual string WSUrl { get { return this._wSUrl; } set { this.SetProperty(ref this._wSUrl, value, "WSUrl"); } }
        public virtual string WSUserName { get { return this._wSUserName; } set { this.SetProperty(ref this._wSUserName, value, "WSUserName"); } }
        public virtual string WSPassword { get { return this._wSPassword; } set { this.SetProperty(ref this._wSPassword, value, "WSPassword"); } }
        public virtual EnvEdocMode EnvDfediMode { get { return this._envDfediMode; } set { this.SetProperty(ref this._envDfediMode, value, "EnvDfediMode"); } }
        public virtual string Connecteur { get { return this._connecteur; } set { this.SetProperty(ref this._connecteur, value, "Connecteur"); } }
        public virtual string EnvEdiAddress { get { return this._envEdiAddress; } set { this.SetProperty(ref this._envEdiAddress, value, "EnvEdiAddress"); } }
        public virtual string EnvEdiUsername { get { return this._envEdiUsername; } set { this.SetProperty(ref this._envEdiUsername, value, "EnvEdiUsername"); } }
        public virtual string EnvEdiPassword { get { return this._envEdiPassword; } set { this.SetProperty(ref this._envEdiPassword, value, "EnvEdiPassword"); } }
        public virtual string EnvEdiCusId { get { return this._envEdiCusId; } set { this.SetProperty(ref this._envEdiCusId, value, "EnvEdiCusId"); } }

    }

    #endregion
}
