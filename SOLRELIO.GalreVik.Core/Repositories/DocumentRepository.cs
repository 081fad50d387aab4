/*
 * Repository of Document records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class DocumentRepository : BitemRepository<Document>
	{
		internal DocumentRepository(Context context)
			: base(context)
		{
		}
	}
}
