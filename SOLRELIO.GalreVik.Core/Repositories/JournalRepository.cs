/*
 * Repository of Journal records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class JournalRepository : BitemRepository<Journal>
	{
		internal JournalRepository(Context context)
			: base(context)
		{
		}
	}
}
