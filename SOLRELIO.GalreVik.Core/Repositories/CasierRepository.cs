/*
 * Adds a lookup that returns the Casier whose Code equals the given code.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class CasierRepository : BitemRepository<Casier>
	{
		internal CasierRepository(Context context)
			: base(context)
		{
		}

		public Casier Get(string code)
		{
			return Session.Get<Casier>(m => m.Code == code);
		}
	}
}
