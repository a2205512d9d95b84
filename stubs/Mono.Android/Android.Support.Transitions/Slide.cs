// Stand-in for the Support library's Slide transition.
namespace Android.Support.Transitions
{
    public partial class Slide : Transition
    {
        /// <summary>
        /// Starts at 0 here, while the library's Slide defaults its edge to Gravity.Bottom.
        /// </summary>
        public int SlideEdge { get; set; }
    }
}
