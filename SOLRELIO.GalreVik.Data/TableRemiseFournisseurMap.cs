using System.Linq;
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping TableRemiseFournisseurMap
    /// </summary>
    public class TableRemiseFournisseurMap : SubclassMap<TableRemiseFournisseur>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TableRemiseFournisseurMap() 
        {
            // Remplacement du discriminator
            DiscriminatorValue("F");

            // Mapping des items
            HasMany(x => x.Items)
                .KeyColumn("IdRemise")
                .OrderBy("NumLig")
                .Inverse()
                .Cascade.AllDeleteOrphan();
       }

    }
}
