// Stand-in for Android's ImageView: holds its drawable; ShownFile is the image file it shows (for the screen dump).
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class ImageView : View
    {
        internal string ShownFile;

        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public Drawable Drawable { get; private set; }

        public virtual void SetImageBitmap(Bitmap bm)
        {
            // A null bitmap leaves no drawable, whereas Android wraps even a null bitmap in a
            // BitmapDrawable.
            Drawable = bm == null ? null : new BitmapDrawable(Resources, bm);
            ShownFile = bm?.SourceFile;
        }

        public virtual void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            ShownFile = (drawable as BitmapDrawable)?.Bitmap?.SourceFile;
        }

        internal override void ReadAttributes(IAttributeSet attrs)
        {
            base.ReadAttributes(attrs);
            if (Attr(attrs, "src") is string value)
                Drawable = DrawableOf(value);
        }

        internal override void DumpState(StringBuilder sb)
        {
            if (ShownFile != null)
                sb.Append(" image=").Append(Android.Device.ShownPath(ShownFile));
        }
    }
}
