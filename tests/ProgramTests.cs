using System;
using System.Linq;
using Microsoft.Win32;
using SOLRELIO.GalreVik.Business;
using SOLRELIO.GalreVik.Core;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    /// <summary>The jobs of the 003 window, through GalreVikApp as MainWindow calls it.</summary>
    [Collection("database")]
    public class ProgramTests
    {
        [Fact]
        public void OpenDossierAndReadCompanyParameters()
        {
            using (var app = new GalreVikApp())
            {
                var dossier = app.OpenDossier("Demo", "admin", "demo");
                Assert.NotNull(dossier);
                Assert.True(dossier.IsAuthenticated);
                using (var context = dossier.OpenContext())
                {
                    var paramSoc = context.ParamSoc.Get();
                    Assert.Equal("Société de démonstration", paramSoc.Denomination);
                }
            }
        }
    }
}
