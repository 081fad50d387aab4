/*
 * Maps payment methods to table ModesPaiements with an Ordre column, a Type, four-language labels
 * and a Disabled flag.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// AutoMapping table ModesPaiements
    /// </summary>
    public class ModePaiementMap : ClassMap<ModePaiement>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ModePaiementMap()
        {
            Table("ModesPaiements");
            // Declared directly on ClassMap, so the key IdModePaiement is mapped here, reading Id
            // through an IBitem cast.
            Id(x => (x as IBitem).Id, "IdModePaiement");
            Map(x => x.Ordre, "Ordre");
            Map(x => x.Type, "Type");
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            Map(x => x.Disabled, "Disabled");
        }
    }
}
