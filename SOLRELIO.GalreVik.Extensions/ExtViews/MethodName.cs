/*
 * Names passed as CallMethodEventArgs.MethodName when a view model asks its container to act.
 * ViewModelBase raises each of these five.
 */
namespace SOLRELIO.GalreVik.Extensions.ExtViews
{
    public static class MethodName
    {
        // Real methods that can be called with RaiseCallMethod(MethodName.xxx)
        public static readonly string SendMessage       = "SendMessage";
        public static readonly string Close             = "Close";
        public static readonly string FindBitem         = "FindBitem";
        public static readonly string NextBitem         = "NextBitem";
        public static readonly string PreviousBitem     = "PreviousBitem";
    }
}
