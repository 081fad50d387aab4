/*
 * Maps VAT codes from the CodesTva table as a read-only hierarchy. The UsageTva column picks the
 * subclass: V gives TvaVente and A gives TvaAchat.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    public class TvaMap : ClassMap<Tva>
    {
        public TvaMap()
        {
            // Marks the class immutable, so NHibernate issues no updates for these rows.
            ReadOnly();
            Table("CodesTva");
            DiscriminateSubClassesOnColumn("UsageTva")
                .AlwaysSelectWithValue();
            Id(x => x.Id, "IdCodeTva");
            Map(x => x.Code, "Code");
            Map(x => x.Libelle, "LibelleFR");
            Map(x => x.Taux, "TauxTva");
            Map(x => x.Portee, "Portee");
            Map(x => x.Comportement, "Comportement");
            Map(x => x.DateDebut, "DateDebut");
            Map(x => x.DateFin, "DateFin");
            Map(x => x.CodeTvaCubic, "CodeTvaCubic");
            Map(x => x.CodeTvaWb, "CodeTvaWb");
            Map(x => x.CodeTvaBob, "CodeTvaBob");
            Map(x => x.CodeTvaShl, "CodeTvaShl");
        }
    }

    public class TvaVenteMap : SubclassMap<TvaVente>
    {
        public TvaVenteMap()
        {
            DiscriminatorValue("V");
        }
    }

    public class TvaAchatMap : SubclassMap<TvaAchat>
    {
        public TvaAchatMap()
        {
            DiscriminatorValue("A");
        }
    }
}
