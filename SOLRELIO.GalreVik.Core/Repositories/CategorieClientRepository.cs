/*
 * Repository of CategorieClient records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class CategorieClientRepository : BitemRepository<CategorieClient>
	{
		internal CategorieClientRepository(Context context)
			: base(context)
		{
		}
	}
}
