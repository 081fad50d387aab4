/*
 * Maps the Document entity onto the Documents table with FluentNHibernate: plain properties become
 * columns, related entities become foreign keys, and the lines become a child collection.
 * Everything is declared in the constructor, so the mapping is fixed once the map is built,
 * including the extension columns read from ExtFieldsManager. MapPostFields runs after every other
 * mapping.
 */
namespace SOLRELIO.GalreVik.Data
{
	using SOLRELIO.GalreVik.Core;
	using FluentNHibernate.Mapping;

	public class DocumentMap : BitemMap<Document>
	{
		public DocumentMap() : base("IdDocument")
		{
			Table("Documents");
            References(x => x.Journal, "IdJournal");
			Map(x => x.NumDoc);
			// CodeBar spans two columns, CodeBar and Glyphs, instead of the single column a plain
			// Map gives.
			Map(x => x.CodeBar).Columns.Add("CodeBar", "Glyphs");
			Map(x => x.DateDoc);
            Map(x => x.CowOrderId);
            Map(x => x.ModeLivraison);
            References(x => x.TiersLiv, "IdTiersLiv");
            References(x => x.Demandeur, "IdDemandeur");
            References(x => x.AdresseLiv, "IdAdresseLiv");
            References(x => x.FamRemTiers, "IdFamRemTiers");
            References(x => x.TiersFac, "IdTiersFac");
            References(x => x.TiersRep, "IdTiersRep");
            References(x => x.StockExp, "IdStockExp");
            References(x => x.StockDst, "IdStockDst");
            References(x => x.ModePaiementPrevu, "IdModePaiementPrevu");
            Map(x => x.CowPaymentMethod);
            Map(x => x.DelaiPaiement).Length(8);
			Map(x => x.DateEcheance);
			Map(x => x.DateLivPrev);
            References(x => x.Vendeur, "IdVendeur");
			Map(x => x.Libelle1);
			Map(x => x.Libelle2);
			Map(x => x.Certifie);
			Map(x => x.Valorise);
			Map(x => x.Livre);
            Map(x => x.PublierSurCow);
            Map(x => x.Picked);
			Map(x => x.Litige);
			Map(x => x.ModeTtc);
            // Joined on the target's Code property instead of its id. A CodeDevise with no
            // matching row loads as null rather than raising an error. The three TVA references
            // below work the same way.
            References(x => x.Devise,"CodeDevise").PropertyRef(x => x.Code).NotFound.Ignore();
			Map(x => x.TauxDevise);
            Map(x => x.NombreDecimalesQu);
            Map(x => x.NombreDecimalesPU);
			Map(x => x.NombreDecimalesDoc);
			Map(x => x.NombreExemplaires);
			Map(x => x.NombreColis);
			Map(x => x.EmplacementColis);
			Map(x => x.PrcRemise);
			Map(x => x.PrcEscompte);
			Map(x => x.DelaiEscompte);
			Map(x => x.FraisPortDev);
			Map(x => x.FraisAdminDev);
			Map(x => x.HorsPays);
            References(x => x.TvaDoc,"CodeTvaDoc").PropertyRef(x => x.Code).NotFound.Ignore();
            References(x => x.TvaFraisPort,"CodeTvaFraisPort").PropertyRef(x => x.Code).NotFound.Ignore();
            References(x => x.TvaFraisAdmin,"CodeTvaFraisAdmin").PropertyRef(x=>x.Code).NotFound.Ignore();
			Map(x => x.AcompteDev);
			Map(x => x.DateEscompte);
			Map(x => x.DifArrondiDev);
			Map(x => x.DifTvaDev);
			Map(x => x.TypeCde).Length(1);
			Map(x => x.Layout);
			Map(x => x.Statut);
			Map(x => x.FacNevMode);
			Map(x => x.FacNevRythme);
			Map(x => x.FacNevSaufBO);
			Map(x => x.VerifierFac);
			Map(x => x.Commissionne);
			Map(x => x.Range);
			Map(x => x.Cfid);
			Map(x => x.NombrePointsCfid);
			Map(x => x.ModeAttribPointCfid);
			Map(x => x.CoutPointCFidEur);
			Map(x => x.ValeurPointCFidEur);
			Map(x => x.TcaAFacturer);
			Map(x => x.CptPeriode).Length(7);
			Map(x => x.DateCptCen);
			Map(x => x.Notes).Length(10000);

			// Inverse leaves the IdDocument key to each item's own mapping. AllDeleteOrphan saves
			// and deletes items with their document, and deletes an item once it is removed from
			// Items. Items load sorted by NumLig.
			HasMany(x => x.Items).KeyColumn("IdDocument").OrderBy("NumLig").Inverse().Cascade.AllDeleteOrphan();

			Map(x => x.TotalBrutDev);
			Map(x => x.MontantRemiseArticlesDev);
			Map(x => x.MontantRemiseGlobaleDev);
			Map(x => x.MontantEscompteDev);
			Map(x => x.TotalTaxesDev);
			Map(x => x.TotalHtvaDev);
			Map(x => x.TotalTvaDev);
			Map(x => x.TotalTtcDev);
			Map(x => x.TotalBoTtcDev);
			// ReadOnly means the value is loaded but never inserted or updated, so changes to this
			// property are not saved. TotalOuvTtcEur works the same way.
			Map(x => x.TotalOuvTtcDev).ReadOnly();
			Map(x => x.TotalAchatHtvaEur);
			Map(x => x.TotalHTvaEur);
			Map(x => x.TotalMatHtvaEur);
			Map(x => x.TotalTtcEur);
			Map(x => x.TotalBoTtcEur);
			Map(x => x.TotalOuvTtcEur).ReadOnly();
			Map(x => x.PoidsTotal);
			DynamicComponent(x => x.AttributsExt,
				c => {
						// Read-only, so the IdDocument column shows in the dictionary without this
						// component writing it again.
						c.Map("IdDocument").ReadOnly();
						// The extension field list is read once, when this map is built. Fields
						// added later are not mapped until the mapping is built again.
						foreach (var extField in ExtFieldsManager.GetAttributsExt("Documents"))
							c
								.Map(extField.Name)
								.CustomType(extField.Type);
				});

			MapPostFields();
		}

	}
}
