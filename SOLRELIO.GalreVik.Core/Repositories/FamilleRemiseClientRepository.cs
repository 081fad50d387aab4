/*
 * Repository of FamilleRemiseClient records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class FamilleRemiseClientRepository : BitemRepository<FamilleRemiseClient>
	{
		internal FamilleRemiseClientRepository(Context context)
			: base(context)
		{
		}
	}
}
