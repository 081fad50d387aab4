namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class TvaAchatRepository : BitemRepository<TvaAchat>
	{
		/// <summary>
		/// Internal, so only Core code creates it, from a Context.
		/// </summary>
		internal TvaAchatRepository(Context context)
			: base(context)
		{
		}
	}
}
