/*
 * Hands out two embedded WAV sounds as streams, and each get opens a fresh stream through one
 * shared lookup helper.
 */
using System.IO;

namespace XM500_Configurator.Properties
{
    /// <summary>
    /// Hands out the sounds embedded from the Resources folder.
    /// </summary>
    internal static class Resources
    {
        internal static Stream tooltip
        {
            get { return GetStream("tooltip.wav"); }
        }

        internal static Stream error
        {
            get { return GetStream("error.wav"); }
        }

        private static Stream GetStream(string name)
        {
            // For tooltip this looks up "XM500_Configurator.Resources.tooltip.wav"; a name that is
            // not embedded yields null.
            return typeof(Resources).Assembly.GetManifestResourceStream("XM500_Configurator.Resources." + name);
        }
    }
}
