using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping d'un item de tableau de remise client
    /// </summary>
    public class RemiseItemClientMap : RemiseItemMap<RemiseItemClient>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public RemiseItemClientMap() 
        {
            // Both keys point to the client side; IdRemise must hold a discount table whose
            // TypeTiers is "C".
            References<TableRemiseClient>(x => x.Remise, "IdRemise");
            References<FamilleRemiseTiers>(x => x.FamRemTiers, "IdFamRemTiers");
        }
    }
}
