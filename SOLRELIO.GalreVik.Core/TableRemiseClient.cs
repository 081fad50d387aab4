using System;
using SOLRELIO.GalreVik.Core.Validation;
using System.Collections.Generic;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Classe décrivant une table de remise.
    /// </summary>
    [Serializable]
    public class TableRemiseClient : TableRemise
    {
		/// <summary>
		/// Created empty in the constructor so Items is never null on a new table.
		/// </summary>
		IList<RemiseItemClient> _items;

        public TableRemiseClient()
        {
            this._items = new List<RemiseItemClient>();
        }

        /// <summary>
        /// Obtient la liste des RemiseItem pour une table de remise par client.
        /// </summary>
		public virtual IList<RemiseItemClient> Items
		{
			get { return _items; }
			// The setter is protected, so outside code adds and removes items on the existing
			// list.
			protected set { SetProperty(ref _items, value, "Items"); }
		}
    }
}
