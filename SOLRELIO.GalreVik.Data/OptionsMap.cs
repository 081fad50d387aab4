/*
 * Maps Options onto the Options table for NHibernate, with an IdOption key, one currency reference
 * and many flat columns. Four Tva references take their key from subqueries on Parametres rather
 * than from an Options column. Each subquery picks one row by Nom, and that value is matched
 * against the target's Code. All five references ignore an unmatched code, so the property loads
 * as null instead of failing.
 */
using FluentNHibernate.Mapping;

using SOLRELIO;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Data
{
  public class OptionsMap : ClassMap<Options>
  {
    public OptionsMap()
    {
      Table("Options");

      Id(x => x.Id).Column("IdOption");

      // The currency is found by comparing CodeDeviseReference with the target's Code rather than
      // its Id. With NotFound.Ignore, a code that matches no row gives null rather than an
      // exception.
      References(x => x.DeviseReference, "CodeDeviseReference").PropertyRef(d => d.Code).NotFound.Ignore();
      Map(x => x.TauxDeviseReference);
      Map(x => x.NombreDecimalesDeviseReference);

      Map(x => x.NombreDecimalesQu);
      Map(x => x.NombreDecimalesPU);

      Map(x => x.UseStrategieFacNev);
      Map(x => x.CowExterneLie);

      Map(x => x.DefaultTiersAssujettiTva);
      
      // The key comes from the Valeur of the Parametres row whose Nom is given. Because it is a
      // formula, it is computed on load, and saving Options does not write it back to Parametres.
      References(x => x.TvaFraisPortVente).PropertyRef(x => x.Code)
        .Formula("(SELECT p.Valeur FROM Parametres p WHERE p.Nom = 'TvaPortVen')").NotFound.Ignore();
      // Same subquery pattern as above, reading a different Parametres row.
      References(x => x.TvaFraisAdminVente).PropertyRef(x => x.Code)
        .Formula("(SELECT p.Valeur FROM Parametres p WHERE p.Nom = 'TvaFAdmVen')").NotFound.Ignore();

      // Length sets the size of the string column when the schema is generated from this mapping,
      // here 8 characters.
      Map(x => x.DefaultCliDelaiPaiement).Length(8);
      Map(x => x.DefaultCliGererBO);
      Map(x => x.DefaultCliMailAccuseRecept);
      Map(x => x.DefaultCliMailAccuseLecture);
      Map(x => x.DefaultCliLimiteCredit);
      Map(x => x.DefaultCliRetardPaieAutorise);

      // These two follow the same subquery pattern with their own Nom values. A missing row leaves
      // the property null.
      References(x => x.TvaFraisPortAchat).PropertyRef(x => x.Code)
        .Formula("(SELECT p.Valeur FROM Parametres p WHERE p.Nom = 'TvaPortAch')").NotFound.Ignore();
      References(x => x.TvaFraisAdminAchat).PropertyRef(x => x.Code)
        .Formula("(SELECT p.Valeur FROM Parametres p WHERE p.Nom = 'TvaFAdmAch')").NotFound.Ignore();

      Map(x => x.DefaultFouDelaiPaiement).Length(8);
      Map(x => x.DefaultFouDelaiEscompte);
      Map(x => x.DefaultFouGererBO);
      Map(x => x.DefaultFouMailAccuseRecept);
      Map(x => x.DefaultFouMailAccuseLecture);

      // These are plain columns, and the mapping itself never advances ProchainAliasTiers. Any
      // numbering happens in code that reads and saves this entity.
      Map(x => x.NumAutoTiers);
      Map(x => x.NbrDigAliasTiers);
      Map(x => x.ProchainAliasTiers).Length(15);

      Map(x => x.NumAutoArt);
      Map(x => x.NbrDigRefArt);
      Map(x => x.ProchainRefArt).Length(25);

      Map(x => x.NumAutoArtSect1);
      Map(x => x.NumAutoArtSect2);
      Map(x => x.NumAutoArtSect3);
      Map(x => x.NumAutoArtSect4);
      Map(x => x.NumAutoArtSect5);

      Map(x => x.NumLotAuto);
      Map(x => x.NewArtCodebarMode);
      Map(x => x.ArtImageMaxWidth);
      Map(x => x.ArtImageMaxHeight);
      Map(x => x.ProchainCodebar).Length(25);

      Map(x => x.MajAutoPrixSpec);
      Map(x => x.CtrlStockMin);
      Map(x => x.CtrlStockLot);
      Map(x => x.CtrlPrixVenteMin);
      Map(x => x.CtrlSoldeTiers);
      Map(x => x.CtrlLimiteCredit);

      Map(x => x.CalculRemise);
      Map(x => x.ComportementRemise);

      Map(x => x.ProchainNumLot).Length(25);
      Map(x => x.PickingListLayout).Length(250);

      Map(x => x.UseCodeStockDefArt);
      Map(x => x.UseCasierDefArt);

      Map(x => x.UsePAGenIfNotPAFouDocAch);
      Map(x => x.UseDpaDocInStock);
      Map(x => x.UseDpaDocPA);

      // This is a plain two-character column rather than a reference. It is sized like
      // Langue.Code, but this mapping does not check it against the Langues table.
      Map(x => x.CodeLangueIncoterm).Length(2);

      Map(x => x.CptType);
      Map(x => x.CptServerType);
      Map(x => x.CptSoc).Length(25);
      
      Map(x => x.AuditeLevel);
      Map(x => x.AllowTcaSavedToFac);
      Map(x => x.AllowSuiteNecNotDeliv);
      Map(x => x.AllowDocCliToTca);
      Map(x => x.ChangeVendeurDocSuite);
      Map(x => x.SetVendeurFromUser);

      Map(x => x.DocCliUseAdrLiv);
      Map(x => x.DocCliUseCliFac);
      Map(x => x.DocCliUseDateLiv);
      Map(x => x.DocCliUseDevise);
      Map(x => x.DocCliUseEscompte);
      Map(x => x.DocCliUseFraisPort);
      Map(x => x.DocCliUseFraisAdmin);
      Map(x => x.DocCliUseLib2);
      Map(x => x.DocCliUseNombreColis);
      Map(x => x.DocCliUseNotes);
      Map(x => x.DocCliUseRemise);
      Map(x => x.DocCliUseRepres);
      Map(x => x.DocCliUseVendeur);
      Map(x => x.DocCliUseDescripArt);
      // Tab stops are stored as one string of up to 50 characters, which the mapping does not
      // split.
      Map(x => x.DocCliTabStops).Length(50);

      Map(x => x.DocFouUseAdrLiv);
      Map(x => x.DocFouUseDateLiv);
      Map(x => x.DocFouUseDevise);
      Map(x => x.DocFouUseEscompte);
      Map(x => x.DocFouUseFraisPort);
      Map(x => x.DocFouUseFraisAdmin);
      Map(x => x.DocFouUseLib2);
      Map(x => x.DocFouUseNombreColis);
      Map(x => x.DocFouUseNotes);
      Map(x => x.DocFouUseRemise);
      Map(x => x.DocFouUseVendeur);
      Map(x => x.DocFouUseDescripArt);
      Map(x => x.DocFouTabStops).Length(50);

      Map(x => x.DocCashUseLib1);
      Map(x => x.DocCashUseNotes);
      Map(x => x.DocCashUseVendeur);
      Map(x => x.DocCashTabStops).Length(50);

      Map(x => x.DocFinUseDevise);

      Map(x => x.NoColTiersDateDernTrans);

      Map(x => x.DefaultArtTtc);
      Map(x => x.ScanArtDisabled);
      Map(x => x.UseUniteFacturation);
      Map(x => x.UseQuParUnite);
      Map(x => x.SimplifiedQuParUnite);
      
      Map(x => x.CodeBarParLot);
      
      Map(x => x.DefaultCliCfid);
      Map(x => x.CfidModeAttribPoint);
      Map(x => x.CfidCoutPoint);
      Map(x => x.CfidValeurPoint);
      Map(x => x.CfidJoursValidPoint);
      Map(x => x.CfidNbPointsMin);
      
      Map(x => x.XHoraireHeureDeb);
      Map(x => x.XHoraireHeureFin);

      Map(x => x.FacNevBoundDate);
      Map(x => x.TcaCenBoundDate);
      Map(x => x.CptCenBoundDate);
      
      Map(x => x.NevAskSetLivre);
      Map(x => x.SelectDialogOnF11);

      Map(x => x.DateCalStock);
      Map(x => x.DateCloStock);
    }
  }
}
