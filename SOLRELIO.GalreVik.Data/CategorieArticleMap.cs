/*
 * Maps the article category entity onto table CategoriesArticles as a tree: each row points to its
 * parent through IdParent, and the same column fills the parent's child collection.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
	/// <summary>
	/// AutoMapping table CategoriesArticles
	/// </summary>
	public class CategorieArticleMap : SoftDeletableBaseMap<CategorieArticle>
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public CategorieArticleMap() : base("IdCategArticles")
		{
			Table("CategoriesArticles");
			References(x => x.Parent, "IdParent");
			Map(x => x.LibelleFR, "LibelleFR").Unique();
			Map(x => x.LibelleUK, "LibelleUK").Unique();
			Map(x => x.LibelleNL, "LibelleNL").Unique();
			Map(x => x.LibelleDE, "LibelleDE").Unique();
			Map(x => x.Prefix, "Prefix").Length(10).Unique();
			Map(x => x.Surface, "Surface");
			Map(x => x.DescriptionFR, "DescriptionFR");
			Map(x => x.DescriptionUK, "DescriptionUK");
			Map(x => x.DescriptionNL, "DescriptionNL");
			Map(x => x.DescriptionDE, "DescriptionDE");
			Map(x => x.Image, "Image");
			Map(x => x.Disabled, "Disabled");
			// Children are fetched on first access and sorted by LibelleFR in SQL; with no
			// cascade, saving a category never saves its subcategories.
			HasMany(x => x.SousCategories)
				.KeyColumn("IdParent")
				.LazyLoad()
                .OrderBy("LibelleFR")
				.Cascade.None();
            MapPostFields();
		}
	}
}
