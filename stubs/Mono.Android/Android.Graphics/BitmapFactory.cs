// Stand-in for Android's BitmapFactory: decodes through SkiaSharp; null when the data is no image.
using System;
using SkiaSharp;

namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeFile(string pathName)
        {
            var skBitmap = SKBitmap.Decode(pathName);
            return skBitmap == null ? null : new Bitmap(skBitmap, pathName);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            using (var codec = SKCodec.Create(SKData.CreateCopy(new ReadOnlySpan<byte>(data, offset, length))))
                return codec == null ? null : new Bitmap(SKBitmap.Decode(codec), null);
        }
    }
}
