// Stand-in for the Support library's LinearLayoutManager (the settings part): the vertical orientation.
namespace Android.Support.V7.Widget
{
    public partial class LinearLayoutManager
    {
        public const int Vertical = 1;
    }
}
