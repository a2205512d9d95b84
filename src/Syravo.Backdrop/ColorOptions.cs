/*
 * Settings bag; CorePaints reads UseSaved and passes the whole object to the palette creator.
 */
namespace Syravo.Backdrop
{
    public class ColorOptions
    {
        public bool UseSaved { get; set; }
        public ColorMode Mode { get; set; }
        public Luminosity HarmonicColorLuminosity { get; set; }

    }
}
