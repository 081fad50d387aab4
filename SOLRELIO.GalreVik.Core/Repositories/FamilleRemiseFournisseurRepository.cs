/*
 * Repository of FamilleRemiseFournisseur records; all of its behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class FamilleRemiseFournisseurRepository : BitemRepository<FamilleRemiseFournisseur>
	{
		internal FamilleRemiseFournisseurRepository(Context context)
			: base(context)
		{
		}
	}
}
