namespace SOLRELIO.GalreVik.Core.Repositories
{
	/// <summary>
	/// Tiers that are customers (IsCli set).
	/// </summary>
	public class ClientRepository : TiersRoleRepository
	{
		internal ClientRepository(Context context)
			: base(context, t => t.IsCli)
		{
		}
	}
}
