/*
 * xUnit tests of Core entity rules and document pricing. Reflect.With sets private fields by name,
 * so a test can give a record an Id, or a VAT rate its code and rate, without loading it. Some
 * tests touch shared state: the static code-bar region table, the current user's registry, the
 * daily log file and temporary files. The pricing tests trace a two-rate document through line,
 * global and cash discounts down to its VAT breakdown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using SOLRELIO.GalreVik.Core;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    static class Reflect
    {
        /// <summary>
        /// Walks the type and then each base class, because GetField on a derived type does not
        /// return private fields declared on a base. It throws MissingFieldException when no class
        /// has the field, and returns the target so calls can chain.
        /// </summary>
        public static T With<T>(this T target, string field, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(target, value); return target; }
            }
            throw new MissingFieldException(field);
        }
    }

    public class CoreRulesTests
    {
        [Fact]
        public void ValidationListsEachBrokenRuleUnderItsFriendlyName()
        {
            // EMail is malformed, the IBAN's last digit fails the checksum and Pays is left unset,
            // while Nom is filled in.
            var tiers = new Tiers { Alias = "ACME", Nom = "Acme", EMail = "pas une adresse", IBAN = "BE68 5390 0754 7035" };
            // Error gathers every broken rule, each under the property's friendly label between
            // ***.
            var error = ((IDataErrorInfo)tiers).Error;
            Assert.StartsWith("Impossible d'enregistrer", error);
            Assert.Contains("*** Adresse e-mail ***", error);
            Assert.Contains("*** Numéro IBAN ***", error);
            Assert.Contains("*** Pays ***", error);
            Assert.DoesNotContain("*** Nom ***", error);

            // With last digit 4 the modulo 97 remainder becomes 1.
            tiers.IBAN = "BE68 5390 0754 7034";
            tiers.EMail = "info@acme.be";
            // The indexer gives a single property's message, empty when that property is valid.
            Assert.Equal("", ((IDataErrorInfo)tiers)["IBAN"]);
            Assert.Equal("", ((IDataErrorInfo)tiers)["EMail"]);
            // 16 characters exceed Alias's maximum, which the message states as 15.
            tiers.Alias = new string('x', 16);
            Assert.Contains("15", ((IDataErrorInfo)tiers)["Alias"]);
        }

        [Fact]
        public void ChangeTrackingFollowsSettersAndAcceptChanges()
        {
            var stock = new Stock();
            Assert.False(stock.IsChanged);
            stock.Code = "S1";
            Assert.True(stock.IsChanged);
            ((IChangeTracking)stock).AcceptChanges();
            Assert.False(stock.IsChanged);
            // Assigning the value the property already holds does not mark the record changed.
            stock.Code = "S1";
            Assert.False(stock.IsChanged);
            // An unsaved record displays as "(Nouveau)".
            Assert.Equal("(Nouveau)", stock.ToString());
        }

        [Fact]
        public void SavedRecordsWithTheSameIdAreEqualAndHashAlike()
        {
            var id = Guid.NewGuid();
            // Setting _id gives both records the same non-empty Id, and equality then goes by Id
            // even across types.
            var stock = new Stock().With("_id", id);
            var casier = new Casier().With("_id", id);
            Assert.True(stock.Equals(casier));
            Assert.Equal(stock.GetHashCode(), casier.GetHashCode());
        }

        [Fact]
        public void CodeBarRegionsAreKeptPerEntityType()
        {
            // Default regions are 25 for Tiers and 27 for Casier.
            Assert.Equal("25", CodeBarManager.GetRegion(EanEntityType.Tiers));
            Assert.Equal("27", CodeBarManager.GetRegion(EanEntityType.Casier));
            // The region table is static, so the finally block puts back 27 for the other tests.
            CodeBarManager.SetRegion(EanEntityType.Casier, "29");
            try
            {
                Assert.Equal("29", CodeBarManager.GetRegion(EanEntityType.Casier));
                // A one-digit region is rejected with a plain Exception that quotes the value.
                var ex = Assert.Throws<Exception>(() => CodeBarManager.SetRegion(EanEntityType.Casier, "2"));
                Assert.Contains("« 2 »", ex.Message);
            }
            finally { CodeBarManager.SetRegion(EanEntityType.Casier, "27"); }
        }

        [Fact]
        public void CategoryAndDiscountFamilyNames()
        {
            var outils = new CategorieArticle { LibelleFR = "Outils", LibelleUK = "Tools" };
            var scies = new CategorieArticle { LibelleFR = "Scies", Parent = outils };
            // FullName joins the parent's label and the record's own label with a slash, in the
            // language asked for.
            Assert.Equal("Outils/Scies", scies.FullName("FR"));
            // scies has no UK label, so its part after the slash is empty.
            Assert.Equal("Tools/", scies.FullName("UK"));

            var remises = new FamilleRemiseArticle { LibelleFR = "Remises" };
            var pro = new FamilleRemiseArticle { LibelleFR = "Pro", Parent = remises };
            // The parent's Id is still empty here, and the parent is left out of the name.
            Assert.Equal("Pro", pro.FullName("FR"));
            remises.With("_id", Guid.NewGuid());
            // Once the parent has an Id, its label is included.
            Assert.Equal("Remises/Pro", pro.FullName("FR"));
        }

        [Fact]
        public void DueDatesFollowThePaymentTermCode()
        {
            var doc = new DateTime(2024, 1, 15);
            // "30" means 30 days: 15 January plus 30 is 14 February.
            Assert.Equal(new DateTime(2024, 2, 14), DelaiPaiement.GetDateEcheance(doc, "30"));
            // "10F" gives 10 February, that is 31 January, the end of the document's month, plus
            // 10 days.
            Assert.Equal(new DateTime(2024, 2, 10), DelaiPaiement.GetDateEcheance(doc, "10F"));
            // "10P" gives 15 January plus 10 days, 25 January.
            Assert.Equal(new DateTime(2024, 1, 25), DelaiPaiement.GetDateEcheance(doc, "10P"));
            // 15 January plus 30 days is 14 February, the end of that month is 29 February, and 10
            // more days give 10 March.
            Assert.Equal(new DateTime(2024, 3, 10), DelaiPaiement.GetDateEcheance(doc, "30X10"));
            // An unreadable code and a null code both return the document date unchanged.
            Assert.Equal(doc, DelaiPaiement.GetDateEcheance(doc, "abc"));
            Assert.Equal(doc, DelaiPaiement.GetDateEcheance(doc, null));

            var document = new Document(new Journal { TypeJou = new JouType { UsageJou = UsageJouEnum.Client } }, new Options(), 1);
            document.DateDoc = new DateTime(2026, 1, 15);
            document.DateEcheance = new DateTime(2026, 2, 14);
            // Setting the due date derives the term: 14 February is 30 days after 15 January.
            Assert.Equal("30", document.DelaiPaiement);
            document.DateDoc = new DateTime(2026, 1, 20);
            // Moving the document date keeps the term: 20 January plus 30 days is 19 February.
            Assert.Equal(new DateTime(2026, 2, 19), document.DateEcheance);
        }

        [Fact]
        public void LocalSettingsReadTheDossierRegistryKey()
        {
            // A unique dossier name keeps this registry key apart from real dossiers and earlier
            // runs.
            var name = "Core" + Guid.NewGuid().ToString("N");
            // Writes, under HKCU, the Options subkey that LocalSettings reads for this dossier.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Example Vendor\GalreVik\Settings\" + name + @"\Options"))
            {
                key.SetValue("SMTPServer", "mail.example.com");
                key.SetValue("SMTPServerPort", 587, RegistryValueKind.DWord);
                key.SetValue("JouFacDef", "3f2504e0-4f89-11d3-9a0c-0305e82c3301");
            }
            var settings = new LocalSettings(name);
            Assert.Equal("mail.example.com", settings.Mail.SmtpServer);
            Assert.Equal(587, settings.Mail.SmtpPort);
            Assert.Equal(new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301"), settings.Journaux.JouFacDef);
            // A value missing from the key reads as null.
            Assert.Null(settings.Journaux.JouCaiDef);
            // A dossier with no registry key throws ApplicationException.
            Assert.Throws<ApplicationException>(() => new LocalSettings(name + "-absent"));
        }

        [Fact]
        public void LogManagerAppendsTimedEntries()
        {
            // A unique message identifies this run's entries in the shared log file.
            var message = "test " + Guid.NewGuid();
            LogManager.LogError(new InvalidOperationException("boom"), message);
            LogManager.LogError(new InvalidOperationException("second"), message);
            // One log file per day in CommonApplicationData\GalreVik, named after the date.
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "GalreVik", string.Format("GalreVik {0:yyyy.MM.dd}.log", DateTime.Today));
            var text = File.ReadAllText(file);
            // The 33 characters before the message are the 19-character "yyyy-MM-dd HH:mm:ss"
            // timestamp plus the 14 characters of " : ***Error : "; IndexOf finds the first entry.
            var line = text.Substring(text.IndexOf(message) - 33, 33);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d : \*\*\*Error : $", line);
            // Characters 11 and 12 are the hour, compared with now to show local 24-hour time.
            Assert.Equal(DateTime.Now.Hour, int.Parse(line.Substring(11, 2)));
            // Each entry ends with the exception's text, so "boom" is followed by CRLF and the
            // second entry's header line.
            Assert.Matches(@"System.InvalidOperationException: boom\r\n\d{4}-\d\d-\d\d \d\d:\d\d:\d\d : \*\*\*Error : " + message, text);
        }

        /// <summary>
        /// Bounds are 200 × 200. 800 × 600 is scaled by 1/4 to 200 × 150, keeping the ratio. 100 ×
        /// 50 stays as it is when only larger images are shrunk, and grows by 2 to 200 × 100
        /// otherwise.
        /// </summary>
        [Theory]
        [InlineData(800, 600, true, 200, 150)]
        [InlineData(600, 800, true, 150, 200)]
        [InlineData(100, 50, true, 100, 50)]
        [InlineData(100, 50, false, 200, 100)]
        public void ImageHelperResizesWithinBounds(int w, int h, bool onlyIfLarger, int ew, int eh)
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(w, h)) bmp.Save(file, ImageFormat.Png);
            using (var img = ImageHelper.GetAndResizeImage(file, 200, 200, onlyIfLarger))
                Assert.Equal(new Size(ew, eh), img.Size);
        }
    }

    public class DocumentPricingTests
    {
        internal static TvaVente Tva(string code, decimal taux)
        {
            // Gives a VAT rate its code, its rate and a fresh Id, so it behaves as a saved record.
            return new TvaVente().With("_code", code).With("_taux", taux).With("_id", Guid.NewGuid());
        }

        [Fact]
        public void TwoRatesWithLineGlobalAndCashDiscounts()
        {
            var tva21 = Tva("21", 21m);
            var tva6 = Tva("6", 6m);
            var tva0 = Tva("0", 0m);
            // Two decimals for quantities, unit prices and amounts, a reference currency rate of
            // 1, and 21% VAT on shipping.
            var options = new Options { NombreDecimalesQu = 2, NombreDecimalesPU = 2, NombreDecimalesDeviseReference = 2, TauxDeviseReference = 1m, TvaFraisPortVente = tva21 };
            var journal = new Journal { TypeJou = new JouType { UsageJou = UsageJouEnum.Client } };
            var doc = new Document(journal, options, 1);
            doc.SetTiersLiv(new Tiers());
            doc.PrcRemise = 5;
            doc.PrcEscompte = 2;
            doc.FraisPortDev = 10;

            var a = doc.AddItem();
            a.Tva = tva21; a.NombreUnites = 2; a.QuParUnite = 1; a.PrixUnitDev = 100; a.PrcRemise = 10;
            a.Calculate();
            var b = doc.AddItem();
            b.Tva = tva6; b.NombreUnites = 1; b.QuParUnite = 1; b.PrixUnitDev = 50;
            b.Calculate();
            Assert.Equal(2, b.NumLig);
            // 2 units × 100 = 200, less 10%, is 180.
            Assert.Equal(180m, a.PrixNetDev);

            // tva0 is the rate of the third breakdown line, which carries the 4.37 cash discount.
            doc.Calculate(tva0);
            Assert.Equal(250m, doc.TotalBrutDev);
            Assert.Equal(20m, doc.MontantRemiseArticlesDev);
            // The global discount is 5% of 230 (250 less the 20 line discount), which is 11.50;
            // the cash discount is 2% of 218.50, which is 4.37.
            Assert.Equal(11.50m, doc.MontantRemiseGlobaleDev);
            Assert.Equal(4.37m, doc.MontantEscompteDev);
            Assert.Equal(10m, doc.TotalTaxesDev);
            // HTVA is 218.50 plus 10 shipping; the cash discount is not deducted from it.
            Assert.Equal(228.50m, doc.TotalHtvaDev);
            // VAT is taken on bases already reduced by the cash discount: 21% of 177.58 is 37.29,
            // and 6% of 46.55 is 2.79.
            Assert.Equal(40.08m, doc.TotalTvaDev);
            Assert.Equal(268.58m, doc.TotalTtcDev);

            var ventil = doc.GetVentilTva(tva0);
            // 177.58 is 180 less 5% and less 2%, plus 10 shipping at 21%; 46.55 is 50 less 5% and
            // less 2%; the three bases add up to 228.50.
            Assert.Equal(new[] { 177.58m, 46.55m, 4.37m }, new[] { ventil.Lignes[0].Base, ventil.Lignes[1].Base, ventil.Lignes[2].Base });
            Assert.Equal(new[] { 37.29m, 2.79m, 0m }, new[] { ventil.Lignes[0].MontantTva, ventil.Lignes[1].MontantTva, ventil.Lignes[2].MontantTva });
        }

        [Fact]
        public void LineAmountsTakeTheDocumentDecimalsAndThePurchaseCost()
        {
            // Unit prices keep 3 decimals while amounts keep 2.
            var options = new Options { NombreDecimalesQu = 2, NombreDecimalesPU = 3, NombreDecimalesDeviseReference = 2, TauxDeviseReference = 1m };
            var doc = new Document(new Journal { TypeJou = new JouType { UsageJou = UsageJouEnum.Client } }, options, 1);
            var line = doc.AddItem();
            line.NombreUnites = 3; line.QuParUnite = 1; line.PrixUnitDev = 1.235m; line.PrixUnitAchatEurHtva = 0.8m;
            line.Calculate();
            // 3 × 1.235 = 3.705, rounded to 3.71.
            Assert.Equal(3.71m, line.PrixBrutDev);
            Assert.Equal(3.71m, line.PrixNetDev);
            // The purchase cost is 3 × 0.8 = 2.40, whatever the selling price.
            Assert.Equal(2.40m, line.PrixNetAchatEurHtva);
        }

        [Fact]
        public void VatIncludedPricesAreSplitIntoBaseAndVat()
        {
            var tva21 = Tva("21", 21m);
            var ventil = new DocVentilTva(true, 2, 0, 0);
            // The amounts include 21% VAT: 121 splits into 100 base and 21 VAT, and 60.5 into 50
            // and 10.5.
            ventil.Add(tva21, 121m, 121m);
            ventil.Add(tva21, 60.5m, 60.5m);
            ventil.Calculate();
            // The two lines add up: bases 100 + 50, VAT 21 + 10.5.
            Assert.Equal(150m, ventil.TotalNet);
            Assert.Equal(31.5m, ventil.TotalTva);
            Assert.Equal(181.5m, ventil.TotalTvac);
        }
    }
}
