/*
 * Builds record editing on top of ViewModelBase. Commands from the container arrive through
 * Execute and go to New, Open, Find, navigation, Duplicate, Undo, Save and Delete, which hand the
 * data work to abstract hooks that subclasses supply. Pending edits are saved before New, Find,
 * OpenNext, OpenPrevious and Duplicate. Each save or delete is announced to the container as a
 * SendMessage call. Menu availability comes from DataItem, IsChanged and IsNew, and OnClosing
 * offers to save before the view closes.
 */
using System.Windows.Forms;

namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    public abstract class CrudViewModelBase : ViewModelBase
    {
        protected abstract bool IsNew { get; }
        protected abstract bool IsChanged { get; }

        protected abstract object NewBitem();
        protected abstract object GetBitem(object id);
        protected abstract object FindAndGetBitem();
        protected abstract object GetNextBitem();
        protected abstract object GetPreviousBitem();
        protected abstract object GetDuplicate();
        protected abstract void UndoChanges();
        protected abstract void SaveBitem();
        protected abstract void DeleteBitem();

        public override void MessageReceive(string message, string param, long senderHwnd)
        {
            // Only these three notices start a reload; param and senderHwnd are ignored. A record
            // that is being edited or has not been saved yet is left alone, so local work is not
            // thrown away.
            if (message == "Update" || message == "UpdateNew" || message == "Delete") {
                // The main program will send us its message when the Bitem has been updated.

                // We must avoid getting a data from another user before other BmCtrls have a chance to
                // save the object.
                if (!IsChanged && !IsNew) {
                    Undo();  // We want to get the object from another user not the current data.
                }
            }
        }

        public override MenuStateCollection GetMenuStates()
        {
            // base.GetMenuStates runs the subclass's UpdateMenuStates first. The SetEnable calls
            // below then replace any entry it set under the same names, because the collection
            // keys states by name.
            var menuStates = base.GetMenuStates();

            //--- MnuRecord ---
            menuStates.SetEnable(MenuName.Rec, true);
            menuStates.SetEnable(MenuName.RecNew, true);
            menuStates.SetEnable(MenuName.RecFind, true);
            menuStates.SetEnable(MenuName.RecOpenNext, (DataItem != null));
            menuStates.SetEnable(MenuName.RecOpenPrevious, (DataItem != null));
            menuStates.SetEnable(MenuName.RecDup, (DataItem != null));
            // Example: a fresh unsaved record has DataItem set and IsNew true, so Save follows
            // IsChanged while Delete stays disabled.
            menuStates.SetEnable(MenuName.RecSave, (DataItem != null && IsChanged));
            menuStates.SetEnable(MenuName.RecDelete, (DataItem != null && !IsNew));

            // --- MnuEdition ---
            menuStates.SetEnable(MenuName.Edt, true);
            menuStates.SetEnable(MenuName.EdtUndo, IsChanged);

            return menuStates;
        }

        public override void Execute(string command, object[] args)
        {
            // Unrecognised commands fall through and do nothing. Open expects the id at args[0]; a
            // null or empty array throws.
            switch (command) {
                //-- Bitem --
                case "New":
                    New();
                    break;
                case "Open":
                    Open(args[0]);
                    break;
                case "OpenNext":
                    OpenNext();
                    break;
                case "OpenPrevious":
                    OpenPrevious();
                    break;
                case "Find":
                    Find();
                    break;
                case "Duplicate":
                    Duplicate();
                    break;
                case "Undo":
                    Undo();
                    break;
                case "Save":
                    Save();
                    break;
                case "Delete":
                    Delete();
                    break;
            }
        }

        protected void New()
        {
            Save();
            // Save runs first so edits to the current record are written before it is replaced;
            // assigning DataItem raises the change notification.
            DataItem = NewBitem();
        }

        protected void Open(object id)
        {
            // Unlike New, Find, navigation and Duplicate, no Save runs here, so unsaved edits are
            // not written before DataItem is replaced.
            DataItem = GetBitem(id);
        }

        protected void Find()
        {
            Save();

            var bitem = FindAndGetBitem();
            // A null result keeps the current record displayed.
            if (bitem != null) {
                DataItem = bitem;
            }
        }

        protected void OpenNext()
        {
            Save();       // In case data alter this may affect the next Bitem.
            var bitem = GetNextBitem();
            if (bitem != null) {
                DataItem = bitem;
            }
        }

        protected void OpenPrevious()
        {
            Save();       // In case data alter this may affect the next Bitem.
            var bitem = GetPreviousBitem();
            if (bitem != null) {
                DataItem = bitem;
            }
        }

        protected void Duplicate()
        {
            Save();
            // The result is assigned even when null, which disables the record commands that need
            // DataItem.
            DataItem = GetDuplicate();
        }

        protected void Undo()
        {
            UndoChanges();
        }

        protected void Save()
        {
            if (IsChanged) {
                // IsNew is read before SaveBitem, so the broadcast reflects the state before
                // saving. Nothing is saved or sent when IsChanged is false.
                var message = IsNew ? "UpdateNew" : "Update";
                SaveBitem();
                RaiseCallMethod(MethodName.SendMessage, message);
            }
        }

        protected void Delete()
        {
            if (MessageBox.Show(Properties.Resources.QstDeleteBitem, 
                                Text, 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Question) == DialogResult.Yes) {

                // After deleting, the container is told through SendMessage and then asked to
                // close this view. Choosing No leaves everything untouched.
                DeleteBitem();
                RaiseCallMethod(MethodName.SendMessage, "Delete");
                Close();
            }
        }

        // 'Inherited' method (override) ...
        //
        // Return True (ramène Vrai) si la fermeture du BmCtrl devrait se
        // produire, sinon pas fermer.
        public override bool OnClosing()
        {
            // Returning true lets the view close. Yes saves and then closes, No closes without
            // saving or undoing, and Cancel keeps the view open.
            if (!IsChanged) {
                return true;
            }

            var result = MessageBox.Show(Properties.Resources.QstSaveBitem,
                                         Text, 
                                         MessageBoxButtons.YesNoCancel, 
                                         MessageBoxIcon.Question);

            if (result == DialogResult.Cancel) {
                return false;
            }

            if (result == DialogResult.Yes) {
                Save();
            }

            return true;
        }
    }
}
