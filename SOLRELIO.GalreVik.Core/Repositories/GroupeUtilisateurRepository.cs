/*
 * Repository of GroupeUtilisateur records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class GroupeUtilisateurRepository : BitemRepository<GroupeUtilisateur>
	{
		internal GroupeUtilisateurRepository(Context context)
			: base(context)
		{
		}
	}
}
