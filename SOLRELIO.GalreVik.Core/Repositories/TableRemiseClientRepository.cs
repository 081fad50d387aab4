/*
 * Repository of TableRemiseClient records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TableRemiseClientRepository : BitemRepository<TableRemiseClient>
	{
		internal TableRemiseClientRepository(Context context)
			: base(context)
		{
		}
	}
}
