namespace Syravo.Editor
{
    /// <summary>
    /// Only two states; Collapsed is the enum's default value.
    /// </summary>
    public enum ColorEditorState
    {
        /// <summary>
        /// Editor is hidden fully by default
        /// </summary>
        Collapsed,

        /// <summary>
        /// Editor has expanded and settings was shown
        /// </summary>
        Expanded
    }
}
