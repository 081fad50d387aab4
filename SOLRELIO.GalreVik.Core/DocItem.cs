/*
 * Models one line of a document: article references, quantities, prices and discounts in the
 * document's currency, the same amounts converted to the base currency, tax and imputation, and
 * links to parent, origin and order lines. Every property stores its value through SetProperty
 * from AuditableBitem. SetArticle copies an Article's data, choosing purchase or sales fields from
 * the owning document's journal type, and then calls Calculate. Calculate derives quantities,
 * balances, weight, gross and net amounts and converted prices from the inputs plus the document's
 * decimal counts and exchange rate. Within this class only SetArticle calls Calculate, so callers
 * that set inputs directly must call it afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SOLRELIO;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class DocItem : AuditableBitem
    {
        /// <summary>
        /// Leaves Document null; SetArticle and Calculate both dereference Document, so they throw
        /// until it has been assigned.
        /// </summary>
        protected DocItem() {}

        /// <summary>
        /// Lets code in the same assembly create a line bound to its document; the assignment goes
        /// through the Document setter and therefore through SetProperty.
        /// </summary>
        internal DocItem(Document document) {
			this.Document = document;
        }

        private Document _document;
		public virtual Document Document {
			get { return _document; }
			set { this.SetProperty(ref _document, value, "Document"); }
		}

        private int _numLig;
		public virtual int NumLig {
			get { return _numLig; }
			set { this.SetProperty(ref _numLig, value, "NumLig"); }
		}

        private DateTime? _dateMvt;
		public virtual DateTime? DateMvt {
			get { return _dateMvt; }
			set { this.SetProperty(ref _dateMvt, value, "DateMvt"); }
		}

        private DateTime? _dateMvtEff;
		public virtual DateTime? DateMvtEff {
			get { return _dateMvtEff; }
			set { this.SetProperty(ref _dateMvtEff, value, "DateMvtEff"); }
		}

        private DocItemStyle _style;
		public virtual DocItemStyle Style {
			get { return _style; }
			set { this.SetProperty(ref _style, value, "Style"); }
		}

        private DocItemTypeTot _typeTot;
		public virtual DocItemTypeTot TypeTot {
			get { return _typeTot; }
			set { this.SetProperty(ref _typeTot, value, "TypeTot"); }
		}

        private bool _estFraisTaxe;
		public virtual bool EstFraisTaxe {
			get { return _estFraisTaxe; }
			set { this.SetProperty(ref _estFraisTaxe, value, "EstFraisTaxe"); }
		}

        private string _poste;
		public virtual string Poste {
			get { return _poste; }
			set { this.SetProperty(ref _poste, value, "Poste"); }
		}

        private Guid? _idArtLot;
		public virtual Guid? IdArtLot {
			get { return _idArtLot; }
			set { this.SetProperty(ref _idArtLot, value, "IdArtLot"); }
		}

        private string _refArticle;
		public virtual string RefArticle {
			get { return _refArticle; }
			set { this.SetProperty(ref _refArticle, value, "RefArticle"); }
		}

        private string _codeVentil1;
		public virtual string CodeVentil1 {
			get { return _codeVentil1; }
			set { this.SetProperty(ref _codeVentil1, value, "CodeVentil1"); }
		}

        private string _codeVentil2;
		public virtual string CodeVentil2 {
			get { return _codeVentil2; }
			set { this.SetProperty(ref _codeVentil2, value, "CodeVentil2"); }
		}

        private string _codeVentil3;
		public virtual string CodeVentil3 {
			get { return _codeVentil3; }
			set { this.SetProperty(ref _codeVentil3, value, "CodeVentil3"); }
		}

        private string _numSerie;
		public virtual string NumSerie {
			get { return _numSerie; }
			set { this.SetProperty(ref _numSerie, value, "NumSerie"); }
		}

        private string _numLot;
		public virtual string NumLot {
			get { return _numLot; }
			set { this.SetProperty(ref _numLot, value, "NumLot"); }
		}

        private string _codeStock;
		public virtual string CodeStock {
			get { return _codeStock; }
			set { this.SetProperty(ref _codeStock, value, "CodeStock"); }
		}

        private string _casier;
		public virtual string Casier {
			get { return _casier; }
			set { this.SetProperty(ref _casier, value, "Casier"); }
		}

        private string _libelle;
		public virtual string Libelle {
			get { return _libelle; }
			set { this.SetProperty(ref _libelle, value, "Libelle"); }
		}

        private string _remarque;
		public virtual string Remarque {
			get { return _remarque; }
			set { this.SetProperty(ref _remarque, value, "Remarque"); }
		}

        private string _refArtFou;
		public virtual string RefArtFou {
			get { return _refArtFou; }
			set { this.SetProperty(ref _refArtFou, value, "RefArtFou"); }
		}

        private string _refArtFab;
		public virtual string RefArtFab {
			get { return _refArtFab; }
			set { this.SetProperty(ref _refArtFab, value, "RefArtFab"); }
		}

        private decimal? _uniteFac;
		public virtual decimal? UniteFac {
			get { return _uniteFac; }
			set { this.SetProperty(ref _uniteFac, value, "UniteFac"); }
		}

        private string _unite;
		public virtual string Unite {
			get { return _unite; }
			set { this.SetProperty(ref _unite, value, "Unite"); }
		}

        private decimal? _quParUnite;
		public virtual decimal? QuParUnite {
			get { return _quParUnite; }
			set { this.SetProperty(ref _quParUnite, value, "QuParUnite"); }
		}

        private ConditionPrix _conditPrix;
		public virtual ConditionPrix ConditPrix {
			get { return _conditPrix; }
			set { this.SetProperty(ref _conditPrix, value, "ConditPrix"); }
		}

        private string _formulePU;
		public virtual string FormulePU {
			get { return _formulePU; }
			set { this.SetProperty(ref _formulePU, value, "FormulePU"); }
		}

        private FamilleRemiseTiers _famRemTiers;
		public virtual FamilleRemiseTiers FamRemTiers {
			get { return _famRemTiers; }
			set { this.SetProperty(ref _famRemTiers, value, "FamRemTiers"); }
		}

        private decimal? _quChild;
		public virtual decimal? QuChild {
			get { return _quChild; }
			set { this.SetProperty(ref _quChild, value, "QuChild"); }
		}

        private bool? _childInverse;
		public virtual bool? ChildInverse {
			get { return _childInverse; }
			set { this.SetProperty(ref _childInverse, value, "ChildInverse"); }
		}

        private decimal? _prixUnitAchatEurHtva;
		public virtual decimal? PrixUnitAchatEurHtva {
			get { return _prixUnitAchatEurHtva; }
			set { this.SetProperty(ref _prixUnitAchatEurHtva, value, "PrixUnitAchatEurHtva"); }
		}

        private decimal? _prixTarifDev;
		public virtual decimal? PrixTarifDev {
			get { return _prixTarifDev; }
			set { this.SetProperty(ref _prixTarifDev, value, "PrixTarifDev"); }
		}

        private decimal? _prixTarifEurHtva;
		public virtual decimal? PrixTarifEurHtva {
			get { return _prixTarifEurHtva; }
			set { this.SetProperty(ref _prixTarifEurHtva, value, "PrixTarifEurHtva"); }
		}

        private decimal? _prixVenteMinDev;
		public virtual decimal? PrixVenteMinDev {
			get { return _prixVenteMinDev; }
			set { this.SetProperty(ref _prixVenteMinDev, value, "PrixVenteMinDev"); }
		}

        private decimal? _prixVenteMinEurHtva;
		public virtual decimal? PrixVenteMinEurHtva {
			get { return _prixVenteMinEurHtva; }
			set { this.SetProperty(ref _prixVenteMinEurHtva, value, "PrixVenteMinEurHtva"); }
		}

        private decimal? _bestPriceDev;
		public virtual decimal? BestPriceDev {
			get { return _bestPriceDev; }
			set { this.SetProperty(ref _bestPriceDev, value, "BestPriceDev"); }
		}

        private decimal? _bestPriceEurHtva;
		public virtual decimal? BestPriceEurHtva {
			get { return _bestPriceEurHtva; }
			set { this.SetProperty(ref _bestPriceEurHtva, value, "BestPriceEurHtva"); }
		}

        private decimal? _prixUnitDev;
		public virtual decimal? PrixUnitDev {
			get { return _prixUnitDev; }
			set { this.SetProperty(ref _prixUnitDev, value, "PrixUnitDev"); }
		}

        private decimal? _prixUnitEurHtva;
		public virtual decimal? PrixUnitEurHtva {
			get { return _prixUnitEurHtva; }
			set { this.SetProperty(ref _prixUnitEurHtva, value, "PrixUnitEurHtva"); }
		}

        private decimal? _poidsUnit;
		public virtual decimal? PoidsUnit {
			get { return _poidsUnit; }
			set { this.SetProperty(ref _poidsUnit, value, "PoidsUnit"); }
		}

        private decimal? _nombreUnitesInitiale;
		public virtual decimal? NombreUnitesInitiale {
			get { return _nombreUnitesInitiale; }
			set { this.SetProperty(ref _nombreUnitesInitiale, value, "NombreUnitesInitiale"); }
		}

        private decimal? _nombreUnites;
		public virtual decimal? NombreUnites {
			get { return _nombreUnites; }
			set { this.SetProperty(ref _nombreUnites, value, "NombreUnites"); }
		}

        private decimal? _quInitiale;
		public virtual decimal? QuInitiale {
			get { return _quInitiale; }
			set { this.SetProperty(ref _quInitiale, value, "QuInitiale"); }
		}

        private decimal? _qu;
		public virtual decimal? Qu {
			get { return _qu; }
			set { this.SetProperty(ref _qu, value, "Qu"); }
		}

        private decimal? _quSuite;
		public virtual decimal? QuSuite {
			get { return _quSuite; }
			set { this.SetProperty(ref _quSuite, value, "QuSuite"); }
		}

        private decimal? _quCOF;
		public virtual decimal? QuCOF {
			get { return _quCOF; }
			set { this.SetProperty(ref _quCOF, value, "QuCOF"); }
		}

        /// <summary>
        /// Unlike most quantities this balance is not nullable; Calculate always assigns it,
        /// treating a missing Qu or QuSuite as zero.
        /// </summary>
        private decimal _quSolde;
		public virtual decimal QuSolde {
			get { return _quSolde; }
			set { this.SetProperty(ref _quSolde, value, "QuSolde"); }
		}

        private decimal _quSolde2;
		public virtual decimal QuSolde2 {
			get { return _quSolde2; }
			set { this.SetProperty(ref _quSolde2, value, "QuSolde2"); }
		}

        private decimal? _remiseUnitDev;
		public virtual decimal? RemiseUnitDev {
			get { return _remiseUnitDev; }
			set { this.SetProperty(ref _remiseUnitDev, value, "RemiseUnitDev"); }
		}

        private decimal? _prcRemise;
		public virtual decimal? PrcRemise {
			get { return _prcRemise; }
			set { this.SetProperty(ref _prcRemise, value, "PrcRemise"); }
		}

        private decimal? _prcRemise2;
		public virtual decimal? PrcRemise2 {
			get { return _prcRemise2; }
			set { this.SetProperty(ref _prcRemise2, value, "PrcRemise2"); }
		}

        private Tva _tva;
		public virtual Tva Tva {
			get { return _tva; }
			set { this.SetProperty(ref _tva, value, "Tva"); }
		}

        private Imputation _imputation;
		public virtual Imputation Imputation {
			get { return _imputation; }
			set { this.SetProperty(ref _imputation, value, "Imputation"); }
		}

        private string _codePaysOrg;
		public virtual string CodePaysOrg {
			get { return _codePaysOrg; }
			set { this.SetProperty(ref _codePaysOrg, value, "CodePaysOrg"); }
		}

        private string _intraCodeMarch;
		public virtual string IntraCodeMarch {
			get { return _intraCodeMarch; }
			set { this.SetProperty(ref _intraCodeMarch, value, "IntraCodeMarch"); }
		}

        private decimal? _prixNetAchatEurHtva;
		public virtual decimal? PrixNetAchatEurHtva {
			get { return _prixNetAchatEurHtva; }
			set { this.SetProperty(ref _prixNetAchatEurHtva, value, "PrixNetAchatEurHtva"); }
		}

        private decimal? _prixBrutDev;
		public virtual decimal? PrixBrutDev {
			get { return _prixBrutDev; }
			set { this.SetProperty(ref _prixBrutDev, value, "PrixBrutDev"); }
		}

        private decimal? _prixNetDev;
		public virtual decimal? PrixNetDev {
			get { return _prixNetDev; }
			set { this.SetProperty(ref _prixNetDev, value, "PrixNetDev"); }
		}

        private decimal? _prixNetEurHtva;
		public virtual decimal? PrixNetEurHtva {
			get { return _prixNetEurHtva; }
			set { this.SetProperty(ref _prixNetEurHtva, value, "PrixNetEurHtva"); }
		}

        private decimal? _taxesDev;
		public virtual decimal? TaxesDev {
			get { return _taxesDev; }
			set { this.SetProperty(ref _taxesDev, value, "TaxesDev"); }
		}

        private decimal? _taxesEurHtva;
		public virtual decimal? TaxesEurHtva {
			get { return _taxesEurHtva; }
			set { this.SetProperty(ref _taxesEurHtva, value, "TaxesEurHtva"); }
		}

        private decimal? _poidsTot;
		public virtual decimal? PoidsTot {
			get { return _poidsTot; }
			set { this.SetProperty(ref _poidsTot, value, "PoidsTot"); }
		}

        private int? _nombrePointsCfid;
		public virtual int? NombrePointsCfid {
			get { return _nombrePointsCfid; }
			set { this.SetProperty(ref _nombrePointsCfid, value, "NombrePointsCfid"); }
		}

        /// <summary>
        /// The initializer gives every instance its own new Guid, whichever constructor runs;
        /// assigning IdRacine replaces it.
        /// </summary>
        private Guid _idRacine = Guid.NewGuid();
        public virtual Guid IdRacine {
			get { return _idRacine; }
			set { this.SetProperty(ref _idRacine, value, "IdRacine"); }
		}

        private Guid? _idMiroir;
		public virtual Guid? IdMiroir {
			get { return _idMiroir; }
			set { this.SetProperty(ref _idMiroir, value, "IdMiroir"); }
		}

        private DocItem _docItemParent;
		public virtual DocItem DocItemParent {
			get { return _docItemParent; }
			set { this.SetProperty(ref _docItemParent, value, "DocItemParent"); }
		}

        private DocItem _docItemOrg;
		public virtual DocItem DocItemOrg {
			get { return _docItemOrg; }
			set { this.SetProperty(ref _docItemOrg, value, "DocItemOrg"); }
		}

        private DocItem _docItemCde;
		public virtual DocItem DocItemCde {
			get { return _docItemCde; }
			set { this.SetProperty(ref _docItemCde, value, "DocItemCde"); }
		}

        private DateTime? _dateLivPrev;
		public virtual DateTime? DateLivPrev {
			get { return _dateLivPrev; }
			set { this.SetProperty(ref _dateLivPrev, value, "DateLivPrev"); }
		}

        private string _refLivFou;
		public virtual string RefLivFou {
			get { return _refLivFou; }
			set { this.SetProperty(ref _refLivFou, value, "RefLivFou"); }
		}

        private bool _etiquettes;
		public virtual bool Etiquettes {
			get { return _etiquettes; }
			set { this.SetProperty(ref _etiquettes, value, "Etiquettes"); }
		}

        private DateTime? _dateEtiqu;
		public virtual DateTime? DateEtiqu {
			get { return _dateEtiqu; }
			set { this.SetProperty(ref _dateEtiqu, value, "DateEtiqu"); }
		}

        private string _numColis;
		public virtual string NumColis {
			get { return _numColis; }
			set { this.SetProperty(ref _numColis, value, "NumColis"); }
		}

        /// <summary>
        /// Each instance starts with its own empty Hashtable. The setter is protected and assigns
        /// the field directly, bypassing SetProperty, and adding or removing entries changes the
        /// dictionary without calling any setter.
        /// </summary>
        private IDictionary _attributsExt = new Hashtable();
		public virtual IDictionary AttributsExt {
			get { return _attributsExt; }
			protected set { _attributsExt = value; }
		}

        /// <summary>
        /// With no quantity (Qu null or zero) the net unit price is PrixUnitDev reduced by both
        /// percentages in turn, e.g. 100 with 10% and 5% gives 100 × 0.90 × 0.95 = 85.5; otherwise
        /// it is PrixNetDev divided by Qu, e.g. 342 / 4 = 85.5. The first branch uses only the two
        /// percentages, not RemiseUnitDev, and a null PrixUnitDev or PrixNetDev yields null through
        /// lifted arithmetic.
        /// </summary>
        public virtual decimal? PrixUnitNetDev {
			get { return ((Qu ?? 0) == 0? (((PrixUnitDev) * (1 - (PrcRemise ?? 0) / 100.0M)) * (1 - (PrcRemise2 ?? 0) / 100.0M)): ((PrixNetDev) / (Qu))); }
        }

        /// <summary>
        /// Overwrites the line's article references, label, unit, unit count, quantity per unit,
        /// tax, imputation, prices, purchase cost and weight from the article, then recomputes. A
        /// null article fails on the first line; a null Document, Journal or TypeJou fails only
        /// after the earlier fields have been copied, leaving them in place.
        /// </summary>
        public virtual void SetArticle(Article article) {
			RefArticle = article.Reference;
			RefArtFou = article.RefArtFou;
			RefArtFab = article.RefArtFab;
			IntraCodeMarch = article.IntraCodeMarch;
			Libelle = article.LibelleFR;
			Unite = article.Unite;
			NombreUnites = article.QuDef;
			// Supplier journals take the article's purchase quantity per unit, purchase tax and
			// purchase imputation; every other usage takes the sales ones.
			if (this.Document.Journal.TypeJou.UsageJou == UsageJouEnum.Fournisseur) {
				QuParUnite = article.QuParUniteAchat;
				this.Tva = article.TvaAchat;
				this.Imputation = article.ImputAchat;
			} else {
				QuParUnite = article.QuParUniteVente;
				this.Tva = article.TvaVente;
				this.Imputation = article.ImputVente;
			}
			// The tariff and minimum prices come from the tax-inclusive article prices when the
			// document is in ModeTtc, otherwise from the plain ones, in both journal usages.
			PrixTarifDev = this.Document.ModeTtc ? article.PrixVente1Ttc : article.PrixVente1;
			PrixVenteMinDev = this.Document.ModeTtc ? article.PrixVenteMinTtc : article.PrixVenteMin;
			PrixUnitAchatEurHtva = article.PrixAchatDev;
			// The unit price is reset to the tariff price, so this must come after PrixTarifDev is
			// set; discount fields such as PrcRemise are left unchanged and still apply in
			// Calculate.
			PrixUnitDev = PrixTarifDev;
			PoidsUnit = article.PoidsUnit;
			// Recalculation runs last so that Qu, amounts and converted prices reflect all the
			// fields copied above.
			Calculate();
        }

        /// <summary>
        /// Recomputes derived fields in dependency order: Qu first, since the balances, weight,
        /// gross amount and purchase net price all multiply by it; then the net amount from the
        /// gross; then base-currency values by dividing by the document's exchange rate. It reads
        /// NombreUnites, QuParUnite, QuSuite, PoidsUnit, the unit and tariff prices and the
        /// discounts, and overwrites each derived field on every call.
        /// </summary>
        public virtual void Calculate() {
			// Quantity decimals round Qu; document decimals round the gross and net amounts and
			// are the fallback for converted prices.
			int nbDecQu = this.Document.NombreDecimalesQu;
			int nbDecDoc = this.Document.NombreDecimalesDoc;

			// Qu is the unit count times the quantity per unit, e.g. 3 units of 12 gives 36,
			// rounded to the quantity decimals; if either factor is null the product is null.
			Qu = DecimalEx.StdRound(NombreUnites * QuParUnite, nbDecQu);
			// Remaining quantity after follow-up quantities, with nulls as zero: Qu 10 with
			// QuSuite 4 leaves 6.
			QuSolde = (Qu ?? 0) - (QuSuite ?? 0);
			// QuSolde2 is non-zero only when QuSuite runs opposite to Qu: Qu 10 with QuSuite -3
			// gives 13, Qu 10 with QuSuite 4 gives 0, Qu -5 with QuSuite 2 gives -7, and a zero or
			// null Qu always gives 0.
			switch (Math.Sign(Qu ?? 0)) {
				case 1:
					QuSolde2 = (QuSuite ?? 0) >= 0 ? 0 : (Qu ?? 0) - (QuSuite ?? 0);
					break;
				case -1:
					QuSolde2 = (QuSuite ?? 0) <= 0 ? 0 : (Qu ?? 0) - (QuSuite ?? 0);
					break;
				default:
					QuSolde2 = 0;
					break;
			}

			// The total weight is rounded to a fixed three decimals, not to the document's
			// settings.
			PoidsTot = DecimalEx.StdRound(PoidsUnit * Qu, 3);
			// The gross amount is rounded with the document decimals; the unit price keeps its own.
			PrixBrutDev = DecimalEx.StdRound(PrixUnitDev * Qu, nbDecDoc);

			// A null unit discount or null Qu makes the total discount zero; 2.50 off per unit on
			// Qu 4 subtracts 10.
			decimal remiseTot = (RemiseUnitDev * Qu) ?? 0;
			PrixNetDev = DecimalEx.StdRound(PrixBrutDev - remiseTot, nbDecDoc);
			// When either percentage has a value, the net amount is recomputed from the gross
			// amount and replaces the unit-discount result, so RemiseUnitDev then has no effect;
			// gross 200 with 10% and 5% gives 200 × 0.90 × 0.95 = 171, and a null percentage
			// counts as 0%.
			if (PrcRemise.HasValue || PrcRemise2.HasValue) {
				PrixNetDev = DecimalEx.StdRound(PrixBrutDev * (1 - (PrcRemise ?? 0) / 100) * (1 - (PrcRemise2 ?? 0) / 100), nbDecDoc);
			}

			// The document's exchange rate is passed through NullOrZeroAsOne before it serves as
			// the divisor for every conversion below.
			decimal taux = SOLRELIO.DecimalEx.NullOrZeroAsOne(this.Document.TauxDevise);
			// Converted amounts use the currency's decimal count; a document without Devise falls
			// back to the document decimals.
			int nbDecDev = this.Document.Devise?.NbrDecimales ?? nbDecDoc;
			// Base-currency values are document-currency values divided by the rate, e.g. 110 at
			// rate 1.1 gives 100.
			PrixTarifEurHtva = DecimalEx.StdRound(PrixTarifDev / taux, nbDecDev);
			PrixVenteMinEurHtva = DecimalEx.StdRound(PrixVenteMinDev / taux, nbDecDev);
			PrixUnitEurHtva = DecimalEx.StdRound(PrixUnitDev / taux, nbDecDev);
			// The purchase net price is the unit purchase cost, already in base currency, times Qu.
			PrixNetAchatEurHtva = DecimalEx.StdRound(PrixUnitAchatEurHtva * Qu, nbDecDev);
			// The converted net amount starts from the already rounded PrixNetDev, so it is
			// rounded twice: first to document decimals, then to currency decimals.
			PrixNetEurHtva = DecimalEx.StdRound(PrixNetDev / taux, nbDecDev);
        }
    }
}
