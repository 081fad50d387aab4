/*
 * Repository of Pays records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class PaysRepository : BitemRepository<Pays>
	{
		internal PaysRepository(Context context)
			: base(context)
		{
		}
	}
}
