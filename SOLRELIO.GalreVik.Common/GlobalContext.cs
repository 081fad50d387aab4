using System;
using System.Web;

namespace SOLRELIO.GalreVik.Common
{
    /// <summary>
    /// Access values stored in appdomain, etc
    /// </summary>
    public static class GlobalContext
    {
        /// <summary>
        /// Get the data from the session variables.
        /// </summary>
        /// <param name="key">The key to return</param>
        /// <returns>The value of the key</returns>
        public static object GetSessionItem(string key)
        {
            // Inside a request, values go to the user's session; otherwise they go to AppDomain
            // data, which every thread in the process shares. Keys can overlap in that shared
            // store.
            if (HttpContext.Current != null)
            {
                // Session is null where session state is disabled for the handler, so this indexer
                // then throws.
                return HttpContext.Current.Session[key];
            }
            else
            {
                // Returns null if the key was never set.
                return AppDomain.CurrentDomain.GetData(key);
            }
        }

        /// <summary>
        /// Sets the data in the session variables.
        /// </summary>
        /// <param name="key">The key to set the data under</param>
        /// <param name="value">The value to set the data to</param>
        public static void SetSessionItem(string key, object value)
        {
            if (HttpContext.Current != null)
            {
                HttpContext.Current.Session[key] = value;
            }
            else
            {
                AppDomain.CurrentDomain.SetData(key, value);
            }
        }
    }
}
