/*
 * Repository of DocItem records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class DocItemRepository : BitemRepository<DocItem>
	{
		internal DocItemRepository(Context context)
			: base(context)
		{
		}
	}
}
