/*
 * Typed accessors to the extension screens' strings. Each property looks its key up through the
 * shared ResourceManager in Culture, or in the current UI culture while Culture is null.
 */
using System.Globalization;
using System.Resources;

namespace SOLRELIO.GalreVik.Extensions.Properties
{
    /// <summary>Questions and messages of the extension screens (Resources.resx).</summary>
    internal static class Resources
    {
        internal static readonly ResourceManager ResourceManager = new ResourceManager("SOLRELIO.GalreVik.Extensions.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string QstDeleteBitem { get { return ResourceManager.GetString("QstDeleteBitem", Culture); } }
        internal static string QstSaveBitem { get { return ResourceManager.GetString("QstSaveBitem", Culture); } }
        internal static string ErrViewMustCreateViewModel { get { return ResourceManager.GetString("ErrViewMustCreateViewModel", Culture); } }
    }
}
