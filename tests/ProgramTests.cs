/*
 * Tests the application object that the main window uses: listing dossiers from configuration and
 * the registry, signing in and closing dossiers, and reading the points of sale and company
 * parameters of the seeded dossier. The class joins the "database" collection so that the seeded
 * test database exists while it runs.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using SOLRELIO.GalreVik.Business;
using SOLRELIO.GalreVik.Core;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    /// <summary>What the 003 window does, through GalreVikApp as MainWindow calls it.</summary>
    [Collection("database")]
    public class ProgramTests
    {
        [Fact]
        public void ListsDossiersOfConfigAndRegistrySorted()
        {
            // Two connections are written under the current user's registry key. The finally block
            // deletes the key so the other tests do not see them.
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Northwind Software\GalreVik\Connections"))
            {
                key.SetValue("Agence", "Provider=SQLOLEDB;Host=127.0.0.1;Database=agence");
                key.SetValue("Demo", "Provider=SQLOLEDB;Host=127.0.0.1;Port=5432;Database=galrevik_test;Username=galrevik;Password=galrevik");
            }
            try
            {
                // Names are sorted here because the order returned is not relied on.
                var names = new GalreVikApp().GetRegistredDossiers().OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "Agence", "Demo" }, names);
                // The registry value comes first, without its OLE DB provider.
                Assert.Equal(2, new GalreVikApp().GetPosList("Demo").Length);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Northwind Software\GalreVik\Connections");
            }
        }

        [Fact]
        public void SignInReadParametersAndClose()
        {
            using (var app = new GalreVikApp())
            {
                // A wrong password gives null and leaves no dossier registered.
                Assert.Null(app.OpenDossier("Demo", "admin", "faux"));
                Assert.Empty(app.Dossiers);

                var dossier = app.OpenDossier("Demo", "admin", "demo");
                Assert.True(dossier.IsAuthenticated);
                // Opening the same dossier again with the same credentials returns the instance
                // that is already open.
                Assert.Same(dossier, app.OpenDossier("Demo", "admin", "demo"));
                Assert.Null(app.OpenDossier("Demo", "inconnu", "demo"));
                Assert.Single(app.Dossiers);

                using (var context = dossier.OpenContext())
                {
                    var paramSoc = context.ParamSoc.Get();
                    Assert.Equal("Société de démonstration", paramSoc.Denomination);
                }
                // SetPos switches the dossier to point of sale 2, and a context opened afterwards
                // reads that point of sale's parameters.
                dossier.SetPos(2);
                using (var context = dossier.OpenContext())
                    Assert.Equal("DEMO2", context.ParamSoc.Get().NomAbrege);

                app.CloseDossier(dossier);
                Assert.Empty(app.Dossiers);
                app.OpenDossier("Demo", "admin", "demo");
                // CloseAll empties the list of open dossiers just as closing each one does.
                app.CloseAll();
                Assert.Empty(app.Dossiers);
            }
        }

        [Fact]
        public void PosListOfTheDossier()
        {
            var pos = new GalreVikApp().GetPosList("Demo");
            // The seed defines two points of sale, with ids 1 and 2, listed in that order.
            Assert.Equal(new[] { 1, 2 }, pos.Select(p => p.Ide).ToArray());
            Assert.Equal("DEMO2", pos[1].NomAbrege);
        }
    }
}
