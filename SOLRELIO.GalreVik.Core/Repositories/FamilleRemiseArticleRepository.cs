/*
 * Repository of FamilleRemiseArticle records; all behaviour comes from BitemRepository.
 */
namespace SOLRELIO.GalreVik.Core.Repositories
{
	public class FamilleRemiseArticleRepository : BitemRepository<FamilleRemiseArticle>
	{
		internal FamilleRemiseArticleRepository(Context context)
			: base(context)
		{
		}
	}
}
