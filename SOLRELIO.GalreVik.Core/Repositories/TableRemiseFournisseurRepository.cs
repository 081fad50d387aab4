/*
 * Repository of TableRemiseFournisseur records; all of its behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TableRemiseFournisseurRepository : BitemRepository<TableRemiseFournisseur>
	{
		internal TableRemiseFournisseurRepository(Context context)
			: base(context)
		{
		}
	}
}
