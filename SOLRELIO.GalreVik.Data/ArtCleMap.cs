/*
 * Maps ArtCle onto the ArtCles table, linking Article through column IdArticle and CleText through
 * column Cle.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
	public class ArtCleMap : BitemMap<ArtCle>
	{
		public ArtCleMap() : base("IdArtCle")
		{
			Table("ArtCles");
			
			References(x => x.Article, "IdArticle");
			
			Map(x => x.CleText, "Cle")
				.Length(25);

			MapPostFields();
		}
	}
}
