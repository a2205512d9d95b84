// Stand-in for Glide's RequestManager: starts loads of a file or bytes, clears a view.
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace Com.Bumptech.Glide
{
    public partial class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(Java.IO.File file)
        {
            return new RequestBuilder(file, () => BitmapFactory.DecodeFile(file.Path));
        }

        public RequestBuilder Load(byte[] model)
        {
            return new RequestBuilder(null, () => BitmapFactory.DecodeByteArray(model, 0, model.Length));
        }

        public void Clear(View view)
        {
            ((ImageView)view).SetImageBitmap(null);
        }
    }
}
