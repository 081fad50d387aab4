namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ClientRepository : BitemRepository<Tiers>
	{
		internal ClientRepository(Context context)
			: base(context)
		{
		}
	}
}
