/*
 * Repository over all Tiers, with no role predicate like TiersRoleRepository's.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class FabricantRepository : BitemRepository<Tiers>
	{
		internal FabricantRepository(Context context)
			: base(context)
		{
		}
	}
}
