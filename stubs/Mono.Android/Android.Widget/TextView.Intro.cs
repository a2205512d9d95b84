// Stand-in for Android's TextView (the intro part): text from a string resource.
namespace Android.Widget
{
    public partial class TextView
    {
        public void SetText(int resid)
        {
            Text = Context.GetString(resid);
        }
    }
}
