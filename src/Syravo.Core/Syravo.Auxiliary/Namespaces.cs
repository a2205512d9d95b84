// Syravo.Auxiliary.ExtensionMethods and Syravo.Auxiliary.Colors are named by using lines in
// Syravo.Backdrop (IWallpaperCreator.cs, LowpolyHelper.cs); nothing in them is called. A namespace
// exists only through a type in it, hence these two.

namespace Syravo.Auxiliary.ExtensionMethods
{
    /// <summary>
    /// Internal and empty; it exists only so the namespace exists.
    /// </summary>
    static class NamespaceMarker
    {
    }
}

namespace Syravo.Auxiliary.Colors
{
    static class NamespaceMarker
    {
    }
}
