/*
 * Repository of Civilite records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class CiviliteRepository : BitemRepository<Civilite>
	{
		internal CiviliteRepository(Context context)
			: base(context)
		{
		}
	}
}
