/*
 * Writes the image to a file in the external cache directory, then opens the system share chooser
 * with that file attached as a PNG stream and the text as the message.
 */
using Android.Content;
using File = Java.IO.File;

namespace Syravo.Core
{
    /// <summary>
    /// Shares an image with a text through the share chooser.
    /// </summary>
    public class ShareService
    {
        private readonly Context _context;

        public ShareService(Context context)
        {
            _context = context;
        }

        public void Share(byte[] image, string text)
        {
            // The file name is fixed, so each share overwrites the image from the previous one.
            File file = new File(_context.ExternalCacheDir, "syravo_share.png");
            System.IO.File.WriteAllBytes(file.Path, image);

            Intent intent = new Intent(Intent.ActionSend);
            intent.SetType("image/png");
            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(file));
            intent.PutExtra(Intent.ExtraText, text);
            _context.StartActivity(Intent.CreateChooser(intent, "Share wallpaper"));
        }
    }
}
