/*
 * Defines the FluentNHibernate mapping for articles in the Articles table. It covers scalar
 * columns, many-to-one references to categories, suppliers, VAT and account codes, four child
 * collections and a dynamic set of extension columns. The child collections (keys, supplier
 * prices, taxes and images) are owned by the child rows and are saved and deleted along with the
 * article. Extension columns are read from ExtFieldsManager when this mapping is constructed, so
 * the mapped shape depends on what that call returns at that moment.
 */
using System;
using System.Data;
using FluentNHibernate.Mapping;
using SOLRELIO.GalreVik.Core;
using NHibernate.Type;

namespace SOLRELIO.GalreVik.Data
{
	public class ArticleMap : BitemMap<Article>
	{
		public ArticleMap() : base("IdArticle")
		{
			Table("Articles");

			Map(x => x.Reference).Length(REFART_LENGTH).Unique();
			Map(x => x.LibelleFR).Length(100);
			Map(x => x.LibelleUK).Length(100);
			Map(x => x.LibelleNL).Length(100);
			Map(x => x.LibelleDE).Length(100);

			Map(x => x.GestionManu);
			Map(x => x.Compose);
			Map(x => x.Deplacement);
			Map(x => x.SousTotal);
			Map(x => x.Style);
			Map(x => x.EstFraisTaxe);
			Map(x => x.GererStock);
			Map(x => x.Publier);
			Map(x => x.PublierSurCow);
			Map(x => x.Etiquette);
			Map(x => x.PrixTempsReel);
			Map(x => x.PrixInvariable);

			References(x => x.Categorie, "IdCategArticles");
			References(x => x.Fabricant, "IdFabricant");
			References(x => x.CategCliPrix2, "IdCategCliPrix2");
			References(x => x.CategCliPrix3, "IdCategCliPrix3");
			References(x => x.CategCliPrix4, "IdCategCliPrix4");
			References(x => x.CategCliPrix5, "IdCategCliPrix5");
			References(x => x.FamilleRemise, "IdFamRemArticles");
			// These four references are joined on the target's Code rather than its key.
			// NotFound.Ignore leaves the property null when no row has that code, instead of
			// failing the load.
			References(x => x.TvaAchat, "CodeTvaAchat").PropertyRef(x => x.Code).NotFound.Ignore();
			References(x => x.TvaVente, "CodeTvaVente").PropertyRef(x => x.Code).NotFound.Ignore();
			References(x => x.ImputAchat, "CodeImputAchat").PropertyRef(x => x.Code).NotFound.Ignore();
			References(x => x.ImputVente, "CodeImputVente").PropertyRef(x => x.Code).NotFound.Ignore();
			Map(x => x.IntraCodeMarch);
			Map(x => x.UrlFicheProduitFouFR).Length(250);
			Map(x => x.UrlFicheProduitFouUK).Length(250);
			Map(x => x.UrlFicheProduitFouNL).Length(250);
			Map(x => x.UrlFicheProduitFouDE).Length(250);

			// CodeBar spans two columns, CodeBar and Glyphs, so the property's type has to read
			// and write both of them.
			Map(x => x.CodeBar).Columns.Add("CodeBar", "Glyphs");
			References(x => x.Fournisseur, "IdFournisseur");
			Map(x => x.RefArtFab).Length(REFARTFAB_LENGTH);
			Map(x => x.RefArtFou).Length(REFARTFOU_LENGTH);
			Map(x => x.DelaiLivraison);

			Map(x => x.CodeDeviseAchat).Length(3);
			Map(x => x.PrixBrutDev);
			Map(x => x.DatePrixBrutDev);

			Map(x => x.CodeDeviseAchatNew).Length(3);
			Map(x => x.PrixBrutDevNew);
			Map(x => x.DatePrixBrutDevNew);

			Map(x => x.PrixAchatDev);

			Map(x => x.PrixVente1);
			Map(x => x.PrixVente2);
			Map(x => x.PrixVente3);
			Map(x => x.PrixVente4);
			Map(x => x.PrixVente5);
			Map(x => x.PrixVenteMin);
			Map(x => x.PrixVente1Ttc);
			Map(x => x.PrixVente2Ttc);
			Map(x => x.PrixVente3Ttc);
			Map(x => x.PrixVente4Ttc);
			Map(x => x.PrixVente5Ttc);
			Map(x => x.PrixVenteMinTtc);

			Map(x => x.FormuleAch).Length(255);
			Map(x => x.Formule1).Length(255);
			Map(x => x.Formule2).Length(255);
			Map(x => x.Formule3).Length(255);
			Map(x => x.Formule4).Length(255);
			Map(x => x.Formule5).Length(255);
			Map(x => x.FormuleMin).Length(255);
			Map(x => x.FormulesTtc);
			Map(x => x.DateEffet);

			Map(x => x.UniteFac);
			Map(x => x.Unite);
			Map(x => x.NombrePointsCfid);
			Map(x => x.PoidsUnit);
			Map(x => x.QuDef);
			Map(x => x.NumLotDef);
			Map(x => x.Packing);
			Map(x => x.QuAchatMin);
			Map(x => x.QuParUniteAchat);
			Map(x => x.QuVenteMin);
			Map(x => x.QuParUniteVente);
			Map(x => x.CoteCow);

			Map(x => x.RotQuVen);
			Map(x => x.RotNbDocVen);
			Map(x => x.RotQuMoyMensu);
			// ReadOnly keeps NHibernate from writing RotCode on insert or update; the value is
			// only read back from the table.
			Map(x => x.RotCode).ReadOnly();

			Map(x => x.QuStock);
			Map(x => x.QuPrep);
			Map(x => x.QuPret);
			Map(x => x.QuEmpr);
			Map(x => x.QuCdeCli);
			Map(x => x.QuCdeFou);

			// PMP, like RotCode, is read by this mapping but never written.
			Map(x => x.PMP).ReadOnly();
			Map(x => x.DPA);

			Map(x => x.Statut);
			Map(x => x.DescriptionFR);
			Map(x => x.DescriptionUK);
			Map(x => x.DescriptionNL);
			Map(x => x.DescriptionDE);
			Map(x => x.Commentaire);
			Map(x => x.Notes).Length(10000);

			// Inverse leaves the IdArticle foreign key to the child side. AllDeleteOrphan saves
			// and deletes children together with the article, and deletes a child row once it is
			// removed from the collection.
			HasMany(x => x.Cles).KeyColumn("IdArticle").OrderBy("Cle").Inverse().Cascade.AllDeleteOrphan();
			HasMany(x => x.PrixFou).KeyColumn("IdArticle").OrderBy("IdFournisseur").Inverse().Cascade.AllDeleteOrphan();
			HasMany(x => x.Taxes).KeyColumn("IdArticle").OrderBy("IdTaxe").Inverse().Cascade.AllDeleteOrphan();
			// Images are also lazy-loaded, so the image rows are fetched only when the collection
			// is first accessed.
			HasMany(x => x.Images).KeyColumn("IdArticle").OrderBy("Ordre").Inverse().Cascade.AllDeleteOrphan().LazyLoad();

			DynamicComponent(x => x.AttributsExt, c =>
			{
				// The PK is mapped a second time (as a non-PK to obtain 'AttributsExt.IdArticle')
				c.Map("IdArticle").ReadOnly(); // it is read-only (the value is primary managed as 'IdArticle')

				// One dynamic property is mapped per extension field, with the field's name as the
				// column and its Type as the custom type. The list is fetched each time this
				// constructor runs.
				foreach (var extField in ExtFieldsManager.GetAttributsExt("Articles"))
					c.Map(extField.Name).CustomType(extField.Type);
			});

			MapPostFields();
		}
	}
}
