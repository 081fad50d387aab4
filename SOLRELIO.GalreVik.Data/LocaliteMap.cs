using System;

using FluentNHibernate.Mapping;

using SOLRELIO;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
  public class LocaliteMap : BitemMap<Localite>
  {
    public LocaliteMap()
    {
      Table("Localites");

      Id(x => x.Id).Column("IdLocalite");

      // The join uses the country's Code, not its primary key, so CodePays holds the code and
      // Pays.Code must stay unique.
      References(x => x.Pays, "CodePays").PropertyRef(m => m.Code);

      Map(x => x.CodePostal).Length(15).Not.Nullable();
      Map(x => x.Nom).Column("Localite");

      Map(x => x.System);

      // Adds the shared columns from GalreVik, so it runs after the class's own mappings.
      MapPostFields();
    }
  }
}
