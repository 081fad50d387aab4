/*
 * Maps the ArtTaxes link table, which pairs an Article with a Taxe by their id columns and stores
 * a Nombre for each pair.
 */
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;

namespace SOLRELIO.GalreVik.Data
{
  public class ArtTaxeMap : BitemMap<ArtTaxe>
	{
    public ArtTaxeMap()
      : base("IdArtTaxe")
    {
      Table("ArtTaxes");

      References(x => x.Article, "IdArticle");
      References(x => x.Taxe, "IdTaxe");
      Map(x => x.Nombre);

      MapPostFields();
    }
  }
}
