using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping d'un item de tableau de remise fournisseur
    /// </summary>
    public class RemiseItemFournisseurMap : RemiseItemMap<RemiseItemFournisseur>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public RemiseItemFournisseurMap() 
        {
            // IdRemise must reference a discount table of type "F", since the reference is typed
            // to the supplier subclass.
            References<TableRemiseFournisseur>(x => x.Remise, "IdRemise");
            References<FamilleRemiseTiers>(x => x.FamRemTiers, "IdFamRemTiers");
        }
    }
}
