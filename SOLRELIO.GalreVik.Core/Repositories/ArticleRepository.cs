/*
 * Adds a lookup that returns the one Article whose Reference equals the given key.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class ArticleRepository : BitemRepository<Article>
	{
		internal ArticleRepository(Context context)
			: base(context)
		{
		}

		public Article Get(string businessKey)
		{
			return Session.Get<Article>(m => m.Reference == businessKey);
		}
	}
}
