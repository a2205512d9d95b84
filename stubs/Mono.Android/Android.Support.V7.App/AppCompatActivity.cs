// Stand-in for the Support library's AppCompatActivity: a FragmentActivity.
namespace Android.Support.V7.App
{
    public partial class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }
}
