/*
 * Stores TypeTiersEnum as one letter, C for Client and F for Fournisseur, and reads that letter
 * back into the enum.
 */
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;
using System;

namespace SOLRELIO.GalreVik.Data
{
    public class TypeTiersHandler : EnumStringType
    {
        public TypeTiersHandler() : base(typeof(TypeTiersEnum))
        {

        }

        public override object GetValue(object code)
        {
            if (code == null)
                return string.Empty;
            switch ((TypeTiersEnum)code)
            {
                case TypeTiersEnum.Client:
                    return "C";
                case TypeTiersEnum.Fournisseur:
                    return "F";
            }
            return string.Empty;
        }

        public override object GetInstance(object code)
        {
            // Trimmed and upper-cased, so "f" reads as Fournisseur; any other code, including the
            // empty string written for null, reads as Client.
            switch (code.ToString().Trim().ToUpper())
            {
                case "C":
                    return TypeTiersEnum.Client;
                case "F":
                    return TypeTiersEnum.Fournisseur;
                default:
                    return TypeTiersEnum.Client;
            }
        }
    }
}
