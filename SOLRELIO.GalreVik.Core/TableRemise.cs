/*
 * Abstract audited base holding labels and messages in four suffixed variants (FR, UK, NL, DE), a
 * SpecDed value and an optional DateDeb–DateFin window. Each property has a private field whose
 * writes go through the inherited SetProperty with the property's own name. Creation and
 * modification stamps come from AuditableBitem.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public abstract class TableRemise : AuditableBitem
    {
        #region Properties

        private string _libelleFR;
        /// <summary>
        /// Each suffixed label and message is a separate field. No variant falls back to another
        /// when it is null or empty.
        /// </summary>
        public virtual string LibelleFR
        {
            get { return _libelleFR; }
            set { SetProperty(ref _libelleFR, value, "LibelleFR"); }
        }

        private string _libelleUK;
        public virtual string LibelleUK
        {
            get { return _libelleUK; }
            set { SetProperty(ref _libelleUK, value, "LibelleUK"); }
        }

        private string _libelleNL;
        public virtual string LibelleNL
        {
            get { return _libelleNL; }
            set { SetProperty(ref _libelleNL, value, "LibelleNL"); }
        }

        private string _libelleDE;
        public virtual string LibelleDE
        {
            get { return _libelleDE; }
            set { SetProperty(ref _libelleDE, value, "LibelleDE"); }
        }

        private SpecDedEnum _specDed;
        /// <summary>
        /// Holds the enum's default value until it is set.
        /// </summary>
        public virtual SpecDedEnum SpecDed
        {
            get { return _specDed; }
            set { SetProperty(ref _specDed, value, "SpecDed"); }
        }

        private DateTime? _dateDeb;
        /// <summary>
        /// Both bounds are nullable, so either end may be open, and no order between them is
        /// checked here.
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

        private string _messageFR;
        public virtual string MessageFR
        {
            get { return _messageFR; }
            set { SetProperty(ref _messageFR, value, "MessageFR"); }
        }

        private string _messageUK;
        public virtual string MessageUK
        {
            get { return _messageUK; }
            set { SetProperty(ref _messageUK, value, "MessageUK"); }
        }

        private string _messageNL;
        public virtual string MessageNL
        {
            get { return _messageNL; }
            set { SetProperty(ref _messageNL, value, "MessageNL"); }
        }

        private string _messageDE;
        public virtual string MessageDE
        {
            get { return _messageDE; }
            set { SetProperty(ref _messageDE, value, "MessageDE"); }
        }

        #endregion
    }
}
