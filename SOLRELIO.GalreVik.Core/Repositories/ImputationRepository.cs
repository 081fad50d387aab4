/*
 * Repository of Imputation records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ImputationRepository : BitemRepository<Imputation>
	{
		internal ImputationRepository(Context context)
			: base(context)
		{
		}
	}
}
