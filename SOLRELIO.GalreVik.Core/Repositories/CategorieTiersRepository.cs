/*
 * Repository of CategorieTiers records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class CategorieTiersRepository : BitemRepository<CategorieTiers>
	{
		internal CategorieTiersRepository(Context context)
			: base(context)
		{
		}
	}
}
