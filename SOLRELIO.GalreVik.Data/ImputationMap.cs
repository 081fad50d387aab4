/*
 * Maps every imputation into one Imputations table, where the UsageImp column picks the class: V
 * loads as ImputationVente, A as ImputationAchat and G as ImputationGen.
 */
namespace SOLRELIO.GalreVik.Data
{
	using SOLRELIO.GalreVik.Core;
	using FluentNHibernate.Mapping;

	public class ImputationMap : BitemMap<Imputation>
	{
		public ImputationMap() : base("IdImputation")
		{
			Table("Imputations");
			// AlwaysSelectWithValue makes queries filter on the known discriminator values, so a
			// row whose UsageImp is not V, A or G is not loaded.
			DiscriminateSubClassesOnColumn("UsageImp").AlwaysSelectWithValue();
			Map(x => x.Code).Unique().Length(10);
			Map(x => x.Libelle, "LibelleFR");
			Map(x => x.CptGenCompta, "CodeImputComptable");
			Map(x => x.System);
			Map(x => x.Deleted);
		}
	}


	public class ImputationVenteMap : SubclassMap<ImputationVente>
	{
		public ImputationVenteMap()
		{
			DiscriminatorValue("V");
		}
	}

	public class ImputationAchatMap : SubclassMap<ImputationAchat>
	{
		public ImputationAchatMap()
		{
			DiscriminatorValue("A");
		}
	}

	public class ImputationGenMap : SubclassMap<ImputationGen>
	{
		public ImputationGenMap()
		{
			DiscriminatorValue("G");
		}
	}
}
