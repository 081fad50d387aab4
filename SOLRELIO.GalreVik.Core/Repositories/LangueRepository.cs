/*
 * Repository of Langue records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class LangueRepository : BitemRepository<Langue>
	{
		internal LangueRepository(Context context)
			: base(context)
		{
		}
	}
}
