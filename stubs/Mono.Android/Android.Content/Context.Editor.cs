// Stand-in for Android's Context (the Editor's part): a colour resource.
namespace Android.Content
{
    public partial class Context
    {
        public int GetColor(int id)
        {
            return (int)Android.Graphics.Color.ParseColor(Resources.Table.Text(Resources.Table.Value("color", id).Value));
        }
    }
}
