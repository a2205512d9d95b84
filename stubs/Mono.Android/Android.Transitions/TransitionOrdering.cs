// Stand-in for Android's TransitionSet ordering constants (Xamarin's TransitionOrdering enum).
namespace Android.Transitions
{
    public enum TransitionOrdering
    {
        Together = 0,
        Sequential = 1,
    }
}
