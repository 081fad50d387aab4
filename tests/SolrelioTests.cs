/*
 * Unit tests for the shared library. Most run in memory; the email and SMS tests talk to local
 * listeners, and the VB test compiles code at run time. They cover the infix expression solver and
 * its spreadsheet-like cells, EAN-13 and postal code parsing, rounding and date helpers, member
 * mapping, XML round trips, French validation messages, observable collections, email and SMS
 * sending, and VB compilation.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using SOLRELIO;
using SOLRELIO.CodeDom;
using SOLRELIO.Collections;
using SOLRELIO.ComponentModel;
using SOLRELIO.ComponentModel.Validation;
using SOLRELIO.Expressions;
using SOLRELIO.Messaging;
using SOLRELIO.Special;
using SOLRELIO.Xml;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    public class ExpressionTests
    {
        [Fact]
        public void InfixEvaluatesVariablesFunctionsAndComparisons()
        {
            var vars = new SolverVarCollection();
            vars.SetValue("pa", 80d);
            vars.SetValue("x", 3d);
            var solver = new InfixSolver(vars);
            // Multiplication binds tighter than addition: 2 + 3 × (4 + 1) = 17.
            Assert.Equal(17, solver.Eval("2 + x * (4 + 1)"));
            Assert.Equal(100, solver.Eval("mb(20)"));
            // min(4, 9) is 4 and round(2.4, 0) is 2, so max(1, 4, 2) gives 4.
            Assert.Equal(4, solver.Eval("max(1, min(4, 9), round(2.4, 0))"));
            // iif treats a nonzero first argument as true. With x = 3, x - 2 = 1 selects 1, and x
            // - 3 = 0 selects 2.
            Assert.Equal(1, solver.Eval("iif(x - 2, 1, 2)"));
            Assert.Equal(2, solver.Eval("iif(x - 3, 1, 2)"));
            Assert.Null(solver.Eval("null"));
            vars.SetValue("qte", 3d);
            Assert.Equal(1, solver.Eval("iif(qte >= 3, 1, 0)"));
            vars.SetValue("qte", 2d);
            Assert.Equal(0, solver.Eval("iif(qte >= 3, 1, 0)"));
            Assert.Equal(1, solver.Eval("2 + 1 = 3"));
            // Comparisons yield 1 or 0, so the sum is 1 + 1 + 1 - 0 = 3.
            Assert.Equal(3, solver.Eval("(1 < 2) + (2 <= 2) + (1 <> 2) - (1 > 2)"));
            // A minus sign directly after an operator or an opening bracket is read as unary.
            Assert.Equal(3, solver.Eval("1 - -2"));
            Assert.Equal(-6, solver.Eval("2 * -3"));
            Assert.Equal(-6, solver.Eval("2 * (-3)"));
            Assert.Equal(-1, solver.Eval("-2 + 1"));
            Assert.Equal(-1, solver.Eval("max(-3, -1)"));
            // Null arguments are ignored by min and max; when all arguments are null, the result
            // is null.
            Assert.Null(solver.Eval("max(null, null)"));
            Assert.Null(solver.Eval("min(null, null)"));
            Assert.Equal(2, solver.Eval("min(null, 2)"));
            // PostFix returns the reverse Polish form that the evaluation follows.
            Assert.Equal("2 x 4 1 + * +", solver.PostFix("2 + x * (4 + 1)"));
        }

        [Fact]
        public void InfixReportsErrors()
        {
            var solver = new InfixSolver(new SolverVarCollection());
            // Assert.Throws checks the exact type: division by zero raises ArgumentException,
            // while unbalanced brackets and unknown functions raise plain Exception.
            Assert.Throws<ArgumentException>(() => solver.Eval("1 / 0"));
            Assert.Throws<Exception>(() => solver.Eval("(1 + 2"));
            Assert.Throws<Exception>(() => solver.Eval("foo(1)"));
        }

        [Fact]
        public void CellsRecomputeDependentsAndReportCycles()
        {
            var cells = new SolverCellCollection();
            // With a = 2, b = 20 and c = 22. Setting a to 3 recomputes the dependent cells, so c
            // becomes 30 + 3 = 33.
            cells.SetCell("a", 2);
            cells.SetCell("b", "a * 10");
            cells.SetCell("c", "b + a");
            Assert.Equal(22, cells["c"].Value);
            cells.SetCell("a", 3);
            Assert.Equal(33, cells.GetValue("c"));
            ISolverCell b = cells["b"];
            Assert.False(b.IsValue);

            // With a = 3 this divides by zero. The cell keeps the error and its French text until
            // a changes to 5, which gives 10 / 2 = 5 and clears the error.
            cells.SetCell("d", "10 / (a - 3)");
            Assert.Throws<ArgumentException>(() => cells["d"].Value);
            Assert.True(cells["d"].IsErr);
            Assert.Equal("Division par 0.", cells["d"].ErrorText);
            cells.SetCell("a", 5);
            Assert.Equal(5, cells["d"].Value);
            Assert.False(cells["d"].IsErr);

            // Making a depend on c closes the loop a → c → b → a, so evaluating c throws.
            cells.SetCell("a", "c");
            Assert.Throws<Exception>(() => cells["c"].Value);
        }
    }

    public class SpecialAndHelperTests
    {
        [Fact]
        public void Ean13CheckDigitNextAndGlyphs()
        {
            // The check digit is computed from the 12 digits 301762042200 with weights 1 and 3
            // alternating from the left. Their sum is 57, and (10 - 7) gives a check digit of 3.
            var ean = new EAN13("30", "1762042200");
            Assert.Equal("3017620422003", ean.Codebar);
            Assert.True(EAN13.IsValidEAN13("3017620422003"));
            Assert.False(EAN13.IsValidEAN13("3017620422004"));
            Assert.Equal("$`1GFB0|TRRPPs", ean.Glyphs);
            // GetNext adds one to the 12-digit body, giving 301762042201. The sum becomes 60, so
            // the check digit is 0.
            Assert.Equal("3017620422010", ean.GetNext().Codebar);
            EAN13 parsed;
            // A failed TryParse leaves the out value empty.
            Assert.False(EAN13.TryParse("123", out parsed));
            Assert.True(parsed.IsEmpty());
            Assert.False(EAN13.TryParse("=017620422003", out parsed));
            // Unlike TryParse, the constructor throws when the check digit is wrong.
            Assert.Throws<ArgumentException>(() => new EAN13("3017620422004"));
        }

        [Fact]
        public void ZipCodeParsesEachSeparatorForm()
        {
            // A space-padded dash, a double space or no separator are all accepted. ToString joins
            // the parts with "-" unless another separator is given.
            Assert.Equal("F-75001", new ZipCode("F - 75001").ToString());
            Assert.Equal("B|1000", new ZipCode("B  1000").ToString("|"));
            Assert.Equal("L", new ZipCode("L1234").CodePays);
            Assert.Equal("", new ZipCode("", "").ToString("-", true));
            // The equality operator compares the parsed parts, so the two-argument and one-string
            // forms are equal.
            Assert.True(new ZipCode("F", "75001") == new ZipCode("F75001"));
        }

        [Fact]
        public void StringDecimalAndDateHelpers()
        {
            Assert.Equal("Ecole a Noel", "École à Noël".NoAccents());
            // StdRound rounds halves away from zero: 2.345 → 2.35 and -2.345 → -2.35. Negative
            // decimals round to tens or hundreds: 1250 → 1300.
            Assert.Equal(2.35m, DecimalEx.StdRound(2.345m, 2));
            Assert.Equal(-2.35m, DecimalEx.StdRound(-2.345m, 2));
            Assert.Equal(1300m, DecimalEx.StdRound(1250m, -2));
            // RoundSup always rounds upward: 1.231 → 1.24.
            Assert.Equal(1.24m, DecimalEx.RoundSup(1.231m, 2));
            Assert.Equal(1m, ((decimal?)0m).NullOrZeroAsOne());
            // 2024 is a leap year, so February ends on the 29th.
            Assert.Equal(new DateTime(2024, 2, 29), new DateTime(2024, 2, 10).EndOfMonth().Date);
            Assert.Equal(29, new DateTime(2024, 2, 10).LastDayOfMonth());
            // Nine decimals is rejected, and the exception names the parameter "decimales".
            Assert.Equal("decimales", Assert.Throws<ArgumentOutOfRangeException>(() => MathHelper.Round(1m, 9)).ParamName);
            Assert.Equal(12.5m, DecimalEx.ParseOrNull("12.5", System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    public class Person
    {
        public string Name { get; set; }
        public int Age;
        /// <summary>
        /// City is required only when Pro is false, and Vat only when Pro is true.
        /// </summary>
        [RequiredIf("Pro", false)] public string City { get; set; }
        public bool Pro { get; set; }
        [RequiredIfTrue("Pro")] public string Vat { get; set; }
        [MinValue(18)] public int Years { get; set; }
        [Email] public string Mail { get; set; }
        public string ReadOnly { get { return "x"; } }
    }

    public class PersonCopy
    {
        public string Name { get; set; }
        public int Age;
        public string City;
    }

    public class MapperXmlValidationTests
    {
        [Fact]
        public void ObjectMapperCopiesMembersByName()
        {
            // City is preset so the test shows it being overwritten. Map copies by member name
            // between properties and fields, here from Person's City property to PersonCopy's City
            // field.
            var copy = new PersonCopy { City = "keep" };
            ObjectMapper<PersonCopy>.Map(new Person { Name = "Léa", Age = 30, City = "Namur" }, copy);
            Assert.Equal("Léa", copy.Name);
            Assert.Equal(30, copy.Age);
            Assert.Equal("Namur", copy.City);
        }

        [Fact]
        public void XmlHelperRoundTrip()
        {
            var xml = XmlHelper.XmlSerialize(new PersonCopy { Name = "Léa", Age = 30 });
            var back = XmlHelper.XmlDeSerialize<PersonCopy>(xml);
            Assert.Equal("Léa", back.Name);
            Assert.Equal(30, back.Age);
        }

        [Fact]
        public void ValidatorReportsEachBrokenRuleInFrench()
        {
            string errors;
            // Pro is true, so the blank City is not reported, while the missing Vat, Years below
            // 18 and the invalid Mail are each listed.
            Assert.False(ObjectValidator.TryValidateObject(new Person { Pro = true, Years = 12, City = " ", Mail = "pas-une-adresse" }, out errors, true));
            Assert.StartsWith("L'élément contient des erreurs", errors);
            Assert.DoesNotContain("City", errors);
            Assert.Contains("Le champ Vat est obligatoire.", errors);
            Assert.Contains("Le champ Years doit être supérieur ou égal à 18.", errors);
            Assert.Contains("Le champ Mail ne contient pas une adresse e-mail valide.", errors);
            Assert.True(ObjectValidator.TryValidateObject(new Person { City = "Liège", Years = 18 }, out errors, true));
            // With Pro false, an empty City breaks the RequiredIf rule.
            Assert.False(ObjectValidator.TryValidateObject(new Person { City = "", Years = 18 }, out errors, true));
            // The EmailAddress constructor rejects an address with nothing after "@".
            Assert.Throws<ArgumentException>(() => new EmailAddress("faux@", null));
        }
    }

    public class CollectionTests
    {
        [Fact]
        public void ObservableListsNotifyAndSortedListSortsByText()
        {
            var actions = new List<string>();
            var sorted = new ObservableSortedList<string>();
            sorted.CollectionChanged += (s, e) => actions.Add(e.Action + ":" + e.NewStartingIndex);
            // The second "b" is not added: only two Add events fire. Each Add reports index 0,
            // since "b" goes into the empty list and "a" sorts before it.
            sorted.AddRange(new[] { "b", "a", "b" });
            sorted.Remove("b");
            Assert.Equal(new[] { "a" }, sorted.ToArray());
            // The Remove event carries NewStartingIndex -1 because a removal has no new position.
            Assert.Equal(new[] { "Add:0", "Add:0", "Remove:-1" }, actions.ToArray());

            var list = new ObservableList<int>(new[] { 3 });
            NotifyCollectionChangedEventArgs last = null;
            list.CollectionChanged += (s, e) => last = e;
            // ObservableList appends to the end, after the item given to the constructor.
            list.Add(1);
            Assert.Equal(NotifyCollectionChangedAction.Add, last.Action);
            Assert.Equal(new[] { 3, 1 }, list.ToArray());

            var dic = new SmartDictionary<string, int> { { "a", 1 } };
            Assert.Equal(1, dic.GetValueOrDefault("a"));
            // A missing key returns the supplied default instead of throwing.
            Assert.Equal(7, dic.GetValueOrDefault("z", 7));
        }
    }

    public class MessagingTests
    {
        /// <summary>
        /// Builds a message with one real and one empty To address, one Cc and one attachment. The
        /// port picks which local sink receives it.
        /// </summary>
        static Email NewEmail(int port, string attachment)
        {
            var mail = new Email("127.0.0.1", port) { From = new EmailAddress("vente@example.com", "Ventes"), Subject = "Devis", Message = "<b>Bonjour</b>" };
            mail.To.Add(new EmailAddress("client@example.com"));
            mail.To.Add(EmailAddress.Empty);
            mail.Cc.Add(new EmailAddress("cc@example.com", "Copie"));
            mail.Attachments.Add(attachment);
            return mail;
        }

        [Fact]
        public void EmailSendsThroughBothSenders()
        {
            var file = Path.GetTempFileName();
            // Two sinks on different loopback addresses: one message goes through Email.Send to
            // the first, and the other through WebMailSmtpSender after SmtpServer is changed to
            // the second.
            using (var sink = new SmtpSink())
            using (var other = new SmtpSink("127.0.0.2"))
            {
                NewEmail(sink.Port, file).Send();
                var email = NewEmail(other.Port, file);
                email.SmtpServer = "127.0.0.2";
                new WebMailSmtpSender().Send(email);
                Assert.Equal(2, sink.Messages.Concat(other.Messages).Count(m => m.Contains("Subject: Devis")));
                // Three addresses are added, but only two recipients reach the second sink.
                Assert.Equal(2, other.Recipients.Count);
            }
        }

        [Fact]
        public void EmailXmlExport()
        {
            // The target folder does not exist yet. XmlSerializeTo is expected to create it and
            // copy the attachment into Attachments under the XML file's name without extension.
            var dir = Path.Combine(Path.GetTempPath(), "email-" + Guid.NewGuid().ToString("N"));
            var file = Path.GetTempFileName();
            NewEmail(25, file).XmlSerializeTo(Path.Combine(dir, "m.xml"));
            var xml = File.ReadAllText(Path.Combine(dir, "m.xml"));
            // The Cc is written as a quoted display name followed by the address in escaped angle
            // brackets.
            Assert.Contains("<CC>\"Copie\" &lt;cc@example.com&gt;</CC>", xml);
            Assert.True(File.Exists(Path.Combine(dir, "Attachments", "m", Path.GetFileName(file))));

            // A relative file name resolves against the current directory. The finally block
            // restores it so other tests are unaffected.
            var current = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dir;
                NewEmail(25, file).XmlSerializeTo("n.xml");
                Assert.True(File.Exists(Path.Combine(dir, "Attachments", "n", Path.GetFileName(file))));
            }
            finally { Environment.CurrentDirectory = current; }
        }

        [Fact]
        public void SmsGoesToGatewayAndKoIsAnError()
        {
            using (var http = new HttpSink())
            {
                var sms = new Http2Sms { Url = "http://127.0.0.1:" + http.Port + "/sms", Account = "acc", Username = "u", Password = "secret", From = "SOL", To = "+32470000000", Message = "Bonjour à vous" };
                sms.Send();
                // The message goes as query parameters, with "+" and the accented text
                // percent-encoded as UTF-8.
                Assert.Equal("/sms?smsAccount=acc&login=u&password=secret&from=SOL&to=%2B32470000000&message=Bonjour%20%C3%A0%20vous&class=1&contentType=text/plain", http.Requests[0]);
                // A reply starting with KO becomes an exception carrying the text after the first
                // line, with the password masked.
                http.Answer = "KO\nbad password secret";
                var ex = Assert.Throws<Exception>(() => sms.Send());
                Assert.Equal("SMS not sent : bad password ******", ex.Message);
                sms.Password = null;
                // With no password set, nothing is masked in the error text.
                Assert.Equal("SMS not sent : bad password secret", Assert.Throws<Exception>(() => sms.Send()).Message);
            }
        }
    }

    public class VbAssessorTests
    {
        [Fact]
        public void CompilesAndRunsVbAndReportsCompileErrors()
        {
            // Puts the stubs folder, four levels above the output directory, first on this
            // process's PATH before compiling.
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            var vb = new VBAssessor("Public Class Calc\n Public Function Total() As Object\n Return 6 * 7\n End Function\nEnd Class\n");
            // Compiles the class, creates an instance by name and calls Total, which returns 6 × 7
            // = 42.
            Assert.Equal(42, vb.EvalMethod(vb.GetInstance("Calc"), "Total"));
            // Source with a syntax error makes the constructor throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new VBAssessor("Public Class Broken\n Sub X(\nEnd Class\n"));
        }
    }
}
