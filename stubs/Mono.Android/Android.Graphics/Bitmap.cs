// Stand-in for Android's Bitmap: a SkiaSharp SKBitmap, with the file it was decoded from.
using SkiaSharp;

namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        internal SKBitmap SkBitmap;
        internal string SourceFile;

        internal Bitmap(SKBitmap skBitmap, string sourceFile)
        {
            SkBitmap = skBitmap;
            SourceFile = sourceFile;
        }

        public int Width => SkBitmap.Width;
        public int Height => SkBitmap.Height;

        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            return new Bitmap(new SKBitmap(width, height, SKColorType.Rgba8888, SKAlphaType.Premul), null);
        }

        public sealed partial class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }
    }
}
