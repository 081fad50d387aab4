/*
 * Repository of FamilleRemiseTiers records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class FamilleRemiseTiersRepository : BitemRepository<FamilleRemiseTiers>
	{
		internal FamilleRemiseTiersRepository(Context context)
			: base(context)
		{
		}
	}
}
