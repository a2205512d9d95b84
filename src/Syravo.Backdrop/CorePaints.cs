/*
 * Fills a four-color array once, in the constructor, either by loading previously saved colors or
 * by generating a new palette and saving it. Load and save both use the names PaintOne to
 * PaintFour, which NumberToName builds from indices 0 to 3, so a later load finds what an earlier
 * run saved. Loaded colors are also recorded as strings in the Colors dictionary; newly generated
 * ones only go through ColorPreferences. Callers read the result from Colorstore, and
 * ColorStoreStrings returns the same colors as strings.
 */
using SkiaSharp;
using System.Collections.Generic;

namespace Syravo.Backdrop
{
    public class CorePaints
    {


        private readonly ColorPreferences _colorPreferences;
        public Dictionary<string, string> Colors { get; set; }
        private ColorOptions _options;



        public CorePaints(ColorOptions options)
        {
            this._options = options;

            this._colorPreferences = new ColorPreferences();
            Colors = new Dictionary<string, string>();
            CreateColors();
        }

        private void NewColorCreated(string ownerName, SKColor color)
        {
            _colorPreferences.SaveColor(ownerName, color.ToString());
        }


        public SKColor GetColorFromStore(string ownerName)
        {
            SKColor color = _colorPreferences.RetriveColor(ownerName);
            // Dictionary.Add throws on a name already present, so each owner name can be loaded
            // only once per instance unless Colors is cleared.
            Colors.Add(ownerName, color.ToString());
            return color;
        }

        public string[] ColorStoreStrings()
        {
            string[] colorStoreStrings = new string[Colorstore.Length];
            for (int i = 0; i < Colorstore.Length; i++)
            {
                colorStoreStrings[i] = Colorstore[i].ToString();
            }
            return colorStoreStrings;
        }

        public void CreateColors()
        {
            int numberOfColors = 4;
            // On the saved path this four-slot array is filled in place; on the generate path it
            // is replaced by the creator's array.
            Colorstore = new SKColor[numberOfColors];
            if (_options.UseSaved)
            {
                for (int i = 0; i < numberOfColors; i++)
                {
                    Colorstore[i] = GetColorFromStore(NumberToName(i));
                }
                return;
            }
            Colorstore = ColorCreator.CreateColorPallate(this._options);

            // Indices 0 to 3 are read here, so the generated palette must hold at least four
            // colors or this loop throws.
            for (int i = 0; i < numberOfColors; i++)
            {
                NewColorCreated(NumberToName(i), Colorstore[i]);
            }
        }
        private string NumberToName(int number)
        {
            // Numbers outside 0 to 3 match no case and yield just "Paint"; for example, 2 gives
            // "PaintThree".
            string middlestring = "";
            switch (number)
            {
                case 0:
                    middlestring = "One";
                    break;
                case 1:
                    middlestring = "Two";
                    break;
                case 2:
                    middlestring = "Three";
                    break;
                case 3:
                    middlestring = "Four";
                    break;
            }
            return "Paint" + middlestring;
        }
        /// <summary>
        /// Public and read after construction; it holds whatever the last CreateColors call
        /// produced.
        /// </summary>
        public SKColor[] Colorstore;


    }
}
