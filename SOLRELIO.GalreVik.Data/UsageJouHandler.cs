/*
 * Stores UsageJouEnum as one letter per value: Compta C, Facturation F, RemiseEnBanque R, Tenue T,
 * Stock S, Vente V and Multi M. GetInstance reads those letters back when loading, so both
 * switches must list the same pairs.
 */
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;
using System;

namespace SOLRELIO.GalreVik.Data
{
    public class UsageJouHandler : EnumStringType
    {
        public UsageJouHandler() : base(typeof(UsageJouEnum))
        {

        }

        public override object GetValue(object code)
        {
            if (code == null)
                return string.Empty;
            switch ((UsageJouEnum)code)
            {
                case UsageJouEnum.Compta:
                    return "C";
                case UsageJouEnum.Facturation:
                    return "F";
                case UsageJouEnum.RemiseEnBanque:
                    return "R";
                case UsageJouEnum.Tenue:
                    return "T";
                case UsageJouEnum.Stock:
                    return "S";
                case UsageJouEnum.Vente:
                    return "V";
                case UsageJouEnum.Multi:
                    return "M";
            }
            // An enum value with no letter is written as an empty string, just like null.
            return string.Empty;
        }

        public override object GetInstance(object code)
        {
            // The code is trimmed and upper-cased before matching, so " s " gives Stock. An
            // unknown or empty code falls back to Compta, so an empty value written by GetValue
            // reads back as Compta.
            switch (code.ToString().Trim().ToUpper())
            {
                case "C":
                    return UsageJouEnum.Compta;
                case "F":
                    return UsageJouEnum.Facturation;
                case "R":
                    return UsageJouEnum.RemiseEnBanque;
                case "T":
                    return UsageJouEnum.Tenue;
                case "S":
                    return UsageJouEnum.Stock;
                case "V":
                    return UsageJouEnum.Vente;
                case "M":
                    return UsageJouEnum.Multi;
                default:
                    return UsageJouEnum.Compta;
            }
        }
    }
}
