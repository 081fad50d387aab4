/*
 * Repository of Devise records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class DeviseRepository : BitemRepository<Devise>
	{
		internal DeviseRepository(Context context)
			: base(context)
		{
		}
	}
}
