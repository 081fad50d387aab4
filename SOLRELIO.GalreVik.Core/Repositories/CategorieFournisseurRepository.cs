/*
 * Repository of CategorieFournisseur records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class CategorieFournisseurRepository : BitemRepository<CategorieFournisseur>
	{
		internal CategorieFournisseurRepository(Context context)
			: base(context)
		{
		}
	}
}
