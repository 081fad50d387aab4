/*
 * Maps delivery address records to the Adresses table through FluentNHibernate. Each address is
 * tied to a Tiers row by the IdTiers column.
 */
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;

namespace SOLRELIO.GalreVik.Data
{
	public class AdresseLivMap : BitemMap<AdresseLiv>
	{
		public AdresseLivMap() : base("IdAdresse")
		{
			Table("Adresses");

			References(x => x.Tiers, "IdTiers");
			Map(x => x.Nom);
			Map(x => x.Nom2);
			Map(x => x.Adresse);
			Map(x => x.CodePostal);
			Map(x => x.Localite);
			// Pays is joined through the CodePays column on the country's Code property rather
			// than on its key.
			References(x => x.Pays, "CodePays").PropertyRef(m => m.Code);
			Map(x => x.NumTel);
			Map(x => x.NumFax);
			Map(x => x.NumGsm);
			Map(x => x.EMail);
			Map(x => x.ParDefaut);
			Map(x => x.Disabled);

			MapPostFields();
		}
	}
}
