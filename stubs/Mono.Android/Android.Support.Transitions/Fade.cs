// Stand-in for the Support library's Fade transition.
namespace Android.Support.Transitions
{
    public partial class Fade : Transition
    {
    }
}
