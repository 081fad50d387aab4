/*
 * Repository of PaysTva records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class PaysTvaRepository : BitemRepository<PaysTva>
	{
		internal PaysTvaRepository(Context context)
			: base(context)
		{
		}
	}
}
