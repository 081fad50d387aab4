namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TvaRepository : BitemRepository<Tva>
	{
		/// <summary>
		/// Internal, so only Core code creates it, from a Context.
		/// </summary>
		internal TvaRepository(Context context)
			: base(context)
		{
		}
	}
}
