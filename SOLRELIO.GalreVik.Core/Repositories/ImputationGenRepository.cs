/*
 * Repository of ImputationGen records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ImputationGenRepository : BitemRepository<ImputationGen>
	{
		internal ImputationGenRepository(Context context)
			: base(context)
		{
		}
	}
}
