using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping Pays pour TVa
    /// </summary>
    /// <remarks>Cette table est une table "vue" et il faut préserver l'Id intact</remarks>
    public class PaysTvaMap : ClassMap<PaysTva>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public PaysTvaMap()
        {
            // The whole class is read-only, so NHibernate never writes these rows; changes must be
            // made in the database.
            ReadOnly();

            // Table associée
            Table("PaysTva");

            // Clé primaire
            Id(x => (x as Bitem).Id, "IdPaysTva");

            // Mapping de chaqu'un des éléments
            Map(x => x.CodePays, "CodePays").Length(2).Unique();
            // CodePays is unique and only 2 characters, unlike the 3-character country code in
            // Pays.
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            // Length, format and mask of the VAT number are stored per country for validating
            // entered numbers.
            Map(x => x.LongNumTva, "LongNumTva");
            Map(x => x.FormatNumTva, "FormatNumTva");
            Map(x => x.MaskNumTva, "MaskNumTva");
        }

    }
}
