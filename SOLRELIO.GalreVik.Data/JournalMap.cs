/*
 * Maps Journal onto the Journaux table. Code goes in the four-character CodeJou column, the labels
 * go in their FR columns, and TypeJou is a foreign key column named TypeJou. MapPostFields runs
 * last.
 */
namespace SOLRELIO.GalreVik.Data
{
	using SOLRELIO.GalreVik.Core;
	using FluentNHibernate.Mapping;

	public class JournalMap : BitemMap<Journal>
	{
		public JournalMap() : base("IdJournal")
		{
			Table("Journaux");
			Map(x => x.Code, "CodeJou").Length(4);
			References(x => x.TypeJou, "TypeJou");
            Map(x => x.NumDocMode);
            Map(x => x.NumProchainDocument);
            Map(x => x.ModeTtc);
            Map(x => x.NombreExemplaires);
			Map(x => x.LibelleJou, "LibelleJouFR");
			Map(x => x.LibelleDoc, "LibelleDocFR");
			Map(x => x.Disabled);

			MapPostFields();
		}
	}
}
