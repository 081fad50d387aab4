/*
 * Abstract Bitem exposing only getters: a code, labels, the Taux value, a DateDebut–DateFin window
 * and four CodeTva values. It derives from Bitem rather than AuditableBitem, so it carries no
 * audit stamps.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public abstract class Tva : Bitem
    {
        #region Properties

        private string _code;
        public virtual string Code
        {
            get { return _code; }
        }

        private string _libelle;
        public virtual string Libelle
        {
            get { return _libelle; }
        }

        /// <summary>
        /// Nothing in this class assigns the fields after their initializers. Taux starts at 1, and
        /// the string fields start at null.
        /// </summary>
        private decimal _taux = 1;
        public virtual decimal Taux
        {
            get { return _taux; }
        }

        private string _portee;
        public virtual string Portee
        {
            get { return _portee; }
        }

        private string _comportement;
        public virtual string Comportement
        {
            get { return _comportement; }
        }

        /// <summary>
        /// DateDebut starts at DateTime.MinValue and DateFin at DateTime.MaxValue, so by default
        /// the window spans every representable date.
        /// </summary>
        private DateTime _dateDebut = DateTime.MinValue;
        public virtual DateTime DateDebut
        {
            get { return _dateDebut; }
        }

        private DateTime _dateFin = DateTime.MaxValue;
        public virtual DateTime DateFin
        {
            get { return _dateFin; }
        }

        private string _codeTvaCubic;
        public virtual string CodeTvaCubic
        {
            get { return _codeTvaCubic; }
        }

        private string _codeTvaWb;
        public virtual string CodeTvaWb
        {
            get { return _codeTvaWb; }
        }

        private string _codeTvaBob;
        public virtual string CodeTvaBob
        {
            get { return _codeTvaBob; }
        }

        private string _codeTvaShl;
        public virtual string CodeTvaShl
        {
            get { return _codeTvaShl; }
        }

        #endregion
    }
}
