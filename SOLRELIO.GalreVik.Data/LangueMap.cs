/*
 * Maps the Langues table read-only for NHibernate, keyed by IdLangue through the IBitem Id, with a
 * unique two-character Code and four labels.
 */
using FluentNHibernate.Mapping;

using SOLRELIO.GalreVik.Core;


namespace SOLRELIO.GalreVik.Data
{
  public class LangueMap : ClassMap<Langue>
  {
    public LangueMap()
    {
      ReadOnly();
      Table("Langues");

      Id(x => (x as IBitem).Id).Column("IdLangue");

      Map(x => x.Code).Length(2).Unique();
      Map(x => x.LibelleFR);
      Map(x => x.LibelleUK);
      Map(x => x.LibelleNL);
      Map(x => x.LibelleDE);
    }
  }
}
