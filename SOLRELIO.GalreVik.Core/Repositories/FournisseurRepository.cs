namespace SOLRELIO.GalreVik.Core.Repositories
{
	/// <summary>
	/// Tiers that are suppliers (IsFou set).
	/// </summary>
	public class FournisseurRepository : TiersRoleRepository
	{
		internal FournisseurRepository(Context context)
			: base(context, t => t.IsFou)
		{
		}
	}
}
