/*
 * Maps the base third-party category to CategoriesTiers, one table shared by the client and
 * supplier subclasses mapped in their own files; the TypeTiers column decides which subclass
 * NHibernate builds for each row.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
	/// <summary>
	/// AutoMapping table CategoriesTiers
	/// </summary>
	public class CategorieTiersMap : SoftDeletableBaseMap<CategorieTiers>
	{
        /// <summary>
        /// Constructeur
        /// </summary>
		public CategorieTiersMap() : base("IdCategTiers")
		{
            Table("CategoriesTiers");
            DiscriminateSubClassesOnColumn("TypeTiers");
            // Each label must be unique across the whole table, client and supplier rows alike.
            Map(x => x.LibelleFR, "LibelleFR").Unique();
            Map(x => x.LibelleUK, "LibelleUK").Unique();
            Map(x => x.LibelleNL, "LibelleNL").Unique();
            Map(x => x.LibelleDE, "LibelleDE").Unique();
            Map(x => x.DescriptionFR, "DescriptionFR");
            Map(x => x.DescriptionUK, "DescriptionUK");
            Map(x => x.DescriptionNL, "DescriptionNL");
            Map(x => x.DescriptionDE, "DescriptionDE");
            Map(x => x.Disabled, "Disabled");
			MapPostFields();
		}
	}
}
