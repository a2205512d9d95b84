// Stand-in for Android's Property: a named view property (View.Y and friends) for animators.
namespace Android.Util
{
    public abstract partial class Property : Java.Lang.Object
    {
        internal Property(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
