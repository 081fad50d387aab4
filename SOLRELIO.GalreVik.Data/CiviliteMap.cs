/*
 * Maps the courtesy title lookup to table Civilites, with labels and abbreviations in four
 * languages, an Ordre column and a Sexe value.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// AutoMapping table Civilites
    /// </summary>
    public class CiviliteMap : ClassMap<Civilite>
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public CiviliteMap()
        {
            Table("Civilites");
            // Built on ClassMap rather than a shared base, so the key is declared here and Id is
            // read through an IBitem cast, needing only to be reachable via that interface.
            Id(x => (x as IBitem).Id, "IdCivilite");
            Map(x => x.Ordre, "Ordre");
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            Map(x => x.AbreviationFR, "AbreviationFR");
            Map(x => x.AbreviationUK, "AbreviationUK");
            Map(x => x.AbreviationNL, "AbreviationNL");
            Map(x => x.AbreviationDE, "AbreviationDE");
            Map(x => x.Sexe, "Sexe");
        }
    }
}
