/*
 * Repository of Localite records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class LocaliteRepository : BitemRepository<Localite>
	{
		internal LocaliteRepository(Context context)
			: base(context)
		{
		}
	}
}
