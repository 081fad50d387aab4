using System;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
    /// <summary>
    /// Classe décrivant un famille de remise d'un client.
    /// </summary>
    [Serializable]
    public abstract class FamilleRemiseTiers : SoftDeletableBase
    {
		/// <summary>
		/// Shared base of the client, supplier and all-clients discount families; it is abstract,
		/// so only those subclasses are created.
		/// </summary>
		private String _libelleFR;
		private String _libelleUK;
		private String _libelleNL;
		private String _libelleDE;
		/// <summary>
		/// The descriptions have no length limit, unlike the labels of Civilite or DelaiPaiement.
		/// </summary>
		private String _descriptionFR;
		private String _descriptionUK;
		private String _descriptionNL;
        private String _descriptionDE;
        /// <summary>
        /// Disabled is a flag of its own, separate from the soft delete inherited from
        /// SoftDeletableBase.
        /// </summary>
        private bool _disabled;

        /// <summary>
        /// Obtient ou définit l'intitulé de la famille de remise par client.
        /// </summary>
		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, "LibelleFR"); }
		}

        /// <summary>
        /// Obtient ou définit l'intitulé de la famille de remise par client.
        /// </summary>
		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, "LibelleUK"); }
		}

        /// <summary>
        /// Obtient ou définit l'intitulé de la famille de remise par client.
        /// </summary>
		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, "LibelleNL"); }
		}

        /// <summary>
        /// Obtient ou définit l'intitulé de la famille de remise par client.
        /// </summary>
		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, "LibelleDE"); }
		}

        /// <summary>
        /// Obtient ou définit la description de la famille de remise par client.
        /// </summary>
		public virtual String DescriptionFR
		{
			get { return _descriptionFR; }
			set { SetProperty(ref _descriptionFR, value, "DescriptionFR"); }
		}

        /// <summary>
        /// Obtient ou définit la description de la famille de remise par client.
        /// </summary>
		public virtual String DescriptionUK
		{
			get { return _descriptionUK; }
			set { SetProperty(ref _descriptionUK, value, "DescriptionUK"); }
		}

        /// <summary>
        /// Obtient ou définit la description de la famille de remise par client.
        /// </summary>
		public virtual String DescriptionNL
		{
			get { return _descriptionNL; }
			set { SetProperty(ref _descriptionNL, value, "DescriptionNL"); }
		}

        /// <summary>
        /// Obtient ou définit la description de la famille de remise par client.
        /// </summary>
		public virtual String DescriptionDE
		{
			get { return _descriptionDE; }
			set { SetProperty(ref _descriptionDE, value, "DescriptionDE"); }
		}

        /// <summary>
        /// Obtient ou définit true si la famille de remise est désactivée.
        /// </summary>
        public virtual bool Disabled
        {
            get { return _disabled; }
            set { SetProperty(ref _disabled, value, "Disabled"); }
        }
    }

    /// <summary>
    /// Classe décrivant une family de remise fournisseur.
    /// </summary>
    [Serializable]
    public class FamilleRemiseFournisseur : FamilleRemiseTiers
    {
    }

    /// <summary>
    /// Classe décrivant une family de remise client.
    /// </summary>
    [Serializable]
    public class FamilleRemiseClient : FamilleRemiseTiers
    {
    }
}
