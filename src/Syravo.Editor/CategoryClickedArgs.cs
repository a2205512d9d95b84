/*
 * Carries a category click: name, whether selection changed, no-coins dialogue flag.
 */
namespace Syravo.Editor
{
    public class CategoryClickedArgs
    {
        public string SelectedCateory { get; set; }
        public bool SelectionChanged { get; set; }
        public bool NoCoinsDialogue { get; set; }
    }
}
