/*
 * Maps storage bins to the Casiers table. Each bin belongs to a Stock and has a unique
 * ten-character code stored in the Casier column.
 */
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;

namespace SOLRELIO.GalreVik.Data
{
	public class CasierMap : BitemMap<Casier>
	{
		public CasierMap() : base("IdCasier")
		{
			Table("Casiers");

			References(x => x.Stock, "IdStock");
			Map(x => x.Code, "Casier").Length(10).Unique();
			// As in ArticleMap, CodeBar spans the CodeBar and Glyphs columns.
			Map(x => x.CodeBar).Columns.Add("CodeBar", "Glyphs");
			Map(x => x.LibelleFR);
			Map(x => x.LibelleUK);
			Map(x => x.LibelleNL);
			Map(x => x.LibelleDE);

			MapPostFields();
		}
	}
}
