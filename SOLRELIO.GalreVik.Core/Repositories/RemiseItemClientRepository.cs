/*
 * Repository of RemiseItemClient records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class RemiseItemClientRepository : BitemRepository<RemiseItemClient>
	{
		internal RemiseItemClientRepository(Context context)
			: base(context)
		{
		}
	}
}
