/*
 * Checks CrudViewModelBase through a minimal subclass whose records are strings in a list. The
 * test issues commands by name through Execute, reads the menu states after each step, and records
 * every host call raised through CallMethod as "name:args". The expected states and calls show how
 * the base class combines IsNew, IsChanged and the current item to enable menus and decide which
 * message to send.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRELIO.GalreVik.Extensions.ExtViews;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    public class ExtensionsTests
    {
        /// <summary>A screen over a list of names: the smallest subclass the host could load.</summary>
        class NameScreen : CrudViewModelBase
        {
            /// <summary>
            /// Stored plays the part of the database, Current is the item on screen, and the test
            /// sets Changed to simulate user edits.
            /// </summary>
            public readonly List<string> Stored = new List<string> { "a", "b", "c" };
            public string Current;
            public bool Changed;
            public string FindResult;

            /// <summary>
            /// An item counts as new only when one is displayed and it is absent from Stored. With
            /// nothing loaded, the screen is not new.
            /// </summary>
            protected override bool IsNew => Current != null && !Stored.Contains(Current);
            protected override bool IsChanged => Changed;
            protected override object NewBitem() { Changed = false; return Current = "nouveau"; }
            /// <summary>
            /// The id is an index into Stored, so opening with 0 shows "a".
            /// </summary>
            protected override object GetBitem(object id) { Changed = false; return Current = Stored[(int)id]; }
            protected override object FindAndGetBitem() => FindResult == null ? null : (Current = FindResult);
            /// <summary>
            /// Returns null after the last stored item. IndexOf gives -1 when Current is not
            /// stored, which moves to the first item.
            /// </summary>
            protected override object GetNextBitem() { var i = Stored.IndexOf(Current) + 1; return i < Stored.Count ? (Current = Stored[i]) : null; }
            protected override object GetPreviousBitem() => null;
            protected override object GetDuplicate() => Current = Current + "-copie";
            protected override void UndoChanges() { Changed = false; }
            protected override void SaveBitem() { if (!Stored.Contains(Current)) Stored.Add(Current); Changed = false; }
            protected override void DeleteBitem() { Stored.Remove(Current); }
            /// <summary>
            /// Print is hidden for this screen, whatever state the base class would give it.
            /// </summary>
            protected override void UpdateMenuStates(MenuStateCollection menuStates) { menuStates.Set(MenuName.RecPrint, MenuStateEnum.Hidden); }
        }

        static Dictionary<string, MenuStateEnum> States(ViewModelBase vm) => vm.GetMenuStates().ToDictionary(m => m.Name, m => m.State);

        [Fact]
        public void CrudCommandsDriveMenuStatesAndHostCalls()
        {
            var screen = new NameScreen();
            var calls = new List<string>();
            screen.CallMethod += (s, e) => calls.Add(e.MethodName + ":" + string.Join(",", e.Args));

            var states = States(screen);
            // Before any item is loaded, navigation and saving are disabled while New stays
            // enabled.
            Assert.Equal(MenuStateEnum.Disabled, states[MenuName.RecOpenNext]);
            Assert.Equal(MenuStateEnum.Disabled, states[MenuName.RecSave]);
            Assert.Equal(MenuStateEnum.Hidden, states[MenuName.RecPrint]);
            Assert.Equal(MenuStateEnum.Enabled, states[MenuName.RecNew]);

            screen.Execute("Open", new object[] { 0 });
            Assert.Equal("a", screen.DataItem);
            screen.Changed = true;
            states = States(screen);
            Assert.Equal(MenuStateEnum.Enabled, states[MenuName.RecSave]);
            Assert.Equal(MenuStateEnum.Enabled, states[MenuName.RecDelete]);
            Assert.Equal(MenuStateEnum.Enabled, states[MenuName.EdtUndo]);

            // Going to the next item with Changed set leads to exactly one host call, a
            // SendMessage with Update.
            screen.Execute("OpenNext", null);
            Assert.Equal("b", screen.DataItem);
            Assert.Equal(new[] { "SendMessage:Update" }, calls);

            // After New, Delete is disabled because the new item is not in Stored.
            screen.Execute("New", null);
            Assert.Equal(MenuStateEnum.Disabled, States(screen)[MenuName.RecDelete]);
            screen.Changed = true;
            // Saving a new item sends UpdateNew instead of Update, and SaveBitem adds it to
            // Stored.
            screen.Execute("Save", null);
            Assert.Equal("SendMessage:UpdateNew", calls.Last());
            Assert.Contains("nouveau", screen.Stored);

            // A find that returns null leaves the current item as it was.
            screen.Execute("Find", null);
            Assert.Equal("nouveau", screen.DataItem);
            screen.FindResult = "c";
            screen.Execute("Find", null);
            Assert.Equal("c", screen.DataItem);

            screen.Changed = true;
            // Undo clears Changed, so OnClosing is allowed and raises no further host call: the
            // count stays at 2.
            screen.Execute("Undo", null);
            Assert.False(screen.Changed);
            Assert.True(screen.OnClosing());
            Assert.Equal(2, calls.Count);

            // Close raises a Close call with no arguments.
            screen.Close();
            Assert.Equal("Close:", calls.Last());
        }
    }
}
