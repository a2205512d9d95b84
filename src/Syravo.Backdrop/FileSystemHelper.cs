/*
 * Writes the bytes to fileName inside the personal special folder and replaces any existing file
 * with that name.
 */
using System;
using System.IO;

namespace Syravo.Backdrop
{
    public static class FileSystemHelper
    {
        public static void Save(byte[] bytes, string fileName)
        {
			File.WriteAllBytes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),fileName),bytes);
        }
    }
}
