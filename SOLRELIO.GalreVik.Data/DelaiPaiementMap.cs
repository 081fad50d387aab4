/*
 * Maps payment terms to table DelaisPaiement: a short unique code plus labels and descriptions for
 * the FR, UK, NL and DE languages.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// AutoMapping table DelaisPaiement
    /// </summary>
    public class DelaiPaiementMap : BitemMap<DelaiPaiement>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DelaiPaiementMap() : base("IdDelaiPaiement")
        {
            Table("DelaisPaiement");
            // Code is limited to 8 characters and must be unique, so no two payment terms share a
            // code.
            Map(x => x.Code, "Code").Length(8).Unique();
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            Map(x => x.DescriptionFR, "DescriptionFR");
            Map(x => x.DescriptionUK, "DescriptionUK");
            Map(x => x.DescriptionNL, "DescriptionNL");
            Map(x => x.DescriptionDE, "DescriptionDE");
            MapPostFields();
        }
    }
}
