/*
 * Pairs a color scheme with a luminosity; the parameterless constructor leaves both at their
 * defaults.
 */
namespace Syravo.Backdrop
{
    public class Options
    {
        public ColorScheme ColorScheme { get; set; }
        public Luminosity Luminosity { get; set; }

        public Options()
        {
        }
        public Options(ColorScheme scheme, Luminosity luminosity)
        {
            this.ColorScheme = scheme;
            this.Luminosity = luminosity;
        }
    }
}
