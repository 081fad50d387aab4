/*
 * Repository of ImputationAchat records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ImputationAchatRepository : BitemRepository<ImputationAchat>
	{
		internal ImputationAchatRepository(Context context)
			: base(context)
		{
		}
	}
}
