/*
 * Repository of ImputationVente records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ImputationVenteRepository : BitemRepository<ImputationVente>
	{
		internal ImputationVenteRepository(Context context)
			: base(context)
		{
		}
	}
}
