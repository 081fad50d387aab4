/*
 * Describes a user group with a label in each of four languages and a System flag, on top of the
 * inherited soft-delete base. Each setter routes through the inherited SetProperty with its field
 * and property name; no value is checked or defaulted here.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
    [Serializable]
    public class GroupeUtilisateur : SoftDeletableBase
    {
        #region Variables
        private string _libelleFR;
        private string _libelleUK;
        private string _libelleNL;
        private string _libelleDE;
        /// <summary>
        /// Stored as given; this class attaches no rule to a group being marked System.
        /// </summary>
        private bool _system;
        #endregion

        #region Propriétés
        public virtual string LibelleFR
        {
            get => _libelleFR;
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

        public virtual bool System
        {
            get => _system;
            // Inside this class, nameof(System) yields the string "System", matching the property
            // name passed in every other setter.
            set => SetProperty(ref _system, value, nameof(System));
        }

        #endregion
    }
}
