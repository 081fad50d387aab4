/*
 * Maps the read-only JouTypes table: rows load, but NHibernate never writes changes back. Each row
 * is identified by its assigned Code of at most three characters.
 */
namespace SOLRELIO.GalreVik.Data
{
	using SOLRELIO.GalreVik.Core;
	using FluentNHibernate.Mapping;

	public class JouTypeMap : ClassMap<JouType>
	{
		public JouTypeMap()
		{
			Table("JouTypes");
			ReadOnly();
			Id(x => x.Code, "Code").Length(3);
			Map(x => x.UsageJou);
			Map(x => x.SigneQu);
			Map(x => x.AffectCde);
			Map(x => x.AffectStock);
			Map(x => x.AffectCompta);
			Map(x => x.Libelle, "LibelleFR");
		}
	}
}
