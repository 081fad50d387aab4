/*
 * Maps per-supplier purchase data for an article to the ArtPrixFou table, linking each row to one
 * Article and one Fournisseur.
 */
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;

namespace SOLRELIO.GalreVik.Data
{
	public class ArtPrixFouMap : BitemMap<ArtPrixFou>
	{
		public ArtPrixFouMap() : base("IdArtPrixFou")
		{
			Table("ArtPrixFou");

			References(x => x.Article, "IdArticle");
			References(x => x.Fournisseur, "IdFournisseur");
			// Unique makes schema generation put a unique constraint on RefArtFou across the whole
			// table, whatever the article or supplier.
			Map(x => x.RefArtFou).Length(REFARTFOU_LENGTH).Unique();
			Map(x => x.DelaiLivraison);
			Map(x => x.Unite).Length(10);
			Map(x => x.PrixAchatDev);
			Map(x => x.QuAchatMin);
			Map(x => x.QuParUniteAchat);
			Map(x => x.DateEffet);
			Map(x => x.Remarque);

			MapPostFields();
		}
	}
}
