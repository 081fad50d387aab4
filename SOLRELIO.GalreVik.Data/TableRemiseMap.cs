/*
 * Maps TableRemise as the root of a single-table hierarchy in Remises. The TypeTiers column holds
 * the discriminator: "C" for TableRemiseClient and "F" for TableRemiseFournisseur, as set in their
 * SubclassMaps. Those subclasses map their Items ordered by NumLig.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping TableRemise
    /// </summary>
    public class TableRemiseMap : BitemMap<TableRemise>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public TableRemiseMap() : base("IdRemise")
        {
            // Table associée
            Table("Remises");

            // Famille de table
            DiscriminateSubClassesOnColumn("TypeTiers");

            // Mapping de chaqu'un des éléments
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            Map(x => x.SpecDed, "SpecDed");
            // DateDeb and DateFin are plain columns, and this map sets no rule between them.
            Map(x => x.DateDeb, "DateDeb");
            Map(x => x.DateFin, "DateFin");
            Map(x => x.MessageFR, "MessageFR");
            Map(x => x.MessageUK, "MessageUK");
            Map(x => x.MessageNL, "MessageNL");
            Map(x => x.MessageDE, "MessageDE");
            MapPostFields() ;
        }
    }
}
