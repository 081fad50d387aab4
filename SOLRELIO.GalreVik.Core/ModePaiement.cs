/*
 * Describes one payment method as a reference row: a sort order, an integer type code, labels in
 * four languages and a Disabled flag. It derives from Bitem, while the article and address classes
 * here derive from AuditableBitem.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// Payment method (reference table).
	/// </summary>
	[Serializable]
	public class ModePaiement : Bitem
	{
		private Int32 _ordre;

		public virtual Int32 Ordre
		{
			get { return _ordre; }
			set { SetProperty(ref _ordre, value, nameof(Ordre)); }
		}

		/// <summary>
		/// Type is a raw Int32 with no enum and no range check, so any integer is accepted.
		/// </summary>
		private Int32 _type;

		public virtual Int32 Type
		{
			get { return _type; }
			set { SetProperty(ref _type, value, nameof(Type)); }
		}

		private String _libelleFR;

		public virtual String LibelleFR
		{
			get { return _libelleFR; }
			set { SetProperty(ref _libelleFR, value, nameof(LibelleFR)); }
		}

		private String _libelleUK;

		public virtual String LibelleUK
		{
			get { return _libelleUK; }
			set { SetProperty(ref _libelleUK, value, nameof(LibelleUK)); }
		}

		private String _libelleNL;

		public virtual String LibelleNL
		{
			get { return _libelleNL; }
			set { SetProperty(ref _libelleNL, value, nameof(LibelleNL)); }
		}

		private String _libelleDE;

		public virtual String LibelleDE
		{
			get { return _libelleDE; }
			set { SetProperty(ref _libelleDE, value, nameof(LibelleDE)); }
		}

		private Boolean _disabled;

		public virtual Boolean Disabled
		{
			get { return _disabled; }
			set { SetProperty(ref _disabled, value, nameof(Disabled)); }
		}
	}
}
