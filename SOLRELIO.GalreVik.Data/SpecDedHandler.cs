/*
 * Stores SpecDedEnum as a one-letter code, with Specifiee as S and Deduite as D.
 */
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;
using System;

namespace SOLRELIO.GalreVik.Data
{
    public class SpecDedHandler : EnumStringType
    {
        public SpecDedHandler() : base(typeof(SpecDedEnum))
        {

        }

        public override object GetValue(object code)
        {
            if (code == null)
                return string.Empty;
            switch ((SpecDedEnum)code)
            {
                case SpecDedEnum.Specifiee:
                    return "S";
                case SpecDedEnum.Deduite:
                    return "D";
            }
            // Any other enum value is written as an empty string.
            return string.Empty;
        }

        public override object GetInstance(object code)
        {
            // Trimmed and upper-cased; any code other than D, including the empty string written
            // for null, reads back as Specifiee.
            switch (code.ToString().Trim().ToUpper())
            {
                case "D":
                    return SpecDedEnum.Deduite;
                case "S":
                    return SpecDedEnum.Specifiee;
                default:
                    return SpecDedEnum.Specifiee;
            }
        }

    }
}
