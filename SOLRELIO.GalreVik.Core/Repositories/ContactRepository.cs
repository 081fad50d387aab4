/*
 * Repository of Contact records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ContactRepository : BitemRepository<Contact>
	{
		internal ContactRepository(Context context)
			: base(context)
		{
		}
	}
}
