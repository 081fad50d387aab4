namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TvaVenteRepository : BitemRepository<TvaVente>
	{
		/// <summary>
		/// Internal, so only Core code creates it, from a Context.
		/// </summary>
		internal TvaVenteRepository(Context context)
			: base(context)
		{
		}
	}
}
