/*
 * Repository of Taxe records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TaxeRepository : BitemRepository<Taxe>
	{
		internal TaxeRepository(Context context)
			: base(context)
		{
		}
	}
}
