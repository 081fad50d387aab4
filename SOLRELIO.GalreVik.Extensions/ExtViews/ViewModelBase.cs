/*
 * Base for view models hosted by a container. Outward requests go through the CallMethod event:
 * RaiseCallMethod packs a method name and arguments into CallMethodEventArgs and returns whatever
 * Result a handler set. Close, SendMessage and the Call*Bitem helpers are thin wrappers over it.
 * Inward, the container calls MessageReceive, Execute, OnClosing and GetMenuStates, and sets
 * Context, which notifies subclasses through OnContextChanged.
 */
using System.Linq.Expressions;

using SOLRELIO.ComponentModel;
using SOLRELIO.GalreVik.Core;

namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    public abstract class ViewModelBase : ObservableObject 
    {
        //--- Các Event -------------------------

        /// <summary>
        /// Event from which caller/container intercept a call from child view to method of container
        /// </summary>
        public event CallMethodEventHandler CallMethod;

        //--- Các Method (Member Function) ------

        public abstract void MessageReceive(string message, string param, long senderHwnd);
        public abstract void Execute(string command, object[] args);
        public abstract bool OnClosing();
        protected abstract void UpdateMenuStates(MenuStateCollection menuStates);

        protected virtual void OnContextChanged()
        {}

        protected virtual object RaiseCallMethod(string methodName, params object[] methodParameters)
        {
            // With no subscriber the result is null. All handlers share one args object, so with
            // several subscribers the last Result written wins.
            if (CallMethod != null) {
                var args = new CallMethodEventArgs(methodName, methodParameters);
                CallMethod(this, args);
                return args.Result;
            } else {
                return null;
            }
        }

        //--- Các Member ------------------------
        
        private Context _context;
        private object _dataItem;
        private string _text;

        //--- Các Properties --------------------
        public Context Context
        {
            get {
                return _context;
            }

            set {
                _context = value;
                // OnContextChanged runs on every assignment, even when the same context is set
                // again; UcManager assigns it once after creating the view.
                OnContextChanged();
            }
        }

        public object DataItem
        {
            get {
                return _dataItem;
            }

            set {
                // Notifies on every assignment, without comparing with the old value.
                _dataItem = value;
                RaisePropertyChanged();
            }
        }

        public string Text
        {
            get {
                return _text;
            }

            set {
                // Text also serves as the caption of the confirmation dialogs in
                // CrudViewModelBase.
                this.SetProperty(ref _text, value, () => Text);
            }
        }

        //--- Các Method ------------------------
        public void Close()
        {
            RaiseCallMethod(MethodName.Close);
        }

        public void SendMessage(string message, string tableName)
        {
            RaiseCallMethod(MethodName.SendMessage, message);
        }

        public object CallFindBitem(string finderDefName, params object[] finderParameters)
        {
            // finderParameters travels as one nested element: CallFindBitem("F", 1, 2) yields Args
            // = ["F", object[]{1, 2}].
            return RaiseCallMethod(MethodName.FindBitem, finderDefName, finderParameters);
        }

        public object CallNextBitem(string finderDefName, string keyField, object actualKey, params object[] finderParameters)
        {
            // Args arrive as [finderDefName, keyField, actualKey, finderParameters], with the last
            // again a nested array.
            return RaiseCallMethod(MethodName.NextBitem, finderDefName, keyField, actualKey, finderParameters);
        }

        public object CallPreviousBitem(string finderDefName, string keyField, object actualKey, params object[] finderParameters)
        {
            return RaiseCallMethod(MethodName.PreviousBitem, finderDefName, keyField, actualKey, finderParameters);
        }

        public virtual MenuStateCollection GetMenuStates()
        {
            // A new collection is built on each call, so states never carry over from an earlier
            // call.
            var menuStates = new MenuStateCollection();
            UpdateMenuStates(menuStates);
            return menuStates;
        }
    }
}
