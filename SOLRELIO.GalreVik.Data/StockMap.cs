/*
 * Maps Stock onto the Stocks table through BitemMap, with IdStock as the key column, a unique
 * five-character Code, and address and phone columns.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping Stock
    /// </summary>
    public class StockMap : BitemMap<Stock>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public StockMap() : base("IdStock")
        {
            // Table associée
            Table("Stocks");

            // Mapping de chaqu'un des éléments
            Map(x => x.Code, "Code").Length(5).Unique();
            Map(x => x.Nom, "Nom");
            Map(x => x.Adresse, "Adresse").Length(250);
            Map(x => x.CodePostal, "CodePostal").Length(15);
            Map(x => x.Localite, "Localite");
            // Three characters like Pays.Code, but stored as plain text with no mapped reference
            // to Pays.
            Map(x => x.CodePays, "CodePays").Length(3);
            Map(x => x.NumTel, "NumTel");
            Map(x => x.NumFax, "NumFax");
            Map(x => x.NumGsm, "NumGsm");
            MapPostFields();

        }
    }
}
