/*
 * Maps a contact person to table Contacts, tied to its third party through IdTiers.
 */
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// AutoMapping table Contacts
    /// </summary>
    public class ContactMap : BitemMap<Contact>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ContactMap() : base("IdContact")
        {
            Table("Contacts");
            References(x => x.Tiers, "IdTiers");
            // One property spread over two columns, CodeBar and Glyphs, so its type must be one
            // NHibernate can load and store as a column pair.
            Map(x => x.CodeBar).Columns.Add("CodeBar","Glyphs");
            Map(x => x.Prenom, "Prenom");
            Map(x => x.NomFamille, "NomFamille");
            // Read only: NHibernate loads Nom but leaves it out of inserts and updates, so setting
            // it on the entity is never saved.
            Map(x => x.Nom, "Nom").ReadOnly();
            Map(x => x.Fonction, "Fonction");
            Map(x => x.DateNaissance, "DateNaissance");
            Map(x => x.Sexe, "Sexe");
            Map(x => x.CodeLangue, "CodeLangue").Length(2);
            Map(x => x.NumTel, "NumTel");
            Map(x => x.NumFax, "NumFax");
            Map(x => x.NumGsm, "NumGsm");
            Map(x => x.EMail, "EMail").Length(250);
            Map(x => x.Photo, "Photo");
            Map(x => x.IsCowUser, "IsCowUser");
            Map(x => x.UserName, "UserName");
            Map(x => x.Password, "Password");
            Map(x => x.Disabled, "Disabled");
            Map(x => x.Notes, "Notes").Length(10000);
            MapPostFields();
        }
    }
}
