// Stand-in for Android's Application: Application.Context is the installed app's context on the Device.
namespace Android.App
{
    public partial class Application : Android.Content.Context
    {
        public static Android.Content.Context Context { get; internal set; }
    }
}
