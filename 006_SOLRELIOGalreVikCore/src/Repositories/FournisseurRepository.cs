namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class FournisseurRepository : BitemRepository<Tiers>
	{
		internal FournisseurRepository(Context context)
			: base(context)
		{
		}
	}
}
