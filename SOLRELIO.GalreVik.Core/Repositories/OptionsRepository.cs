/*
 * Repository of Options records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class OptionsRepository : BitemRepository<Options>
	{
		internal OptionsRepository(Context context)
			: base(context)
		{
		}
	}
}
