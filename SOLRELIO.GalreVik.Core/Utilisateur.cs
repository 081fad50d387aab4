/*
 * Serializable user entity deriving from SoftDeletableBase rather than AuditableBitem, with
 * required Groupe, Username, NomComplet and Langue, optional Description, Password and KeyCode
 * limited to 50 characters, and a System flag.
 */
using System;
using SOLRELIO.GalreVik.Core.Properties;
using SOLRELIO.GalreVik.Core.Validation;

namespace SOLRELIO.GalreVik.Core
{
	/// <summary>
	///   Utilisateur class.
	/// </summary>
	[Serializable]
	public class Utilisateur : SoftDeletableBase

	{
		/// <summary>
		/// Required reference to a GroupeUtilisateur object, not a group code.
		/// </summary>
		private GroupeUtilisateur _groupe;

		[Required]
		public virtual GroupeUtilisateur Groupe
		{
			get { return _groupe; }
			set { SetProperty(ref _groupe, value, nameof(Groupe)); }
		}

		private String _username;

		[Required]
		[StringLength(MaxLength = 50)]
		public virtual String Username
		{
			get { return _username; }
			set { SetProperty(ref _username, value, nameof(Username)); }
		}

		private String _nomComplet;

		[Required]
		[StringLength(MaxLength = 50)]
		public virtual String NomComplet
		{
			get { return _nomComplet; }
			set { SetProperty(ref _nomComplet, value, nameof(NomComplet)); }
		}

		private String _description;

		[StringLength(MaxLength = 50)]
		public virtual String Description
		{
			get { return _description; }
			set { SetProperty(ref _description, value, nameof(Description)); }
		}

		/// <summary>
		/// Limited to 50 characters but, unlike Username, not required, so it may be null.
		/// </summary>
		private String _password;

		[StringLength(MaxLength = 50)]
		public virtual String Password
		{
			get { return _password; }
			set { SetProperty(ref _password, value, nameof(Password)); }
		}

		private Langue _langue;

		[Required]
		public virtual Langue Langue
		{
			get { return _langue; }
			set { SetProperty(ref _langue, value, nameof(Langue)); }
		}

		private String _keyCode;

		[StringLength(MaxLength = 50)]
		public virtual String KeyCode
		{
			get { return _keyCode; }
			set { SetProperty(ref _keyCode, value, nameof(KeyCode)); }
		}

		private Boolean _system;

		/// <summary>
		/// The property named System hides the System namespace inside this class, so fully
		/// qualified names here need global::System.
		/// </summary>
		public virtual Boolean System
		{
			get { return _system; }
			set { SetProperty(ref _system, value, nameof(System)); }
		}
	}
}
