/*
 * Maps article images to the ArtImages table, each row tied to its Article by IdArticle and
 * carrying an order and a default flag.
 */
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
	public class ArtImageMap : BitemMap<ArtImage>
	{
		public ArtImageMap() : base("IdArtImage")
		{
			Table("ArtImages");

			References(x => x.Article, "IdArticle");
			Map(x => x.Ordre);
			Map(x => x.IsDefault);
			Map(x => x.FileType);
			Map(x => x.Image);

			MapPostFields();
		}
	}
}
