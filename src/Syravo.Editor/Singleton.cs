using Syravo.Backdrop;
using Syravo.Core;

namespace Syravo.Editor
{
    /// <summary>
    /// this is a sigletone class that stores objects that needs to be shared between mutliple tools
    /// </summary>
    public static class Singleton
    {
        /// <summary>
        /// Must be set before any editor fragment starts or navigates.
        /// </summary>
        public static EditorToolsNavigation EditorNavigation { get; set; }
}
}
