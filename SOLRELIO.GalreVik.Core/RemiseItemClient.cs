using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Classe décrivant une remise de prix par client.
    /// </summary>
    [Serializable]
	public class RemiseItemClient : RemiseItem
    {
		/// <summary>
		/// Back reference to the owning client table; its setter is protected, so outside code
		/// cannot reassign it.
		/// </summary>
		private TableRemiseClient _remise;
		/// <summary>
		/// Client discount family that this line applies to.
		/// </summary>
		private FamilleRemiseClient _famRemClient;

		/// <summary>
		/// Obtient la table de remise à appliquer.
		/// </summary>
		public virtual TableRemiseClient Remise
		{
			get { return _remise; }
			protected set { SetProperty(ref _remise, value, "Remise"); }
		}

		/// <summary>
		/// Obtient ou définit la famille de remise à laquelle appartient ce tiers.
		/// </summary>
		public virtual FamilleRemiseClient FamRemClient
		{
			get { return _famRemClient; }
			set { SetProperty(ref _famRemClient, value, "FamRemClient"); }
		}
    }
}
