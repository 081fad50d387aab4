/*
 * Maps currencies to table Devises, keyed by a unique three-character Code, with the last rate and
 * its date, decimal count and subdivision rank.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// AutoMapping table Devises
    /// </summary>
    public class DeviseMap : BitemMap<Devise>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DeviseMap() : base("IdDevise")
        {
            Table("Devises");
            // Unique with length 3, so each currency code appears once.
            Map(x => x.Code, "Code").Unique().Length(3);
            Map(x => x.ClubCee, "ClubCee");
            Map(x => x.DateDernierTaux, "DateDernierTaux");
            Map(x => x.DernierTaux, "DernierTaux");
            Map(x => x.NbrDecimales, "NbrDecimales");
            Map(x => x.RangSubdivision, "RangSubdivision");
        }
    }
}
