// Stand-in for Android's Color: one ARGB colour value.
using System;

namespace Android.Graphics
{
    public partial struct Color
    {
        int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public byte A { get { return (byte)(argb >> 24); } set { argb = (argb & 0x00FFFFFF) | (value << 24); } }
        public byte R { get { return (byte)(argb >> 16); } set { argb = (int)(argb & 0xFF00FFFF) | (value << 16); } }
        public byte G { get { return (byte)(argb >> 8); } set { argb = (int)(argb & 0xFFFF00FF) | (value << 8); } }
        public byte B { get { return (byte)argb; } set { argb = (int)(argb & 0xFFFFFF00) | value; } }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Black => new Color(unchecked((int)0xFF000000));

        // "#RRGGBB" or "#AARRGGBB", as Android reads them.
        public static Color ParseColor(string colorString)
        {
            // Unlike Android, colour names such as "red" throw here; only the hex forms are read.
            if (colorString[0] != '#' || (colorString.Length != 7 && colorString.Length != 9))
                throw new ArgumentException("Unknown color");
            var value = Convert.ToUInt32(colorString.Substring(1), 16);
            if (colorString.Length == 7)
                value |= 0xFF000000;
            return new Color(unchecked((int)value));
        }

        public static explicit operator int(Color color) => color.argb;
    }
}
