/*
 * Maps the DocStatut enum to one-letter codes stored in a string column. GetValue turns an enum
 * value into its letter when writing, and GetInstance turns a stored letter back into the enum
 * when reading. The two switches must list the same pairs for every value to round-trip.
 */
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;
using System;

namespace SOLRELIO.GalreVik.Data
{
    public class DocStatutHandler : EnumStringType
    {
        public DocStatutHandler() : base(typeof(DocStatut))
        {

        }

        public override object GetValue(object code)
        {
            if (code == null)
                return string.Empty;
            switch ((DocStatut)code)
            {
                case DocStatut.Encours:
                    // The letters do not always follow the name: PartPaye is U, Replique G,
                    // Expedie L, Envoye S and PasEncore X.
                    return "E";
                case DocStatut.Imprime:
                    return "I";
                case DocStatut.Paye:
                    return "P";
                case DocStatut.EnAttenteTraitement:
                    return "A";
                case DocStatut.Cloture:
                    return "C";
                case DocStatut.Traite:
                    return "T";
                case DocStatut.PartPaye:
                    return "U";
                case DocStatut.Verrouille:
                    return "V";
                case DocStatut.Facture:
                    return "F";
                case DocStatut.Replique:
                    return "G";
                case DocStatut.NA:
                    return "N";
                case DocStatut.Expedie:
                    return "L";
                case DocStatut.Envoye:
                    return "S";
                case DocStatut.PasEncore:
                    return "X";
            }
            // An enum value with no letter is written as an empty string, just like null.
            return string.Empty;
        }

        public override object GetInstance(object code)
        {
            // The code is trimmed and upper-cased first, so " e" reads as Encours. Any unknown
            // letter falls back to Encours, and so does the empty string written for null or
            // unlisted values.
            switch (code.ToString().Trim().ToUpper())
            {
                case "E":
                    return DocStatut.Encours;
                case "I":
                    return DocStatut.Imprime;
                case "P":
                    return DocStatut.Paye;
                case "A":
                    return DocStatut.EnAttenteTraitement;
                case "C":
                    return DocStatut.Cloture;
                case "T":
                    return DocStatut.Traite;
                case "U":
                    return DocStatut.PartPaye;
                case "V":
                    return DocStatut.Verrouille;
                case "F":
                    return DocStatut.Facture;
                case "G":
                    return DocStatut.Replique;
                case "N":
                    return DocStatut.NA;
                case "L":
                    return DocStatut.Expedie;
                case "S":
                    return DocStatut.Envoye;
                case "X":
                    return DocStatut.PasEncore;
                default:
                    return DocStatut.Encours;
            }
        }

    }
}
