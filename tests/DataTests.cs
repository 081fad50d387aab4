/*
 * Exercises the data layer against a live PostgreSQL test database. One dossier is signed in once
 * for the whole class, and each test opens its own context from it, writes entities, and then
 * reads them back in the same context or a fresh one to check what reached the database. The class
 * is in the "database" collection, so the shared fixture creates and seeds the database before
 * these tests run, and xUnit does not run them alongside the other classes of that collection.
 * Tests depend on seeded reference rows (country, language, VAT rates, journals, options), which
 * they look up by code.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using NHibernate.Criterion;
using SOLRELIO.GalreVik.Core;
using SOLRELIO.Special;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    /// <summary>Core and Data work through Dossier.OpenContext() on the PostgreSQL test dossier.</summary>
    [Collection("database")]
    public class DataTests
    {
        /// <summary>
        /// Static initialisation calls SignIn once for the class. If the login assertion fails, the
        /// type initializer throws and every test in the class fails with it.
        /// </summary>
        static readonly Dossier _dossier = SignIn();

        static Dossier SignIn()
        {
            var dossier = new Dossier("Demo", SOLRELIO.GalreVik.Data.DataService.GetService());
            Assert.True(dossier.Login("admin", "demo"));
            return dossier;
        }

        /// <summary>
        /// Builds an unsaved customer with alias and name set, and with country and language taken
        /// from seeded rows found by code. Callers save it themselves, and may first turn it into a
        /// supplier by clearing IsCli and setting IsFou.
        /// </summary>
        static Tiers NewClient(Context context, string alias)
        {
            var tiers = new Tiers { Alias = alias, Nom = "Client " + alias, IsCli = true };
            tiers.Pays = context.Pays.Get(p => p.Code == "BE");
            tiers.Langue = context.Langues.Get(l => l.Code == "FR");
            return tiers;
        }

        [Fact]
        public void InsertUpdateSaveDeleteReloadWithValidation()
        {
            using (var context = _dossier.OpenContext())
            {
                // Alias is left unset so that validation inside Insert must reject the entity, and
                // the message is expected to name the missing field between asterisks.
                var invalid = new Tiers { Nom = "Sans alias" };
                var ex = Assert.Throws<AppValidationException>(() => context.Insert(invalid));
                Assert.Contains("*** Alias ***", ex.Message);

                var stock = new Stock { Code = "DEP1", Nom = "Dépôt" };
                context.Insert(stock);
                // After the flush, the test expects both IsNew and IsChanged to be false on the
                // inserted stock.
                context.Flush();
                Assert.False(stock.IsNew);
                Assert.False(stock.IsChanged);

                stock.Nom = "Dépôt central";
                // Changing a property of a tracked entity is expected to make the context dirty
                // before any Save.
                Assert.True(context.IsDirty);
                context.Save(stock);
                // Clear detaches everything, so the following Get has to read the row from the
                // database rather than return the instance already held.
                context.Clear();
                var loaded = context.Stocks.Get(stock.Id);
                Assert.Equal("Dépôt central", loaded.Nom);

                // The raw SQL update goes around the context. Reload must refresh the instance
                // already loaded from the row, not keep its in-memory name.
                context.SqlQuery("UPDATE Stocks SET Nom = 'Renommé' WHERE Code = 'DEP1'");
                context.Stocks.Reload(loaded);
                Assert.Equal("Renommé", loaded.Nom);

                context.Delete(loaded);
                context.Clear();
                // After Delete and Clear, Get with the old id is expected to return null rather
                // than throw.
                Assert.Null(context.Stocks.Get(stock.Id));
            }
        }

        [Fact]
        public void ChildCollectionsAndLocalitiesAreSavedAndReloaded()
        {
            // Ids are kept outside the using blocks so that later contexts, which share no tracked
            // objects with the first, can reload the same rows.
            Guid idArticle, idTiers;
            using (var context = _dossier.OpenContext())
            {
                var fournisseur = NewClient(context, "PFOU");
                fournisseur.IsCli = false;
                fournisseur.IsFou = true;
                // The address points back to its supplier and is expected to be stored by the
                // single Save of the supplier.
                fournisseur.Adresses.Add(new AdresseLiv { Tiers = fournisseur, Nom = "Entrepôt", Pays = fournisseur.Pays });
                context.Save(fournisseur);
                var article = new Article { Reference = "ART-PF", LibelleFR = "Scie", TvaVente = context.TvaVentes.Get(t => t.Code == "21") };
                // Two supplier prices, 10 and 12, are added as children of the article, so the
                // second context should count 2.
                foreach (var prix in new[] { 10m, 12m })
                    article.PrixFou.Add(new ArtPrixFou { Article = article, Fournisseur = fournisseur, Unite = "PCE", Remarque = "Prix net", PrixAchatDev = prix });
                context.Save(article);
                context.Save(new Localite { Pays = fournisseur.Pays, CodePostal = "1000", Nom = "Bruxelles" });
                idArticle = article.Id;
                idTiers = fournisseur.Id;
            }
            // The second context checks that both child collections were persisted, then removes
            // one price and saves only the parent article.
            using (var context = _dossier.OpenContext())
            {
                Assert.Equal("Entrepôt", context.Tiers.Get(idTiers).Adresses.Single().Nom);
                var article = context.Articles.Get(idArticle);
                Assert.Equal(2, article.PrixFou.Count);
                article.PrixFou.RemoveAt(0);
                context.Save(article);
            }
            // The third context confirms that the removal reached the database (one price left)
            // and that the locality saved in the first context is found by its postal code.
            using (var context = _dossier.OpenContext())
            {
                Assert.Single(context.Articles.Get(idArticle).PrixFou);
                Assert.Equal("Bruxelles", context.Localites.Get(l => l.CodePostal == "1000").Nom);
            }
        }

        [Fact]
        public void QueriesByKeyFilterOrderDistinctSqlAndDelete()
        {
            using (var context = _dossier.OpenContext())
            {
                // Codes are saved out of order (Q2, Q1, Q3), so the descending sort in the query
                // is what yields Q3, Q2, Q1.
                foreach (var code in new[] { "Q2", "Q1", "Q3" })
                    context.Save(new Stock { Code = code, Nom = code == "Q3" ? "Nord" : "Sud" });

                var list = context.Stocks.GetList(s => s.Code.IsLike("Q%"), s => s.Code, OrderDirection.Desc);
                Assert.Equal(new[] { "Q3", "Q2", "Q1" }, list.Select(s => s.Code).ToArray());
                // The entity from the list must compare equal to the one fetched again by its id
                // within the same context.
                Assert.Equal(list[1], context.Stocks.Get(list[1].Id));
                Assert.Equal("Q1", context.Stocks.Get(s => s.Code == "Q1").Code);
                // The first element of the raw SQL result is the count. Convert.ToInt64 accepts
                // whichever numeric type the driver returns for count(*).
                Assert.Equal(3L, Convert.ToInt64(context.SqlQuery("SELECT count(*) FROM Stocks WHERE Code LIKE 'Q%'")[0]));

                var fournisseur = NewClient(context, "QFOU");
                fournisseur.IsCli = false;
                fournisseur.IsFou = true;
                context.Save(NewClient(context, "QCLI"));
                context.Save(fournisseur);
                // Clients and Fournisseurs are filtered views over the same Tiers rows. QCLI is
                // only a customer and QFOU only a supplier, so each view returns one alias, and
                // QCLI never appears among suppliers.
                Assert.Equal(new[] { "QCLI" }, context.Clients.GetList(t => t.Alias.IsLike("Q%")).Select(t => t.Alias).ToArray());
                Assert.Equal(new[] { "QFOU" }, context.Fournisseurs.GetList(t => t.Alias.IsLike("Q%"), t => t.Alias, OrderDirection.Asc).Select(t => t.Alias).ToArray());
                Assert.Null(context.Fournisseurs.Get(t => t.Alias == "QCLI"));
                Assert.DoesNotContain(context.Fournisseurs.GetList(), t => t.Alias == "QCLI");

                // Bulk delete through a query string. The flush comes before the check so the
                // deletion has been applied when the list is read.
                context.Delete("from Stock s where s.Code like 'Q%'");
                context.Flush();
                Assert.Empty(context.Stocks.GetList(s => s.Code.IsLike("Q%")));
            }
        }

        [Fact]
        public void SaveFillsAuditFieldsCodeBarAndExtraFields()
        {
            Guid id;
            using (var context = _dossier.OpenContext())
            {
                var tiers = NewClient(context, "AUDIT");
                context.Save(tiers);
                id = tiers.Id;
                // The cast to IAuditable exposes the created-by and modified-by fields, which Save
                // is expected to fill with the signed-in user's id.
                var audit = (IAuditable)tiers;
                Assert.Equal(_dossier.IdUtilisateur, audit.CreatedBy);
                Assert.Equal(_dossier.IdUtilisateur, audit.ModifiedBy);
                // Save also assigns a barcode with country part "25" and a valid EAN-13 check
                // digit.
                Assert.Equal("25", tiers.CodeBar.Country);
                Assert.True(EAN13.IsValidEAN13(tiers.CodeBar.Codebar));

                var second = NewClient(context, "AUDIT2");
                context.Save(second);
                // The next saved tiers is expected to receive the barcode that directly follows
                // the previous one.
                Assert.Equal(tiers.CodeBar.GetNext(), second.CodeBar);
            }

            // Writes the Couleur column directly through the fixture's connection, outside any
            // context. The fixture registered that column as an extra field of Tiers.
            DatabaseFixture.Execute("galrevik_test", "UPDATE Tiers SET Couleur = 'Bleu' WHERE IdTiers = '" + id + "'");
            using (var context = _dossier.OpenContext())
            {
                // A fresh context must expose the extra column through AttributsExt by column
                // name, while the mapped fields and the barcode stay as saved.
                var tiers = context.Tiers.Get(id);
                Assert.Equal("Bleu", tiers.AttributsExt["Couleur"]);
                Assert.Equal("Client AUDIT", tiers.Nom);
                Assert.NotEqual(EAN13.Empty, tiers.CodeBar);
            }
        }

        [Fact]
        public void DocumentsAreNumberedAndPricedFromLoadedData()
        {
            Guid idDoc;
            using (var context = _dossier.OpenContext())
            {
                var tva21 = context.TvaVentes.Get(t => t.Code == "21");
                // The article is priced 20 with default quantity 3, so the single document line is
                // 3 × 20 = 60 before shipping.
                var article = new Article { Reference = "ART-1", LibelleFR = "Marteau", PrixVente1 = 20m, QuDef = 3, QuParUniteVente = 1, TvaVente = tva21 };
                context.Save(article);
                var client = NewClient(context, "DOC");
                context.Save(client);

                var journal = context.Journaux.Get(j => j.Code == "FAC");
                var options = context.Options.Get();
                // The seeded options are expected to use VAT 21 for shipping costs, which the
                // totals checked after reload rely on.
                Assert.Equal(tva21, options.TvaFraisPortVente);
                var doc = new Document(journal, options, _dossier.IdePos);
                doc.SetTiersLiv(client);
                doc.AddItem().SetArticle(context.Articles.Get("ART-1"));
                // Shipping of 5 on top of the line's 60 gives the net total of 65. Then 21% of 65
                // is 13.65 VAT, and 65 + 13.65 gives 78.65.
                doc.FraisPortDev = 5;
                doc.Calculate(context.TvaVentes.Get(t => t.Code == "0"));
                context.Save(doc);
                idDoc = doc.Id;
                // Saving numbers the document from its journal counter: the first FAC document
                // gets 1, and the counter moves on to 2.
                Assert.Equal(1, doc.NumDoc);
                Assert.Equal(2, journal.NumProchainDocument);

                var next = new Document(journal, options, _dossier.IdePos);
                next.SetTiersLiv(client);
                context.Save(next);
                Assert.Equal(2, next.NumDoc);

                // The FACM journal is expected to number by month: two-digit year, two-digit month
                // and 0001 for the first document, read as one integer.
                var monthly = new Document(context.Journaux.Get(j => j.Code == "FACM"), options, _dossier.IdePos);
                monthly.SetTiersLiv(client);
                context.Save(monthly);
                Assert.Equal(int.Parse(DateTime.Today.ToString("yyMM0001")), monthly.NumDoc);
            }

            using (var context = _dossier.OpenContext())
            {
                var doc = context.Documents.Get(idDoc);
                Assert.Equal(1, doc.NumDoc);
                Assert.Equal(65m, doc.TotalHtvaDev);
                Assert.Equal(13.65m, doc.TotalTvaDev);
                Assert.Equal(78.65m, doc.TotalTtcDev);
                Assert.Equal("Marteau", doc.Items.Single().Libelle);
                // GetDistinct projects each matching item to its Document, so the two queries are
                // expected to give the same single document even though both filter on ART-1.
                Assert.Equal(new[] { doc }, context.DocItems.GetDistinct<Document>(i => i.Document, i => i.RefArticle == "ART-1").ToArray());
                // A counter of 3 in a new context shows that both FAC saves updated the journal in
                // the database.
                Assert.Equal(3, context.Journaux.Get(j => j.Code == "FAC").NumProchainDocument);
            }
        }

        [Fact]
        public void LocalSettingsOfTheDossierAreSavedAndReadBack()
        {
            // The current user's registry key for the Demo dossier's settings is created first, so
            // that LocalSettings has a key to read and write.
            Registry.CurrentUser.CreateSubKey(@"Software\Example Vendor\GalreVik\Settings\Demo").Close();
            using (var context = _dossier.OpenContext())
            {
                var settings = context.LocalSettings.Get();
                settings.Mail.SmtpServer = "smtp.example.com";
                settings.Mail.SmtpPort = 2525;
                settings.Preferences.DocCliShowDateMaj = true;
                context.LocalSettings.Save(settings);

                // Get right after Save in the same context must return the three values just
                // written.
                var back = context.LocalSettings.Get();
                Assert.Equal("smtp.example.com", back.Mail.SmtpServer);
                Assert.Equal(2525, back.Mail.SmtpPort);
                Assert.True(back.Preferences.DocCliShowDateMaj);
            }
        }
    }
}
