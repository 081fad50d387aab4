/*
 * Abstract audited base for a numbered line (NumLig) that links a tiers side to an article side.
 * Each side is given as a family and/or a specific item. The line also carries optional
 * quantities, a FormulePU string with its FormulesTtc flag, a PrcRemise value and a
 * DateDeb–DateFin window. Every setter goes through SetProperty with its own property name, and
 * the class enforces no rule between its values.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public abstract class RemiseItem : AuditableBitem
    {
        #region Properties

        private int _numLig;
        public virtual int NumLig
        {
            get { return _numLig; }
            set { SetProperty(ref _numLig, value, "NumLig"); }
        }

        private FamilleRemiseTiers _famRemTiers;
        /// <summary>
        /// FamRemTiers and Tiers are independent: setting one leaves the other as it was, and
        /// either or both may be null. The same holds for FamRemArticle and Article.
        /// </summary>
        public virtual FamilleRemiseTiers FamRemTiers
        {
            get { return _famRemTiers; }
            set { SetProperty(ref _famRemTiers, value, "FamRemTiers"); }
        }

        private Tiers _tiers;
        public virtual Tiers Tiers
        {
            get { return _tiers; }
            set { SetProperty(ref _tiers, value, "Tiers"); }
        }

        private FamilleRemiseArticle _famRemArticle;
        public virtual FamilleRemiseArticle FamRemArticle
        {
            get { return _famRemArticle; }
            set { SetProperty(ref _famRemArticle, value, "FamRemArticle"); }
        }

        private Article _article;
        public virtual Article Article
        {
            get { return _article; }
            set { SetProperty(ref _article, value, "Article"); }
        }

        private decimal? _quParUnite;
        /// <summary>
        /// QuParUnite, QuMin and PrcRemise are nullable decimals, so an unset value stays distinct
        /// from zero.
        /// </summary>
        public virtual decimal? QuParUnite
        {
            get { return _quParUnite; }
            set { SetProperty(ref _quParUnite, value, "QuParUnite"); }
        }

        private decimal? _quMin;
        public virtual decimal? QuMin
        {
            get { return _quMin; }
            set { SetProperty(ref _quMin, value, "QuMin"); }
        }

        private string _formulePU;
        public virtual string FormulePU
        {
            get { return _formulePU; }
            set { SetProperty(ref _formulePU, value, "FormulePU"); }
        }

        private bool _formulesTtc;
        public virtual bool FormulesTtc
        {
            get { return _formulesTtc; }
            set { SetProperty(ref _formulesTtc, value, "FormulesTtc"); }
        }

        private decimal? _prcRemise;
        public virtual decimal? PrcRemise
        {
            get { return _prcRemise; }
            set { SetProperty(ref _prcRemise, value, "PrcRemise"); }
        }

        private DateTime? _dateDeb;
        /// <summary>
        /// Both bounds are nullable, so either end may be left open, and no order between DateDeb
        /// and DateFin is checked here.
        /// </summary>
        public virtual DateTime? DateDeb
        {
            get { return _dateDeb; }
            set { SetProperty(ref _dateDeb, value, "DateDeb"); }
        }

        private DateTime? _dateFin;
        public virtual DateTime? DateFin
        {
            get { return _dateFin; }
            set { SetProperty(ref _dateFin, value, "DateFin"); }
        }

        #endregion

    }
}
