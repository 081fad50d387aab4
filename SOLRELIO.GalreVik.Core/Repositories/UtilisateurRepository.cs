namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class UtilisateurRepository : BitemRepository<Utilisateur>
	{
		internal UtilisateurRepository(Context context)
			: base(context)
		{
		}

		/// <summary>
		/// Looks up by Username, the sign-in name, instead of by Id.
		/// </summary>
		public Utilisateur Get(string username)
		{
			return Session.Get<Utilisateur>(m => m.Username == username);
		}
	}
}
