/*
 * Holds a journal record's code, type, document-related counters, labels and flags as an audited
 * entity. Each property keeps a private backing field and routes its writes through the inherited
 * SetProperty. Creation and modification stamps come from AuditableBitem.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class Journal : AuditableBitem
    {
        #region Properties

        private string _code;
        public virtual string Code
        {
            get { return _code; }
            // Each setter passes its own property name to SetProperty as a string literal.
            // Renaming a property means updating that literal as well, or the two fall out of
            // step.
            set { SetProperty(ref _code, value, "Code"); }
        }

        private JouType _typeJou;
        public virtual JouType TypeJou
        {
            get { return _typeJou; }
            set { SetProperty(ref _typeJou, value, "TypeJou"); }
        }

        private NewNumDocMode _numDocMode;
        public virtual NewNumDocMode NumDocMode
        {
            get { return _numDocMode; }
            set { SetProperty(ref _numDocMode, value, "NumDocMode"); }
        }

        private int _numProchainDocument;
        /// <summary>
        /// A plain int with no bounds check here. Nothing in this class changes it apart from the
        /// setter.
        /// </summary>
        public virtual int NumProchainDocument
        {
            get { return _numProchainDocument; }
            set { SetProperty(ref _numProchainDocument, value, "NumProchainDocument"); }
        }

        private bool _modeTtc;
        public virtual bool ModeTtc
        {
            get { return _modeTtc; }
            set { SetProperty(ref _modeTtc, value, "ModeTtc"); }
        }

        private int _nombreExemplaires;
        public virtual int NombreExemplaires
        {
            get { return _nombreExemplaires; }
            set { SetProperty(ref _nombreExemplaires, value, "NombreExemplaires"); }
        }

        private string _libelleJou;
        public virtual string LibelleJou
        {
            get { return _libelleJou; }
            set { SetProperty(ref _libelleJou, value, "LibelleJou"); }
        }

        private string _libelleDoc;
        public virtual string LibelleDoc
        {
            get { return _libelleDoc; }
            set { SetProperty(ref _libelleDoc, value, "LibelleDoc"); }
        }

        private bool _disabled;
        public virtual bool Disabled
        {
            get { return _disabled; }
            set { SetProperty(ref _disabled, value, "Disabled"); }
        }

        #endregion
    }
}
