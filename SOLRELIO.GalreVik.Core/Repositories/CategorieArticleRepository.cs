/*
 * Repository of CategorieArticle records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class CategorieArticleRepository : BitemRepository<CategorieArticle>
	{
		internal CategorieArticleRepository(Context context)
			: base(context)
		{
		}
	}
}
