/*
 * Maps Taxe onto the Taxes table through BitemMap, with IdTaxe as the key column and a unique Code
 * of up to 25 characters. It also maps labels, a formula, and purchase and sale codes.
 */
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
    /// <summary>
    /// Mapping de Taxe
    /// </summary>
    public class TaxeMap : BitemMap<Taxe>
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        public TaxeMap() : base("IdTaxe")
        {
            // Table associée
            Table("Taxes");

            // Mapping de chaqu'un des éléments
            Map(x => x.Code, "Code").Length(25).Unique();
            // The property UsageTaxe is stored in a column named UsageTax, one character wide.
            Map(x => x.UsageTaxe, "UsageTax").Length(1);
            Map(x => x.FiltrePays, "FiltrePays");
            Map(x => x.LibelleFR, "LibelleFR");
            Map(x => x.LibelleUK, "LibelleUK");
            Map(x => x.LibelleNL, "LibelleNL");
            Map(x => x.LibelleDE, "LibelleDE");
            Map(x => x.FormulesTtc, "FormulesTtc");
            Map(x => x.Formule, "Formule").Length(255);
            // Purchase and sale VAT codes take five characters, while CodeImputAchat and
            // CodeImputVente take ten.
            Map(x => x.CodeTvaAchat, "CodeTvaAchat").Length(5);
            Map(x => x.CodeTvaVente, "CodeTvaVente").Length(5);
            Map(x => x.CodeImputAchat, "CodeImputAchat").Length(10);
            Map(x => x.CodeImputVente, "CodeImputVente").Length(10);
            MapPostFields();
        }

    }
}
