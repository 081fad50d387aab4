/*
 * Maps a property name to its PropertyFriendlyNames resource text, and returns the name unchanged
 * when that entry is missing or empty.
 */
using SOLRELIO.GalreVik.Core.Properties;

namespace SOLRELIO.GalreVik.Core
{
    public static class FriendlyNames
    {
        public static string GetFriendlyName(string propertyName)
        {
            string friendlyName = PropertyFriendlyNames.ResourceManager.GetString(propertyName);
            if (!string.IsNullOrEmpty(friendlyName))
            {
                return friendlyName;
            }
            return propertyName;
        }
    }

}
