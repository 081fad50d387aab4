/*
 * Typed access to Core's localized strings. Two ResourceManagers read the embedded Resources and
 * PropertyFriendlyNames tables. Each property of Resources looks its key up on every read, so
 * setting Culture takes effect at the next read.
 */
using System.Globalization;
using System.Resources;

namespace SOLRELIO.GalreVik.Core.Properties
{
    /// <summary>Messages of Core (Resources.resx).</summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's full name, or each GetString call
        /// throws MissingManifestResourceException.
        /// </summary>
        internal static readonly ResourceManager ResourceManager = new ResourceManager("SOLRELIO.GalreVik.Core.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// While this is null, GetString uses the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string CantSaveCauseErrors { get { return ResourceManager.GetString("CantSaveCauseErrors", Culture); } }
        internal static string NewInParenthesis { get { return ResourceManager.GetString("NewInParenthesis", Culture); } }
        internal static string InvalidEan13Region { get { return ResourceManager.GetString("InvalidEan13Region", Culture); } }
        internal static string InvalidStatelessOperation { get { return ResourceManager.GetString("InvalidStatelessOperation", Culture); } }
        internal static string PropertySupport_ExpressionNotProperty_Exception { get { return ResourceManager.GetString("PropertySupport_ExpressionNotProperty_Exception", Culture); } }
        internal static string PropertySupport_NotMemberAccessExpression_Exception { get { return ResourceManager.GetString("PropertySupport_NotMemberAccessExpression_Exception", Culture); } }
        internal static string PropertySupport_StaticExpression_Exception { get { return ResourceManager.GetString("PropertySupport_StaticExpression_Exception", Culture); } }
    }

    /// <summary>Friendly labels of the properties that validation reports (PropertyFriendlyNames.resx).</summary>
    internal static class PropertyFriendlyNames
    {
        /// <summary>
        /// Exposes only the manager and no typed properties, so every label is fetched by key
        /// through it.
        /// </summary>
        internal static readonly ResourceManager ResourceManager = new ResourceManager("SOLRELIO.GalreVik.Core.Properties.PropertyFriendlyNames", typeof(PropertyFriendlyNames).Assembly);
    }
}
