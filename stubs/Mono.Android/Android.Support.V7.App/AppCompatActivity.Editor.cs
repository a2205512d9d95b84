// Stand-in for the Support library's AppCompatActivity (the Editor's part): its window is detached when it is destroyed.
namespace Android.Support.V7.App
{
    public partial class AppCompatActivity
    {
        protected override void OnDestroy()
        {
            base.OnDestroy();
            OnDetachedFromWindow();
        }
    }
}
