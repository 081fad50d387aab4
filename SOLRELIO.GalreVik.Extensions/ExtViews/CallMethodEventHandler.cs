/*
 * Carries a view model's request for its container to run a named method with arguments; a handler
 * may set Result, which ViewModelBase.RaiseCallMethod hands back to the requester.
 */
using System;

namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    public delegate void CallMethodEventHandler(object sender, CallMethodEventArgs args);

    public class CallMethodEventArgs : EventArgs
    {
        public string MethodName { get; private set; }
        public object[] Args { get; private set; }
        public object Result { get; set; }

        public CallMethodEventArgs(string methodName, params object[] args)
        {
            MethodName = methodName;
            Args = args;
            Result = null;
        }
    }
}
