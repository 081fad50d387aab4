/*
 * Maps the DocItem entity onto the DocItems table for NHibernate through Fluent NHibernate,
 * pairing each property with a column and linking document, parent, origin and order lines, VAT
 * and imputation by foreign key. All mapping happens in the constructor: the base map receives the
 * id column, plain and reference properties follow, extension columns from ExtFieldsManager fill a
 * dynamic component, and MapPostFields runs last.
 */
using System;
using SOLRELIO.GalreVik.Core;
using FluentNHibernate.Mapping;

namespace SOLRELIO.GalreVik.Data
{
  public class DocItemMap: BitemMap<DocItem>
  {
    public DocItemMap(): base("IdDocItem")
    {
      this.Table("DocItems");
      // Each References call is a many-to-one link whose foreign key column, such as IdDocument,
      // is stored in this table.
      this.References(x => x.Document, "IdDocument");
      this.Map(x => x.NumLig, "NumLig");
      this.Map(x => x.DateMvt, "DateMvt");
      this.Map(x => x.DateMvtEff, "DateMvtEff");
      this.Map(x => x.Style, "Style");
      this.Map(x => x.TypeTot, "TypeTot");
      this.Map(x => x.EstFraisTaxe, "EstFraisTaxe");
      // Length sets the column size NHibernate uses for parameters and schema generation; Libelle
      // allows 10000 while Remarque keeps the default.
      this.Map(x => x.Poste, "Poste").Length(5);
      this.Map(x => x.IdArtLot, "IdArtLot");
      this.Map(x => x.RefArticle, "RefArticle").Length(40);
      this.Map(x => x.CodeVentil1, "CodeVentil1").Length(8);
      this.Map(x => x.CodeVentil2, "CodeVentil2").Length(8);
      this.Map(x => x.CodeVentil3, "CodeVentil3").Length(8);
      this.Map(x => x.NumSerie, "NumSerie").Length(25);
      this.Map(x => x.NumLot, "NumLot").Length(25);
      this.Map(x => x.CodeStock, "CodeStock").Length(5);
      this.Map(x => x.Casier, "Casier").Length(10);
      this.Map(x => x.Libelle, "Libelle").Length(10000);
      this.Map(x => x.Remarque, "Remarque");
      this.Map(x => x.RefArtFou, "RefArtFou").Length(40);
      this.Map(x => x.RefArtFab, "RefArtFab").Length(40);
      this.Map(x => x.UniteFac, "UniteFac");
      this.Map(x => x.Unite, "Unite").Length(10);
      this.Map(x => x.QuParUnite, "QuParUnite");
      this.Map(x => x.ConditPrix, "ConditPrix");
      this.Map(x => x.FormulePU, "FormulePU").Length(25);
      this.References(x => x.FamRemTiers, "IdFamRemTiers");
      this.Map(x => x.QuChild, "QuChild");
      this.Map(x => x.ChildInverse, "ChildInverse");
      this.Map(x => x.PrixUnitAchatEurHtva, "PrixUnitAchatEurHtva");
      this.Map(x => x.PrixTarifDev, "PrixTarifDev");
      this.Map(x => x.PrixTarifEurHtva, "PrixTarifEurHtva");
      this.Map(x => x.PrixVenteMinDev, "PrixVenteMinDev");
      this.Map(x => x.PrixVenteMinEurHtva, "PrixVenteMinEurHtva");
      this.Map(x => x.BestPriceDev, "BestPriceDev");
      this.Map(x => x.BestPriceEurHtva, "BestPriceEurHtva");
      this.Map(x => x.PrixUnitDev, "PrixUnitDev");
      this.Map(x => x.PrixUnitEurHtva, "PrixUnitEurHtva");
      this.Map(x => x.PoidsUnit, "PoidsUnit");
      this.Map(x => x.NombreUnitesInitiale, "NombreUnitesInitiale");
      this.Map(x => x.NombreUnites, "NombreUnites");
      this.Map(x => x.QuInitiale, "QuInitiale");
      this.Map(x => x.Qu, "Qu");
      this.Map(x => x.QuSuite, "QuSuite");
      this.Map(x => x.QuCOF, "QuCOF");
      // ReadOnly leaves QuSolde and QuSolde2 out of inserts and updates, so values set on the
      // entity are only loaded, never written.
      this.Map(x => x.QuSolde, "QuSolde").ReadOnly();
      this.Map(x => x.QuSolde2, "QuSolde2").ReadOnly();
      this.Map(x => x.RemiseUnitDev, "RemiseUnitDev");
      this.Map(x => x.PrcRemise, "PrcRemise");
      this.Map(x => x.PrcRemise2, "PrcRemise2");
      // PropertyRef joins CodeTva to the target's Code property instead of its id, and
      // NotFound.Ignore yields a null Tva rather than an exception when no row has that code.
      this.References(x => x.Tva, "CodeTva").PropertyRef(x => x.Code).NotFound.Ignore();
      this.References(x => x.Imputation, "CodeImput").PropertyRef(x => x.Code).NotFound.Ignore();
      this.Map(x => x.CodePaysOrg, "CodePaysOrg");
      this.Map(x => x.IntraCodeMarch, "IntraCodeMarch");
      this.Map(x => x.PrixNetAchatEurHtva, "PrixNetAchatEurHtva");
      this.Map(x => x.PrixBrutDev, "PrixBrutDev");
      this.Map(x => x.PrixNetDev, "PrixNetDev");
      this.Map(x => x.PrixNetEurHtva, "PrixNetEurHtva");
      this.Map(x => x.TaxesDev, "TaxesDev");
      this.Map(x => x.TaxesEurHtva, "TaxesEurHtva");
      this.Map(x => x.PoidsTot, "PoidsTot");
      this.Map(x => x.NombrePointsCfid, "NombrePointsCfid");
      this.Map(x => x.IdRacine, "IdRacine");
      this.Map(x => x.IdMiroir, "IdMiroir");
      // These three self references point a line at other DocItems rows: its parent, origin and
      // order line.
      this.References(x => x.DocItemParent, "IdDocItemParent");
      this.References(x => x.DocItemOrg, "IdDocItemOrg");
      this.References(x => x.DocItemCde, "IdDocItemCde");
      this.Map(x => x.DateLivPrev, "DateLivPrev");
      this.Map(x => x.RefLivFou, "RefLivFou").Length(25);
      this.Map(x => x.Etiquettes, "Etiquettes");
      this.Map(x => x.DateEtiqu, "DateEtiqu");
      this.Map(x => x.NumColis, "NumColis");
      this.DynamicComponent(x => x.AttributsExt, c =>
      {
        // IdDocItem is already the id column, so it is mapped read-only here to keep the same
        // column from being written twice.
        c.Map("IdDocItem").ReadOnly();
        // The extension field list is read when this map is built, so fields added later appear
        // only after mappings are rebuilt; each becomes a DocItems column named f.Name with type
        // f.Type.
        foreach (var f in ExtFieldsManager.GetAttributsExt("DocItems"))
        {
          c.Map(f.Name).CustomType(f.Type);
        }
      });
      this.MapPostFields();
    }
  }
}
