// Stand-in for Android's ActivityOptions: a scene transition to the started activity (it ends at once); its
// bundle marks the start as one with a transition, so the Device calls OnActivityReenter on the way back.
using Android.OS;
using Android.Views;

namespace Android.App
{
    public partial class ActivityOptions : Java.Lang.Object
    {
        public static ActivityOptions MakeSceneTransitionAnimation(Activity activity)
        {
            return new ActivityOptions();
        }

        public static ActivityOptions MakeSceneTransitionAnimation(Activity activity, View sharedElement, string sharedElementName)
        {
            return new ActivityOptions();
        }

        public Bundle ToBundle()
        {
            return new Bundle();
        }
    }
}
