/*
 * Repository of RemiseItemFournisseur records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class RemiseItemFournisseurRepository : BitemRepository<RemiseItemFournisseur>
	{
		internal RemiseItemFournisseurRepository(Context context)
			: base(context)
		{
		}
	}
}
