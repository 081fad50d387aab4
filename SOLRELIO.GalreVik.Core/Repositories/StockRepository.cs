/*
 * Repository of Stock records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class StockRepository : BitemRepository<Stock>
	{
		internal StockRepository(Context context)
			: base(context)
		{
		}
	}
}
