/*
 * Supplier categories share CategoriesTiers, told apart by TypeTiersEnum.Fournisseur stored as an
 * integer.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
	public class CategorieFournisseurMap : SubclassMap<CategorieFournisseur>
	{
		public CategorieFournisseurMap()
		{
            DiscriminatorValue((int)TypeTiersEnum.Fournisseur);
		}
	}
}
