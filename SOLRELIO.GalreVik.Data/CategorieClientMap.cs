/*
 * Client categories share CategoriesTiers, told apart by TypeTiersEnum.Client stored as an
 * integer.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
	public class CategorieClientMap : SubclassMap<CategorieClient>
	{
		public CategorieClientMap()
		{
            DiscriminatorValue((int)TypeTiersEnum.Client);
		}
	}
}
