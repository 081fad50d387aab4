/*
 * Repository of Tiers records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TiersRepository : BitemRepository<Tiers>
	{
		internal TiersRepository(Context context)
			: base(context)
		{
		}
	}
}
