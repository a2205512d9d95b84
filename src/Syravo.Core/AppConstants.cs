namespace Syravo.Core
{
    /// <summary>
    /// Named by `using static Syravo.Core.AppConstants;` in Backdrop's Nature and Test backdrops; none of its
    /// members is called.
    /// </summary>
    public static class AppConstants
    {
    }
}
