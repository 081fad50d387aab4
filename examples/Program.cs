using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using LanveDor;
using SOLRELIO.Expressions;
using SOLRELIO.GalreVik.Common;
using SOLRELIO.GalreVik.Extensions.ExtViews;
using SOLRELIO.Special;
using ValraFen;

namespace Examples
{
    /// <summary>One short example per library: 001, 002, 004, 009 and 010.</summary>
    static class Program
    {
        static void Main()
        {
            // 001 ValraFen: a message written as XML (no mail is sent), and a QR code image.
            var folder = Path.Combine(Path.GetTempPath(), "GalreVikExamples");
            var attachment = Path.Combine(folder, "facture.txt");
            Directory.CreateDirectory(folder);
            File.WriteAllText(attachment, "Facture 42");
            var message = new MailMessage { Subject = "Facture 42", IsBodyHtml = true, Body = "<p>Bonjour</p>" };
            message.SetSender("compta@example.com", "Comptabilité");
            message.To.AddressesString = "a@example.com; Bob <b@example.com>";
            message.Attachments.Add(attachment);
            var xmlFile = Path.Combine(folder, "message.xml");
            message.XmlSerializeTo(xmlFile);
            Console.WriteLine("001 message: {0}", xmlFile);
            var bmpFile = Path.Combine(folder, "qrcode.bmp");
            File.WriteAllBytes(bmpFile, new QrCodeBuilder().CreateQrUrl("https://example.com/facture/42"));
            using (var image = new Bitmap(bmpFile))
                Console.WriteLine("001 QR code: {0} ({1} x {2})", bmpFile, image.Width, image.Height);

            // 002 Extensions: an extension screen over a list held in memory.
            var screen = new NameScreen();
            screen.Execute("Open", new object[] { 0 });
            screen.Execute("New", null);
            screen.Execute("Save", null);
            Console.WriteLine("002 names: {0}", string.Join(", ", screen.Names));
            Console.WriteLine("002 menus: {0}", string.Join(", ", screen.GetMenuStates().Select(m => m.Name + "=" + m.State)));

            // 004 SOLRELIO: an expression with a variable, and an EAN13 bar code.
            var vars = new SolverVarCollection();
            vars.SetValue("qte", 3d);
            Console.WriteLine("004 iif(qte >= 3, 10, 0) * qte = {0}", new InfixSolver(vars).Eval("iif(qte >= 3, 10, 0) * qte"));
            var ean = new EAN13("54", "0012345678");
            Console.WriteLine("004 EAN13: {0} (check digit {1})", ean.Codebar, ean.CheckDigit);

            // 009 LanveDor: a colour to its VB value and back.
            var vbColor = Color.Orange.ToVbColor();
            Console.WriteLine("009 Orange: VB {0:X6}, back {1}", vbColor, DpColorEx.FromVbColor(vbColor));

            // 010 Common: a session value (kept in the application domain outside a web request).
            GlobalContext.SetSessionItem("utilisateur", "admin");
            Console.WriteLine("010 session utilisateur: {0}", GlobalContext.GetSessionItem("utilisateur"));
        }

        /// <summary>The smallest CRUD screen: names in a list, the current one in <see cref="Current"/>.</summary>
        class NameScreen : CrudViewModelBase
        {
            public readonly List<string> Names = new List<string> { "Dupont", "Martin" };
            string Current;

            protected override bool IsNew => Current != null && !Names.Contains(Current);
            protected override bool IsChanged => IsNew;
            protected override object NewBitem() => Current = "Nouveau";
            protected override object GetBitem(object id) => Current = Names[(int)id];
            protected override object FindAndGetBitem() => null;
            protected override object GetNextBitem() => null;
            protected override object GetPreviousBitem() => null;
            protected override object GetDuplicate() => Current;
            protected override void UndoChanges() { }
            protected override void SaveBitem() { Names.Add(Current); }
            protected override void DeleteBitem() { Names.Remove(Current); }
            protected override void UpdateMenuStates(MenuStateCollection menuStates) { }
        }
    }
}
