/*
 * Records what one supplier, a Tiers, charges for one Article: the supplier's own reference, lead
 * time, unit, price, minimum and per-unit quantities, effective date and a remark. Most of these
 * fields share their names and types with fields on Article itself. The two copies are separate
 * values, and nothing here copies one into the other.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// A supplier's purchase price of an article.
	/// </summary>
	[Serializable]
	public class ArtPrixFou : AuditableBitem
	{
		private Article _article;

		public virtual Article Article
		{
			get { return _article; }
			set { SetProperty(ref _article, value, nameof(Article)); }
		}

		private Tiers _fournisseur;

		public virtual Tiers Fournisseur
		{
			get { return _fournisseur; }
			set { SetProperty(ref _fournisseur, value, nameof(Fournisseur)); }
		}

		private String _refArtFou;

		public virtual String RefArtFou
		{
			get { return _refArtFou; }
			set { SetProperty(ref _refArtFou, value, nameof(RefArtFou)); }
		}

		/// <summary>
		/// The numeric fields are nullable, so null means the value was not given and is distinct
		/// from zero. DelaiLivraison holds a whole number, while the quantities and the price hold
		/// decimals.
		/// </summary>
		private Int32? _delaiLivraison;

		public virtual Int32? DelaiLivraison
		{
			get { return _delaiLivraison; }
			set { SetProperty(ref _delaiLivraison, value, nameof(DelaiLivraison)); }
		}

		private String _unite;

		public virtual String Unite
		{
			get { return _unite; }
			set { SetProperty(ref _unite, value, nameof(Unite)); }
		}

		private Decimal? _prixAchatDev;

		public virtual Decimal? PrixAchatDev
		{
			get { return _prixAchatDev; }
			set { SetProperty(ref _prixAchatDev, value, nameof(PrixAchatDev)); }
		}

		private Decimal? _quAchatMin;

		public virtual Decimal? QuAchatMin
		{
			get { return _quAchatMin; }
			set { SetProperty(ref _quAchatMin, value, nameof(QuAchatMin)); }
		}

		private Decimal? _quParUniteAchat;

		public virtual Decimal? QuParUniteAchat
		{
			get { return _quParUniteAchat; }
			set { SetProperty(ref _quParUniteAchat, value, nameof(QuParUniteAchat)); }
		}

		private DateTime? _dateEffet;

		public virtual DateTime? DateEffet
		{
			get { return _dateEffet; }
			set { SetProperty(ref _dateEffet, value, nameof(DateEffet)); }
		}

		private String _remarque;

		public virtual String Remarque
		{
			get { return _remarque; }
			set { SetProperty(ref _remarque, value, nameof(Remarque)); }
		}
	}
}
