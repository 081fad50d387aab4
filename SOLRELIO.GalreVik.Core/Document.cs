/*
 * Holds a commercial document attached to a journal: its parties, stocks, payment and discount
 * terms, currency settings, numbered line items and computed totals. The public constructor seeds
 * defaults from the journal and an Options object, and SetTiersLiv then copies terms from the
 * chosen party according to the journal's usage. AddItem appends numbered lines, and Calculate
 * asks GetVentilTva for a per-VAT breakdown of those lines plus freight and admin fees before
 * rounding the totals. Most property setters go through SetProperty, and several pass a change
 * handler that keeps due date with payment term, and discount date with discount delay, in step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SOLRELIO.GalreVik.Core.Validation;
using SOLRELIO.Special;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Every setter except AttributsExt goes through SetProperty with the property name, so changes
    /// flow through the shared base-class mechanism. The setters that also pass a handler are the
    /// ones that recompute linked payment and discount fields.
    /// </summary>
    [Serializable]
    public class Document : AuditableBitem, IHasCodeBar
    {
        private Journal _journal;
        private int _idePos;
        private int _numDoc;
        private EAN13 _codeBar;
        private DateTime _dateDoc;
        private int? _cowOrderId;
        private DeliveryModeEnum? _modeLivraison;
        private Tiers _tiersLiv;
        private Contact _demandeur;
        private AdresseLiv _adresseLiv;
        private FamilleRemiseTiers _famRemTiers;
        private Tiers _tiersFac;
        private Tiers _tiersRep;
        private Stock _stockExp;
        private Stock _stockDst;
        private ModePaiement _modePaiementPrevu;
        private string _cowPaymentMethod;
        private string _delaiPaiement;
        private DateTime? _dateEcheance;
        private DateTime? _dateLivPrev;
        private Tiers _vendeur;
        private string _libelle1;
        private string _libelle2;
        private bool _certifie;
        private bool _valorise;
        private bool _livre;
        private int _publierSurCow;
        private bool _picked;
        private bool _litige;

        private bool _modeTtc;

        // Financial
        private Devise _devise;
        private decimal _tauxDevise;
        private int _nombreDecimalesQu;
        private int _nombreDecimalesPU;
        private int _nombreDecimalesDoc;

        // Délivrance
        private int _nombreExemplaires;
        private int? _nombreColis;
        private string _emplacementColis;

        private decimal _prcRemise;
        private decimal _prcEscompte;
        private int? _delaiEscompte;
        private decimal _fraisPortDev;
        private decimal _fraisAdminDev;

        private bool? _horsPays;

        private Tva _tvaDoc;
        private Tva _tvaFraisPort;
        private Tva _tvaFraisAdmin;
        /// <summary>
        /// Starts as an empty Hashtable, so AttributsExt is non-null unless the protected setter
        /// assigns null.
        /// </summary>
        private IDictionary _attributsExt = new Hashtable();
        private decimal _acompteDev;
        private DateTime? _dateEscompte;
        private decimal? _difArrondiDev;
        private decimal? _difTvaDev;
        private string _typeCde;
        private string _layout;

        private DocStatut _statut;
        private FacNevModeEnum _facNevMode;
        private FacNevRythmeEnum _facNevRythme;
        /// <summary>
        /// Three flags share one declaration; each still has its own property and protected setter
        /// below.
        /// </summary>
        private bool _facNevSaufBO, _verifierFac, _commissionne;

        private string _range;
        private int? _invGroupId;

        private bool _cfid;
        private decimal _nombrePointsCfid;
        private int _modeAttribPointCfid;
        private decimal _coutPointCFidEur;
        private decimal _valeurPointCFidEur;
        private bool _tcaAFacturer;

        private string _cptPeriode;
        private DateTime? _dateCptCen;

        private string _notes;

        private IList<DocItem> _items;

        private decimal _totalBrutDev;
        private decimal _montantRemiseArticlesDev;
        private decimal _montantRemiseGlobaleDev;
        private decimal _montantEscompteDev;
        private decimal _totalTaxesDev;
        private decimal _totalHtvaDev;
        private decimal? _totalTvaDev;
        private decimal? _totalTtcDev;
        private decimal? _totalBoTtcDev;
        private decimal? _totalOuvTtcDev;
        private decimal _totalAchatHtvaEur;
        private decimal _totalHTvaEur;
        private decimal? _totalBoTtcEur;
        private decimal? _totalOuvTtcEur;
        private decimal _totalMatHtvaEur;
        private decimal? _totalTtcEur;
        private decimal? _poidsTotal;

        /// <summary>
        /// Assigned only by the public constructor and never changed afterwards; the protected
        /// constructor leaves it unset. UpdateDelaiEscompte reads it for the default client or
        /// supplier discount delays.
        /// </summary>
        private readonly Options _options;

        /// <summary>
        /// The setter is protected, so outside derived classes the journal can only be supplied
        /// through the public constructor, which rejects null.
        /// </summary>
        [Required]
        public virtual Journal Journal
        {
            get { return _journal; }
            protected set { SetProperty(ref _journal, value, "Journal"); }
        }
        public virtual int IdePos
        {
            get { return _idePos; }
            protected set { SetProperty(ref _idePos, value, "IdePos"); }
        }
        public virtual int NumDoc
        {
            get { return _numDoc; }
            set { SetProperty(ref _numDoc, value, "NumDoc"); }
        }
        public virtual EAN13 CodeBar
        {
            get { return _codeBar; }
            set { SetProperty(ref _codeBar, value, "CodeBar"); }
        }
        public virtual DateTime DateDoc
        {
            get { return _dateDoc; }
            // Changing the document date runs OnDateDocChanged, which recomputes both DateEcheance
            // and DateEscompte from the new date.
            set { SetProperty(ref _dateDoc, value, OnDateDocChanged, "DateDoc"); }
        }
        public virtual int? CowOrderId
        {
            get { return _cowOrderId; }
            protected set { SetProperty(ref _cowOrderId, value, "CowOrderId"); }
        }
        public virtual DeliveryModeEnum? ModeLivraison
        {
            get { return _modeLivraison; }
            protected set { SetProperty(ref _modeLivraison, value, "ModeLivraison"); }
        }
        public virtual Tiers TiersLiv
        {
            get { return _tiersLiv; }
            set { SetProperty(ref _tiersLiv, value, "TiersLiv"); }
        }
        public virtual Contact Demandeur
        {
            get { return _demandeur; }
            set { SetProperty(ref _demandeur, value, "Demandeur"); }
        }
        public virtual AdresseLiv AdresseLiv
        {
            get { return _adresseLiv; }
            set { SetProperty(ref _adresseLiv, value, "AdresseLiv"); }
        }
        public virtual FamilleRemiseTiers FamRemTiers
        {
            get { return _famRemTiers; }
            set { SetProperty(ref _famRemTiers, value, "FamRemTiers"); }
        }
        public virtual Tiers TiersFac
        {
            get { return _tiersFac; }
            set { SetProperty(ref _tiersFac, value, "TiersFac"); }
        }
        public virtual Tiers TiersRep
        {
            get { return _tiersRep; }
            set { SetProperty(ref _tiersRep, value, "TiersRep"); }
        }
        public virtual Stock StockExp
        {
            get { return _stockExp; }
            set { SetProperty(ref _stockExp, value, "StockExp"); }
        }
        public virtual Stock StockDst
        {
            get { return _stockDst; }
            set { SetProperty(ref _stockDst, value, "StockDst"); }
        }
        public virtual ModePaiement ModePaiementPrevu
        {
            get { return _modePaiementPrevu; }
            set { SetProperty(ref _modePaiementPrevu, value, "ModePaiementPrevu"); }
        }
        public virtual string CowPaymentMethod
        {
            get { return _cowPaymentMethod; }
            set { SetProperty(ref _cowPaymentMethod, value, "CowPaymentMethod"); }
        }
        public virtual string DelaiPaiement
        {
            get { return _delaiPaiement; }
            // Setting a payment term recomputes DateEcheance from DateDoc, while DateEcheance's
            // own handler recomputes this term. Each Update method writes the other backing field
            // through SetProperty without a handler, so the pair does not bounce back and forth.
            set { SetProperty(ref _delaiPaiement, value, OnDelaiPaiementChanged, "DelaiPaiement"); }
        }
        public virtual DateTime? DateEcheance
        {
            get { return _dateEcheance; }
            // Setting the due date directly derives DelaiPaiement back from DateDoc and this date.
            set { SetProperty(ref _dateEcheance, value, OnDateEcheanceChanged, "DateEcheance"); }
        }
        public virtual DateTime? DateLivPrev
        {
            get { return _dateLivPrev; }
            set { SetProperty(ref _dateLivPrev, value, "DateLivPrev"); }
        }
        public virtual Tiers Vendeur
        {
            get { return _vendeur; }
            set { SetProperty(ref _vendeur, value, "Vendeur"); }
        }
        public virtual string Libelle1
        {
            get { return _libelle1; }
            set { SetProperty(ref _libelle1, value, "Libelle1"); }
        }
        public virtual string Libelle2
        {
            get { return _libelle2; }
            set { SetProperty(ref _libelle2, value, "Libelle2"); }
        }
        public virtual bool Certifie
        {
            get { return _certifie; }
            set { SetProperty(ref _certifie, value, "Certifie"); }
        }
        public virtual bool Valorise
        {
            get { return _valorise; }
            set { SetProperty(ref _valorise, value, "Valorise"); }
        }
        public virtual bool Livre
        {
            get { return _livre; }
            set { SetProperty(ref _livre, value, "Livre"); }
        }
        /// <summary>
        /// The public constructor sets this to -1 rather than leaving the default 0.
        /// </summary>
        public virtual int PublierSurCow
        {
            get { return _publierSurCow; }
            set { SetProperty(ref _publierSurCow, value, "PublierSurCow"); }
        }
        public virtual bool Picked
        {
            get { return _picked; }
            set { SetProperty(ref _picked, value, "Picked"); }
        }
        public virtual bool Litige
        {
            get { return _litige; }
            set { SetProperty(ref _litige, value, "Litige"); }
        }
        public virtual bool ModeTtc
        {
            get { return _modeTtc; }
            set { SetProperty(ref _modeTtc, value, "ModeTtc"); }
        }

        // Financial
        public virtual Devise Devise
        {
            get { return _devise; }
            set { SetProperty(ref _devise, value, "Devise"); }
        }
        public virtual decimal TauxDevise
        {
            get { return _tauxDevise; }
            set { SetProperty(ref _tauxDevise, value, "TauxDevise"); }
        }
        public virtual int NombreDecimalesQu
        {
            get { return _nombreDecimalesQu; }
            set { SetProperty(ref _nombreDecimalesQu, value, "NombreDecimalesQu"); }
        }
        public virtual int NombreDecimalesPU
        {
            get { return _nombreDecimalesPU; }
            set { SetProperty(ref _nombreDecimalesPU, value, "NombreDecimalesPU"); }
        }
        public virtual int NombreDecimalesDoc
        {
            get { return _nombreDecimalesDoc; }
            set { SetProperty(ref _nombreDecimalesDoc, value, "NombreDecimalesDoc"); }
        }

        public virtual int NombreExemplaires
        {
            get { return _nombreExemplaires; }
            set { SetProperty(ref _nombreExemplaires, value, "NombreExemplaires"); }
        }
        public virtual int? NombreColis
        {
            get { return _nombreColis; }
            set { SetProperty(ref _nombreColis, value, "NombreColis"); }
        }
        public virtual string EmplacementColis
        {
            get { return _emplacementColis; }
            set { SetProperty(ref _emplacementColis, value, "EmplacementColis"); }
        }

        public virtual decimal PrcRemise
        {
            get { return _prcRemise; }
            set { SetProperty(ref _prcRemise, value, "PrcRemise"); }
        }
        public virtual decimal PrcEscompte
        {
            get { return _prcEscompte; }
            // A change of discount percentage first re-derives DelaiEscompte from the party and
            // options, then DateEscompte from that delay. UpdateDelaiEscompte reads TiersLiv, so a
            // non-zero value should only be set once TiersLiv is present.
            set { SetProperty(ref _prcEscompte, value, OnPrcEscompteChanged, "PrcEscompte"); }
        }
        public virtual int? DelaiEscompte
        {
            get { return _delaiEscompte; }
            // Recomputes DateEscompte as DateDoc plus this many days, or null when this is null.
            set { SetProperty(ref _delaiEscompte, value, OnDelaiEscompteChanged, "DelaiEscompte"); }
        }
        public virtual decimal FraisPortDev
        {
            get { return _fraisPortDev; }
            set { SetProperty(ref _fraisPortDev, value, "FraisPortDev"); }
        }
        public virtual decimal FraisAdminDev
        {
            get { return _fraisAdminDev; }
            set { SetProperty(ref _fraisAdminDev, value, "FraisAdminDev"); }
        }
        public virtual bool? HorsPays
        {
            get { return _horsPays; }
            set { SetProperty(ref _horsPays, value, "HorsPays"); }
        }

        public virtual Tva TvaDoc
        {
            get { return _tvaDoc; }
            set { SetProperty(ref _tvaDoc, value, "TvaDoc"); }
        }
        public virtual Tva TvaFraisPort
        {
            get { return _tvaFraisPort; }
            set { SetProperty(ref _tvaFraisPort, value, "TvaFraisPort"); }
        }
        public virtual Tva TvaFraisAdmin
        {
            get { return _tvaFraisAdmin; }
            set { SetProperty(ref _tvaFraisAdmin, value, "TvaFraisAdmin"); }
        }
        public virtual IDictionary AttributsExt
        {
            get { return _attributsExt; }
            // Unlike the other setters, this one bypasses SetProperty and so raises no change
            // through it.
            protected set { _attributsExt = value; }
        }
        public virtual decimal AcompteDev
        {
            get { return _acompteDev; }
            set { SetProperty(ref _acompteDev, value, "AcompteDev"); }
        }
        public virtual DateTime? DateEscompte
        {
            get { return _dateEscompte; }
            // Setting the discount date re-derives DelaiEscompte from PrcEscompte, the party and
            // options, not from the date just assigned, so the two can end up out of step.
            set { SetProperty(ref _dateEscompte, value, OnDateEscompteChanged, "DateEscompte"); }
        }
        public virtual decimal? DifArrondiDev
        {
            get { return _difArrondiDev; }
            set { SetProperty(ref _difArrondiDev, value, "DifArrondiDev"); }
        }
        public virtual decimal? DifTvaDev
        {
            get { return _difTvaDev; }
            set { SetProperty(ref _difTvaDev, value, "DifTvaDev"); }
        }
        public virtual string TypeCde
        {
            get { return _typeCde; }
            set { SetProperty(ref _typeCde, value, "TypeCde"); }
        }
        public virtual string Layout
        {
            get { return _layout; }
            set { SetProperty(ref _layout, value, "Layout"); }
        }

        public virtual DocStatut Statut
        {
            get { return _statut; }
            set { SetProperty(ref _statut, value, "Statut"); }
        }
        public virtual FacNevModeEnum FacNevMode
        {
            get { return _facNevMode; }
            protected set { SetProperty(ref _facNevMode, value, "FacNevMode"); }
        }
        public virtual FacNevRythmeEnum FacNevRythme
        {
            get { return _facNevRythme; }
            protected set { SetProperty(ref _facNevRythme, value, "FacNevRythme"); }
        }
        public virtual bool FacNevSaufBO
        {
            get { return _facNevSaufBO; }
            protected set { SetProperty(ref _facNevSaufBO, value, "FacNevSaufBO"); }
        }
        public virtual bool VerifierFac
        {
            get { return _verifierFac; }
            protected set { SetProperty(ref _verifierFac, value, "VerifierFac"); }
        }
        public virtual bool Commissionne
        {
            get { return _commissionne; }
            protected set { SetProperty(ref _commissionne, value, "Commissionne"); }
        }

        public virtual string Range
        {
            get { return _range; }
            protected set { SetProperty(ref _range, value, "Range"); }
        }
        public virtual int? InvGroupId
        {
            get { return _invGroupId; }
            protected set { SetProperty(ref _invGroupId, value, "InvGroupId"); }
        }

        public virtual bool Cfid
        {
            get { return _cfid; }
            protected set { SetProperty(ref _cfid, value, "Cfid"); }
        }
        public virtual decimal NombrePointsCfid
        {
            get { return _nombrePointsCfid; }
            protected set { SetProperty(ref _nombrePointsCfid, value, "NombrePointsCfid"); }
        }
        public virtual int ModeAttribPointCfid
        {
            get { return _modeAttribPointCfid; }
            protected set { SetProperty(ref _modeAttribPointCfid, value, "ModeAttribPointCfid"); }
        }
        public virtual decimal CoutPointCFidEur
        {
            get { return _coutPointCFidEur; }
            protected set { SetProperty(ref _coutPointCFidEur, value, "CoutPointCFidEur"); }
        }
        public virtual decimal ValeurPointCFidEur
        {
            get { return _valeurPointCFidEur; }
            protected set { SetProperty(ref _valeurPointCFidEur, value, "ValeurPointCFidEur"); }
        }
        public virtual bool TcaAFacturer
        {
            get { return _tcaAFacturer; }
            protected set { SetProperty(ref _tcaAFacturer, value, "TcaAFacturer"); }
        }

        public virtual string CptPeriode
        {
            get { return _cptPeriode; }
            protected set { SetProperty(ref _cptPeriode, value, "CptPeriode"); }
        }
        public virtual DateTime? DateCptCen
        {
            get { return _dateCptCen; }
            protected set { SetProperty(ref _dateCptCen, value, "DateCptCen"); }
        }

        public virtual string Notes
        {
            get { return _notes; }
            set { SetProperty(ref _notes, value, "Notes"); }
        }

        /// <summary>
        /// Both constructors fill this with an empty List through InitCollections, and AddItem
        /// relies on it being non-null.
        /// </summary>
        public virtual IList<DocItem> Items
        {
            get { return _items; }
            protected set { SetProperty(ref _items, value, "Items"); }
        }

        /// <summary>
        /// The totals from here down are written by Calculate. The ones ending in Dev are rounded
        /// to NombreDecimalesDoc, and those ending in Eur are rounded to 4 places.
        /// </summary>
        public virtual decimal TotalBrutDev
        {
            get { return _totalBrutDev; }
            protected set { SetProperty(ref _totalBrutDev, value, "TotalBrutDev"); }
        }
        public virtual decimal MontantRemiseArticlesDev
        {
            get { return _montantRemiseArticlesDev; }
            protected set { SetProperty(ref _montantRemiseArticlesDev, value, "MontantRemiseArticlesDev"); }
        }
        public virtual decimal MontantRemiseGlobaleDev
        {
            get { return _montantRemiseGlobaleDev; }
            protected set { SetProperty(ref _montantRemiseGlobaleDev, value, "MontantRemiseGlobaleDev"); }
        }
        public virtual decimal MontantEscompteDev
        {
            get { return _montantEscompteDev; }
            protected set { SetProperty(ref _montantEscompteDev, value, "MontantEscompteDev"); }
        }
        public virtual decimal TotalTaxesDev
        {
            get { return _totalTaxesDev; }
            protected set { SetProperty(ref _totalTaxesDev, value, "TotalTaxesDev"); }
        }
        public virtual decimal TotalHtvaDev
        {
            get { return _totalHtvaDev; }
            protected set { SetProperty(ref _totalHtvaDev, value, "TotalHtvaDev"); }
        }
        public virtual decimal? TotalTvaDev
        {
            get { return _totalTvaDev; }
            protected set { SetProperty(ref _totalTvaDev, value, "TotalTvaDev"); }
        }
        public virtual decimal? TotalTtcDev
        {
            get { return _totalTtcDev; }
            protected set { SetProperty(ref _totalTtcDev, value, "TotalTtcDev"); }
        }
        /// <summary>
        /// Calculate does not assign TotalBoTtcDev, TotalOuvTtcDev, TotalBoTtcEur or
        /// TotalOuvTtcEur; they keep whatever value they were last given.
        /// </summary>
        public virtual decimal? TotalBoTtcDev
        {
            get { return _totalBoTtcDev; }
            protected set { SetProperty(ref _totalBoTtcDev, value, "TotalBoTtcDev"); }
        }
        public virtual decimal? TotalOuvTtcDev
        {
            get { return _totalOuvTtcDev; }
            protected set { SetProperty(ref _totalOuvTtcDev, value, "TotalOuvTtcDev"); }
        }

        public virtual decimal TotalAchatHtvaEur
        {
            get { return _totalAchatHtvaEur; }
            protected set { SetProperty(ref _totalAchatHtvaEur, value, "TotalAchatHtvaEur"); }
        }
        public virtual decimal TotalHTvaEur
        {
            get { return _totalHTvaEur; }
            protected set { SetProperty(ref _totalHTvaEur, value, "TotalHTvaEur"); }
        }
        public virtual decimal? TotalBoTtcEur
        {
            get { return _totalBoTtcEur; }
            protected set { SetProperty(ref _totalBoTtcEur, value, "TotalBoTtcEur"); }
        }
        public virtual decimal? TotalOuvTtcEur
        {
            get { return _totalOuvTtcEur; }
            protected set { SetProperty(ref _totalOuvTtcEur, value, "TotalOuvTtcEur"); }
        }
        public virtual decimal TotalMatHtvaEur
        {
            get { return _totalMatHtvaEur; }
            protected set { SetProperty(ref _totalMatHtvaEur, value, "TotalMatHtvaEur"); }
        }
        public virtual decimal? TotalTtcEur
        {
            get { return _totalTtcEur; }
            protected set { SetProperty(ref _totalTtcEur, value, "TotalTtcEur"); }
        }
        public virtual decimal? PoidsTotal
        {
            get { return _poidsTotal; }
            protected set { SetProperty(ref _poidsTotal, value, "PoidsTotal"); }
        }

        public Document(Journal journal, Options options, int idePos)
        {
            // The null checks come first because the rest of the constructor reads both journal
            // and options.
            Journal = journal ?? throw new ArgumentNullException("journal");
            _options = options ?? throw new ArgumentNullException("options");

            IdePos = idePos;

            // Assigning DateDoc runs OnDateDocChanged while DelaiPaiement and DelaiEscompte are
            // still null. DateEscompte therefore becomes null, and DateEcheance is computed from a
            // null term.
            DateDoc = DateTime.Today;
            // The due date is then forced to the document date itself, and its handler derives
            // DelaiPaiement back from that pair.
            DateEcheance = DateDoc;

            // Defaults to true; SetTiersLiv may later turn it off for client or ticket journals.
            Valorise = true;

            // The currency, its rate and all three decimal counts start from the reference values
            // in Options, and Calculate later rounds the Dev totals with NombreDecimalesDoc.
            Devise = options.DeviseReference;
            TauxDevise = options.TauxDeviseReference;

            NombreDecimalesQu = options.NombreDecimalesQu;
            NombreDecimalesPU = options.NombreDecimalesPU;
            NombreDecimalesDoc = options.NombreDecimalesDeviseReference;

            NombreExemplaires = journal.NombreExemplaires;

            // Only Client and Fournisseur journals get default freight and admin VAT here. Any
            // other usage, such as Ticket, leaves TvaFraisPort and TvaFraisAdmin null unless they
            // are set later.
            switch (journal.TypeJou.UsageJou)
            {
                case UsageJouEnum.Client:
                    TvaFraisAdmin = options.TvaFraisAdminVente;
                    TvaFraisPort = options.TvaFraisPortVente;
                    break;
                case UsageJouEnum.Fournisseur:
                    TvaFraisAdmin = options.TvaFraisAdminAchat;
                    TvaFraisPort = options.TvaFraisPortAchat;
                    break;
            }

            // Starts at -1 rather than 0.
            PublierSurCow = -1;

            Statut = DocStatut.Enregistre;

            // Runs last and replaces Items with a fresh empty list.
            InitCollections();
        }
        /// <summary>
        /// Sets up only the item list. Journal, options and every default set by the public
        /// constructor stay at their type defaults.
        /// </summary>
        protected Document()
        {
            InitCollections();
        }
        private void InitCollections()
        {
            _items = new List<DocItem>();
        }
        /// <summary>
        /// Copies delivery-party terms onto the document according to the journal's usage; any
        /// other usage changes nothing, not even TiersLiv. TiersLiv is assigned first in each
        /// branch because the PrcEscompte handler reads TiersLiv to derive the discount delay.
        /// </summary>
        public virtual void SetTiersLiv(Tiers tiers)
        {
            switch (Journal.TypeJou.UsageJou)
            {
                case UsageJouEnum.Client:
                case UsageJouEnum.Ticket:
                    TiersLiv = tiers;
                    // The billing party is the client's own TiersFac when it has one; otherwise
                    // the delivery party also bills.
                    TiersFac = tiers.Client.TiersFac ?? tiers;
                    // This assignment runs the payment-term handler, so DateEcheance is recomputed
                    // from DateDoc and the client's term.
                    DelaiPaiement = tiers.Client.DelaiPaiement;
                    PrcRemise = tiers.Client.PrcRemise;
                    // Setting PrcEscompte derives DelaiEscompte from the client or the option
                    // default. The next line then assigns DelaiEscompte directly from the client,
                    // and its handler recomputes DateEscompte.
                    PrcEscompte = tiers.Client.PrcEscompte;
                    DelaiEscompte = tiers.Client.DelaiEscompte;
                    FamRemTiers = tiers.Client.FamilleRemise;
                    TiersRep = tiers.Client.TiersRep;
                    Certifie = tiers.Client.DocsCertifies;
                    // Valorise is true for every journal type whose code is not "NEC". For "NEC"
                    // the client's ValoriserNev flag decides: a client with ValoriserNev false
                    // gets an unvalued document.
                    Valorise = Journal.TypeJou.Code != "NEC" || tiers.Client.ValoriserNev;
                    break;
                // Supplier documents bill the same party they deliver to, and copy only the
                // discount percentages. The PrcEscompte assignment still derives DelaiEscompte
                // from the supplier's delay or the supplier default in options.
                case UsageJouEnum.Fournisseur:
                    TiersLiv = tiers;
                    TiersFac = tiers;
                    PrcRemise = tiers.Fournisseur.PrcRemise;
                    PrcEscompte = tiers.Fournisseur.PrcEscompte;
                    break;
            }
        }
        /// <summary>
        /// The new item is built with a reference to this document and numbered one past the
        /// highest existing NumLig, not by count. Lines numbered 1, 2 and 5 give 6, so gaps left by
        /// removed lines are kept, and an empty list gives 1.
        /// </summary>
        public virtual DocItem AddItem()
        {
            DocItem item = new DocItem(this) { NumLig = 1 };
            if (Items.Count > 0)
                item.NumLig = Items.Max(m => m.NumLig) + 1;

            Items.Add(item);

            return item;
        }

        /// <summary>
        /// Produces the rounded document totals from the VAT breakdown, and the Eur totals from
        /// per-item sums and the currency rate. GetVentilTva is called here, so everything it
        /// needs, including TiersLiv, must already be in place.
        /// </summary>
        public virtual void Calculate(Tva tvaEscompte)
        {
            // A zero rate is replaced by 1 before anything else, so the divisions by taux at the
            // end never divide by zero.
            if (TauxDevise == 0.0m)
                TauxDevise = 1.0m;

            DocVentilTva ventil = GetVentilTva(tvaEscompte);

            decimal sumTotalAchatHtva = 0;
            decimal sumMatHtva = 0;
            decimal totalTaxesEur = 0;
            decimal totalPoids = 0;
            // The loop applies the same skip rules as GetVentilTva, so the per-item sums cover the
            // same lines as the breakdown. It skips subtotal lines and lines that have neither a
            // net document price nor a net purchase price.
            foreach (var item in Items)
            {
                if (item.TypeTot == DocItemTypeTot.SousTotal)
                    continue;
                if (item.PrixNetDev == null && item.PrixNetAchatEurHtva == null)
                    continue;

                sumTotalAchatHtva += item.PrixNetAchatEurHtva ?? 0;
                // Only lines whose Imputation is marked as merchandise add to TotalMatHtvaEur; a
                // line without an Imputation counts as not merchandise.
                if (item.Imputation?.IsMarchandise ?? false)
                    sumMatHtva += item.PrixNetEurHtva ?? 0;
                totalTaxesEur += item.TaxesEurHtva ?? 0;
                totalPoids += item.PoidsTot ?? 0;
            }

            // Each Dev total is copied from the breakdown and rounded to the document's decimal
            // count.
            TotalBrutDev = ventil.TotalBrut.StdRound(NombreDecimalesDoc);
            MontantRemiseArticlesDev = ventil.TotalRemiseArt.StdRound(NombreDecimalesDoc);
            MontantRemiseGlobaleDev = ventil.TotalRemiseGlo.StdRound(NombreDecimalesDoc);
            MontantEscompteDev = ventil.TotalEscompte.StdRound(NombreDecimalesDoc);
            TotalTaxesDev = ventil.TotalTaxes.StdRound(NombreDecimalesDoc);
            TotalHtvaDev = ventil.TotalNet.StdRound(NombreDecimalesDoc);
            
            TotalTvaDev = ventil.TotalTva.StdRound(NombreDecimalesDoc);
            TotalTtcDev = ventil.TotalTvac.StdRound(NombreDecimalesDoc);
            // The weight is summed as-is with no rounding; a line without a weight adds 0.
            PoidsTotal = totalPoids;

            decimal taux = TauxDevise;

            // The purchase total adds per-line Eur taxes on top of the summed net purchase prices
            // before rounding to 4 places.
            TotalAchatHtvaEur = (sumTotalAchatHtva + totalTaxesEur).StdRound(4);
            TotalMatHtvaEur = sumMatHtva.StdRound(4);
            // These conversions divide the already-rounded Dev totals, so they must come after the
            // assignments above. For example, TotalHtvaDev 110.00 at a rate of 1.1 gives
            // TotalHTvaEur 100.0000.
            TotalHTvaEur = (TotalHtvaDev / taux).StdRound(4);
            TotalTtcEur = (TotalTtcDev / taux).StdRound(4);
        }
        /// <summary>
        /// Builds a DocVentilTva from the document's TTC mode, decimal count, global discount and
        /// cash-discount percentages. It then feeds it each eligible line, the freight and admin
        /// fees, and a final base for the cash discount.
        /// </summary>
        public virtual DocVentilTva GetVentilTva(Tva tvaEscompte)
        {
            DocVentilTva ventil = new DocVentilTva(ModeTtc, NombreDecimalesDoc, PrcRemise, PrcEscompte);
            foreach (var item in Items)
            {
                if (item.TypeTot == DocItemTypeTot.SousTotal)
                    continue;
                if (item.PrixNetDev == null && item.PrixNetAchatEurHtva == null)
                    continue;

                // A line kept only because it has a purchase price has a null PrixNetDev, so it is
                // added with a net amount of 0. A missing gross price likewise becomes 0.
                ventil.Add(item.Tva, item.PrixBrutDev ?? 0, item.PrixNetDev ?? 0);
            }

            // A VAT code on the delivery party's client record takes precedence over the
            // document's freight and admin VAT. Only when that is null are TvaFraisPort and
            // TvaFraisAdmin used. This reads TiersLiv.Client whatever the journal usage.
            Tva tvaFraisPort = TiersLiv.Client.Tva ?? TvaFraisPort;
            Tva tvaFraisAdmin = TiersLiv.Client.Tva ?? TvaFraisAdmin;

            ventil.AddFrais(tvaFraisPort, FraisPortDev);
            ventil.AddFrais(tvaFraisAdmin, FraisAdminDev);

            ventil.Calculate();

            // Runs after ventil.Calculate because it passes ventil.TotalEscompte, read at that
            // point, as the amount to add under tvaEscompte.
            ventil.PostAddBaseTva(tvaEscompte, ventil.TotalEscompte);

            return ventil;
        }

        /// <summary>
        /// Both dates that hang off DateDoc are refreshed: the due date from DelaiPaiement and the
        /// discount date from DelaiEscompte.
        /// </summary>
        void OnDateDocChanged()
        {
            UpdateDateEcheance();
            UpdateDateEscompte();
        }
        void OnDelaiPaiementChanged()
        {
            UpdateDateEcheance();
        }
        void OnDateEcheanceChanged()
        {
            UpdateDelaiPaiement();
        }
        /// <summary>
        /// The delay is refreshed before the date because UpdateDateEscompte reads DelaiEscompte.
        /// </summary>
        void OnPrcEscompteChanged()
        {
            UpdateDelaiEscompte();
            UpdateDateEscompte();
        }
        void OnDelaiEscompteChanged()
        {
            UpdateDateEscompte();
        }
        void OnDateEscompteChanged()
        {
            UpdateDelaiEscompte();
        }

        void UpdateDateEcheance()
        {
            // The type name is fully qualified because, inside this class, DelaiPaiement resolves
            // to the string property, not to the type holding GetDateEcheance.
            SetProperty(ref _dateEcheance, SOLRELIO.GalreVik.Core.DelaiPaiement.GetDateEcheance(DateDoc, DelaiPaiement), "DateEcheance");
        }
        void UpdateDelaiPaiement()
        {
            // Derives the term from DateDoc and the current due date, and writes the backing field
            // with no handler, so DateEcheance is not recomputed in turn.
            SetProperty(ref _delaiPaiement, SOLRELIO.GalreVik.Core.DelaiPaiement.GetDelaiPaiement(DateDoc, DateEcheance), "DelaiPaiement");
        }
        void UpdateDateEscompte()
        {
            // The discount date is DateDoc plus DelaiEscompte days, so a delay of 8 gives
            // DateDoc.AddDays(8). With no delay the date is null.
            DateTime? value = DelaiEscompte.HasValue ? (DateTime?)DateDoc.AddDays(DelaiEscompte.Value) : null;
            SetProperty(ref _dateEscompte, value, "DateEscompte");
        }
        void UpdateDelaiEscompte()
        {
            // The delay stays null when PrcEscompte is 0, and also for journal usages other than
            // Client and Fournisseur, such as Ticket.
            int? delai = null;
            if (PrcEscompte != 0)
            {
                switch (Journal.TypeJou.UsageJou)
                {
                    case UsageJouEnum.Client:
                        // The delivery party's own delay wins; otherwise the client or supplier
                        // default from options applies. Both paths dereference TiersLiv and
                        // _options.
                        delai = TiersLiv.Client.DelaiEscompte ?? _options.DefaultCliDelaiEscompte;
                        break;
                    case UsageJouEnum.Fournisseur:
                        delai = TiersLiv.Fournisseur.DelaiEscompte ?? _options.DefaultFouDelaiEscompte;
                        break;
                }
            }
            // Written without a handler, so DateEscompte is not recomputed here. Callers that need
            // the date refreshed call UpdateDateEscompte themselves, as OnPrcEscompteChanged does.
            SetProperty(ref _delaiEscompte, delai, "DelaiEscompte");
        }
    }
}
