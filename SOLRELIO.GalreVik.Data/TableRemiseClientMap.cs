using System.Linq;
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping TableRemiseClientMap
    /// </summary>
    public class TableRemiseClientMap : SubclassMap<TableRemiseClient>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public TableRemiseClientMap() 
        {
            // Remplacement du discriminator
            DiscriminatorValue("C");

            // Mapping des items
            HasMany(x => x.Items)
                .KeyColumn("IdRemise")
                .OrderBy("NumLig")
                .Inverse()
                .Cascade.AllDeleteOrphan();
       }

    }
}
