/*
 * Maps Pays onto the Pays table through BitemMap, with IdPays as the key column and a unique
 * three-character Code. Its Localites collection joins the localities' CodePays column to
 * Pays.Code rather than to the key, and loads sorted by CodePostal. Saves and deletes cascade to
 * the localities, and a locality removed from the collection is deleted as an orphan.
 */
using System.Linq;
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping Pays
    /// </summary>
    public class PaysMap : BitemMap<Pays>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public PaysMap() : base("IdPays")
        {
            // Table associée
            Table("Pays");

            // Mapping de chaqu'un des éléments
            Map(x => x.Code, "Code").Length(3).Unique();
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            Map(x => x.System, "System");
            Map(x => x.Disabled, "Disabled");

            // Mapping des localités
            HasMany(x => x.Localites)
                .KeyColumn("CodePays")
                .PropertyRef("Code")
                .OrderBy("CodePostal")
                .Cascade.AllDeleteOrphan();

            MapPostFields();
        }

    }
}
