/*
 * Holds the shared data of a tiers category as a base for concrete category types, adding labels
 * and descriptions in four languages plus a disabled flag to what SoftDeletableBase provides.
 * Every setter goes through the inherited SetProperty, passing its own field by reference and its
 * property name, so any per-change behaviour lives there. No field is validated or defaulted here,
 * so all strings start null and Disabled starts false.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Runtime serialization copies the private fields, so renaming or removing them changes the
    /// serialized shape.
    /// </summary>
    [Serializable]
    public abstract class CategorieTiers : SoftDeletableBase
    {
        #region Variables
        /// <summary>
        /// Each language suffix (FR, UK, NL, DE) has its own independent field, and nothing here
        /// falls back from one language to another when a value is null.
        /// </summary>
        private string _libelleFR;
        private string _libelleUK;
        private string _libelleNL;
        private string _libelleDE;
        private string _descriptionFR;
        private string _descriptionUK;
        private string _descriptionNL;
        private string _descriptionDE;
        /// <summary>
        /// Nothing in this class ties this flag to the soft-delete state inherited from the base.
        /// </summary>
        private bool _disabled;
        #endregion

        #region Propriétés
        public virtual string LibelleFR
        {
            get => _libelleFR;
            // The name passed must match the property; a copied setter left with another
            // property's nameof would hand SetProperty the wrong name.
            set => SetProperty(ref _libelleFR, value, nameof(LibelleFR));
        }

        public virtual string LibelleUK
        {
            get => _libelleUK;
            set => SetProperty(ref _libelleUK, value, nameof(LibelleUK));
        }

        public virtual string LibelleNL
        {
            get => _libelleNL;
            set => SetProperty(ref _libelleNL, value, nameof(LibelleNL));
        }

        public virtual string LibelleDE
        {
            get => _libelleDE;
            set => SetProperty(ref _libelleDE, value, nameof(LibelleDE));
        }

        public virtual string DescriptionFR
        {
            get => _descriptionFR;
            set => SetProperty(ref _descriptionFR, value, nameof(DescriptionFR));
        }

        public virtual string DescriptionUK
        {
            get => _descriptionUK;
            set => SetProperty(ref _descriptionUK, value, nameof(DescriptionUK));
        }

        public virtual string DescriptionNL
        {
            get => _descriptionNL;
            set => SetProperty(ref _descriptionNL, value, nameof(DescriptionNL));
        }

        public virtual string DescriptionDE
        {
            get => _descriptionDE;
            set => SetProperty(ref _descriptionDE, value, nameof(DescriptionDE));
        }

        public virtual bool Disabled
        {
            get => _disabled;
            set => SetProperty(ref _disabled, value, nameof(Disabled));
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Only derived types can reach this parameterless constructor, and it assigns nothing.
        /// </summary>
        protected CategorieTiers()
        {
        }
        #endregion
    }
}
