// ReSharper disable BadBracesSpacing

namespace SOLRELIO.GalreVik.Data
{
	using SOLRELIO.GalreVik.Core;
	using SOLRELIO.GalreVik.Core.Enums;
	using FluentNHibernate.Mapping;

	/// <summary>
	/// A row whose discriminator holds the integer value of EnumFamilleRemise.Tout loads as
	/// FamilleRemiseAll. The Client and Fournisseur maps below do the same with their own enum
	/// values.
	/// </summary>
	public class FamilleRemiseAllMap : SubclassMap<FamilleRemiseAll>
	{
		public FamilleRemiseAllMap()
		{
			DiscriminatorValue((int) EnumFamilleRemise.Tout);
		}
	}


	public class FamilleRemiseArticleMap : SoftDeletableBaseMap<FamilleRemiseArticle>
	{
		public FamilleRemiseArticleMap() : base("IdFamRemArticles")
		{
			Table("FamillesRemisesArticles");
            References(x => x.Parent, "IdParent");
			Map(x => x.LibelleFR);
			Map(x => x.LibelleUK);
			Map(x => x.LibelleNL);
			Map(x => x.LibelleDE);
			Map(x => x.DescriptionFR);
			Map(x => x.DescriptionUK);
			Map(x => x.DescriptionNL);
			Map(x => x.DescriptionDE);
			Map(x => x.Disabled);

			// The children share the IdParent column that Parent maps. They load lazily, sorted by
			// LibelleFR. With Cascade.None, saving or deleting a family does not touch its
			// sub-families.
			HasMany(x => x.SousFamilles).KeyColumn("IdParent").OrderBy("LibelleFR").LazyLoad().Cascade.None();

			MapPostFields();
		}
	}


	public class FamilleRemiseClientMap : SubclassMap<FamilleRemiseClient>
	{
		public FamilleRemiseClientMap()
		{
			DiscriminatorValue((int) EnumFamilleRemise.Client);
		}
	}


	public class FamilleRemiseFournisseurMap : SubclassMap<FamilleRemiseFournisseur>
	{
		public FamilleRemiseFournisseurMap()
		{
			DiscriminatorValue((int) EnumFamilleRemise.Fournisseur);
		}
	}


	public class FamilleRemiseTiersMap : SoftDeletableBaseMap<FamilleRemiseTiers>
	{
		public FamilleRemiseTiersMap() : base("IdFamRemTiers")
		{
			Table("FamillesRemisesTiers");
			// TypeTiers holds the discriminator that chooses which subclass a row loads as.
			DiscriminateSubClassesOnColumn("TypeTiers");
			// Each language's label is unique, so no two families may share a label in the same
			// language.
			Map(x => x.LibelleFR).Unique();
			Map(x => x.LibelleUK).Unique();
			Map(x => x.LibelleNL).Unique();
			Map(x => x.LibelleDE).Unique();
			Map(x => x.DescriptionFR);
			Map(x => x.DescriptionDE);
			Map(x => x.DescriptionNL);
			Map(x => x.DescriptionUK);
			Map(x => x.Disabled);

			MapPostFields();
		}
	}
}
