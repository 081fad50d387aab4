/*
 * Repository of DelaiPaiement records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class DelaiPaiementRepository : BitemRepository<DelaiPaiement>
	{
		internal DelaiPaiementRepository(Context context)
			: base(context)
		{
		}
	}
}
