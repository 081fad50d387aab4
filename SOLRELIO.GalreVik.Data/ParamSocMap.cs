/*
 * Maps the company settings entity ParamSoc onto the ParametresSociete table, keyed on Ide, with
 * each property's column name given explicitly. Text columns get a declared size through Length.
 * NomAbrege and Denomination carry unique constraints in any schema generated from this map.
 * Columns without Length keep NHibernate's default string size. No relations are mapped here, so
 * country and VAT country codes are stored as plain text rather than as references.
 */
using System;
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping ParamSoc
    /// </summary>
    public class ParamSocMap : ClassMap<ParamSoc>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public ParamSocMap()
        {
            // Table associée
            Table("ParametresSociete");

            // Clé primaire
            Id(x => x.Ide, "Ide");

            // Mapping de chaqu'un des éléments
            Map(x => x.NomAbrege, "NomAbrege").Length(15).Unique() ;
            // Like NomAbrege, the full name is unique, so two rows in this table cannot share the
            // same Denomination.
            Map(x => x.Denomination, "Denomination").Length(255).Unique() ;
            Map(x => x.Adresse, "Adresse").Length(255) ;
            Map(x => x.CodePostal, "CodePostal").Length(15) ;
            Map(x => x.Localite, "Localite").Length(100) ;
            // Three characters, the same size as Pays.Code in PaysMap, though no foreign key links
            // the two.
            Map(x => x.CodePays, "CodePays").Length(3) ;
            Map(x => x.NumTel, "NumTel").Length(25) ;
            Map(x => x.NumFax, "NumFax").Length(25) ;
            Map(x => x.NumGsm, "NumGsm").Length(25) ;
            Map(x => x.EMail, "EMail").Length(100) ;
            Map(x => x.URL, "URL").Length(100) ;

            Map(x => x.OrgBqe1, "OrgBqe1").Length(25) ;
            Map(x => x.CptBqe1, "CptBqe1").Length(25) ;
            // The IBAN and BIC columns have no Length, so they take the default size.
            Map(x => x.IBAN1, "IBAN1") ;
            Map(x => x.BIC1, "BIC1") ;
            Map(x => x.OrgBqe2, "OrgBqe2").Length(25) ;
            Map(x => x.CptBqe2, "CptBqe2").Length(25) ;
            Map(x => x.IBAN2, "IBAN2") ;
            Map(x => x.BIC2, "BIC2") ;

            Map(x => x.PersonneResponsable, "PersonneResponsable").Length(25) ;
            Map(x => x.TitrePersonneResponsable, "TitrePersonneResponsable").Length(25) ;

            Map(x => x.AssujettiTva, "AssujettiTva");
            // Two characters, matching PaysTva.CodePays rather than the three used for CodePays
            // above.
            Map(x => x.CodePaysTva, "CodePaysTva").Length(2) ;
            Map(x => x.NumTva, "NumTva").Length(25) ;

            Map(x => x.RC, "RC").Length(25) ;
            Map(x => x.NumIBLC, "NumIBLC").Length(25) ;

            Map(x => x.NumEnregistrement, "NumEnregistrement").Length(25) ;
            Map(x => x.NumSerie, "NumSerie") ;
            Map(x => x.ModulesInstalles, "ModulesInstalles").Length(25) ;
            Map(x => x.ModulesActives, "ModulesActives").Length(25) ;
            Map(x => x.Extensions, "Extensions").Length(25) ;
            Map(x => x.LicenceProvisoire, "LicenceProvisoire") ;
            Map(x => x.CodeInstallation, "CodeInstallation").Length(10) ;

            // CodeLangueSoc1 to 4 and CodeLangueCli1 to 4 are eight separate two-character columns
            // rather than a collection.
            Map(x => x.CodeLangueSoc1, "CodeLangueSoc1").Length(2) ;
            Map(x => x.CodeLangueSoc2, "CodeLangueSoc2").Length(2) ;
            Map(x => x.CodeLangueSoc3, "CodeLangueSoc3").Length(2) ;
            Map(x => x.CodeLangueSoc4, "CodeLangueSoc4").Length(2) ;
            Map(x => x.CodeLangueCli1, "CodeLangueCli1").Length(2) ;
            Map(x => x.CodeLangueCli2, "CodeLangueCli2").Length(2) ;
            Map(x => x.CodeLangueCli3, "CodeLangueCli3").Length(2) ;
            Map(x => x.CodeLangueCli4, "CodeLangueCli4").Length(2) ;

            Map(x => x.Version, "Version").Length(10);
        }
    }
}
