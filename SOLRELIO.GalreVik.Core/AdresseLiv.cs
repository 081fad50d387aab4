/*
 * Holds one delivery address of a Tiers as a plain set of properties. Each public property reads
 * its private field and writes through the inherited SetProperty, passing the field by reference
 * and its own name through nameof, so renaming a property keeps that string in step. The class has
 * no validation or formatting of its own, and no property is computed from another.
 */
using System;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	/// Delivery address of a Tiers.
	/// </summary>
	[Serializable]
	public class AdresseLiv : AuditableBitem
	{
		/// <summary>
		/// Link to the Tiers that owns the address; it may be null on a new instance, and this
		/// class does not check that it is set.
		/// </summary>
		private Tiers _tiers;

		public virtual Tiers Tiers
		{
			get { return _tiers; }
			set { SetProperty(ref _tiers, value, nameof(Tiers)); }
		}

		private String _nom;

		public virtual String Nom
		{
			get { return _nom; }
			set { SetProperty(ref _nom, value, nameof(Nom)); }
		}

		private String _nom2;

		public virtual String Nom2
		{
			get { return _nom2; }
			set { SetProperty(ref _nom2, value, nameof(Nom2)); }
		}

		private String _adresse;

		public virtual String Adresse
		{
			get { return _adresse; }
			set { SetProperty(ref _adresse, value, nameof(Adresse)); }
		}

		private String _codePostal;

		public virtual String CodePostal
		{
			get { return _codePostal; }
			set { SetProperty(ref _codePostal, value, nameof(CodePostal)); }
		}

		private String _localite;

		public virtual String Localite
		{
			get { return _localite; }
			set { SetProperty(ref _localite, value, nameof(Localite)); }
		}

		private Pays _pays;

		public virtual Pays Pays
		{
			get { return _pays; }
			set { SetProperty(ref _pays, value, nameof(Pays)); }
		}

		private String _numTel;

		public virtual String NumTel
		{
			get { return _numTel; }
			set { SetProperty(ref _numTel, value, nameof(NumTel)); }
		}

		private String _numFax;

		public virtual String NumFax
		{
			get { return _numFax; }
			set { SetProperty(ref _numFax, value, nameof(NumFax)); }
		}

		private String _numGsm;

		public virtual String NumGsm
		{
			get { return _numGsm; }
			set { SetProperty(ref _numGsm, value, nameof(NumGsm)); }
		}

		private String _eMail;

		public virtual String EMail
		{
			get { return _eMail; }
			set { SetProperty(ref _eMail, value, nameof(EMail)); }
		}

		/// <summary>
		/// This class has no code that clears ParDefaut on the other addresses of the same Tiers,
		/// so more than one address can be marked as the default.
		/// </summary>
		private Boolean _parDefaut;

		public virtual Boolean ParDefaut
		{
			get { return _parDefaut; }
			set { SetProperty(ref _parDefaut, value, nameof(ParDefaut)); }
		}

		/// <summary>
		/// Disabled and ParDefaut both start false on a new instance, because Boolean fields
		/// default to false.
		/// </summary>
		private Boolean _disabled;

		public virtual Boolean Disabled
		{
			get { return _disabled; }
			set { SetProperty(ref _disabled, value, nameof(Disabled)); }
		}
	}
}
