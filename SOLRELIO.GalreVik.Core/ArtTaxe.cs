/*
 * Links one Taxe to one Article with a nullable decimal count, Nombre. Null and zero are distinct
 * values, and this class does no arithmetic with the tax.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// A tax charged on an article, Nombre times.
	/// </summary>
	[Serializable]
	public class ArtTaxe : AuditableBitem
	{
		private Article _article;

		public virtual Article Article
		{
			get { return _article; }
			set { SetProperty(ref _article, value, nameof(Article)); }
		}

		private Taxe _taxe;

		public virtual Taxe Taxe
		{
			get { return _taxe; }
			set { SetProperty(ref _taxe, value, nameof(Taxe)); }
		}

		private Decimal? _nombre;

		public virtual Decimal? Nombre
		{
			get { return _nombre; }
			set { SetProperty(ref _nombre, value, nameof(Nombre)); }
		}
	}
}
