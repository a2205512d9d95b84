// Stand-in for Android's View (History's part): its position (x, y = its translation: no layout here),
// a view found by id, and its shared-element transition name.
namespace Android.Views
{
    public partial class View
    {
        public string TransitionName { get; set; }

        public float GetX()
        {
            return TranslationX;
        }

        public float GetY()
        {
            return TranslationY;
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }
    }
}
