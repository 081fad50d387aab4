/*
 * Maps users to the Utilisateurs table, passing the identifier column IdUtilisateur to the
 * soft-delete base map.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    public class UtilisateurMap : SoftDeletableBaseMap<Utilisateur>
    {
        public UtilisateurMap() : base("IdUtilisateur")
        {
            Table("Utilisateurs");
            References(x => x.Groupe, "IdGroupeUtilisateurs");
            Map(x => x.Username, "Utilisateur");
            Map(x => x.NomComplet, "NomComplet");
            Map(x => x.Description, "Description");
            Map(x => x.Password, "MotDePasse");
            // The language is joined on its Code rather than its key, and a code with no matching
            // language leaves Langue null instead of throwing.
            References(x => x.Langue, "CodeLangue").PropertyRef(m => m.Code)
                .NotFound.Ignore();
            Map(x => x.KeyCode, "KeyCode");
            Map(x => x.System, "System");
            MapPostFields();
        }
    }
}
