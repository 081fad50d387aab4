using System;
using SOLRELIO.GalreVik.Core.Validation;
using System.Collections.Generic;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Classe décrivant une table de remise.
    /// </summary>
    [Serializable]
    public class TableRemiseFournisseur :TableRemise
    {
		/// <summary>
		/// Created empty in the constructor so Items is never null on a new table.
		/// </summary>
		private IList<RemiseItemFournisseur> _items; 

        public TableRemiseFournisseur()
        {
            this._items = new List<RemiseItemFournisseur>();
        }

        /// <summary>
        /// Obtient la liste des RemiseItem pour une table de remise par fournisseur.
        /// </summary>
		public virtual IList<RemiseItemFournisseur> Items
		{
			get { return _items; }
			// The setter is protected, so outside code edits the list in place rather than
			// swapping it.
			protected set { SetProperty(ref _items, value, "Items"); }
		}
    }

    /// <summary>
    /// Classe décrivant une remise par fournisseur.
    /// </summary>
    [Serializable]
    public class RemiseItemFournisseur : RemiseItem
    {
		/// <summary>
		/// Back reference to the owning table; its setter is protected, so outside code cannot
		/// reassign it.
		/// </summary>
		private TableRemiseFournisseur _remise;
		private FamilleRemiseFournisseur _famRemFournisseur;

		/// <summary>
		/// Obtient la table de remise à appliquer au système.
		/// </summary>
		public virtual TableRemiseFournisseur Remise
		{
			get { return _remise; }
			protected set { SetProperty(ref _remise, value, "Remise"); }
		}

		/// <summary>
		/// Obtient ou définit la famille de remise à laquelle appartient ce stock.
		/// </summary>
		public virtual FamilleRemiseFournisseur FamRemFournisseur
		{
			get { return _famRemFournisseur; }
			set { SetProperty(ref _famRemFournisseur, value, "FamRemFournisseur"); }
		}
    }
}
