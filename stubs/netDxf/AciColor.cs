// Stand-in for netDxf's AciColor: the colour of a layer or an entity, given in a DXF file as an
// AutoCAD colour index (group 62: 0 by block, 256 by layer, 1 to 255 the palette) or as a true
// colour (group 420, 0xRRGGBB). R, G and B give the colour to draw with; by block and by layer
// draw as index 7, the foreground colour.
using System;

namespace netDxf
{
    public class AciColor
    {
        private readonly short index;
        private readonly byte red;
        private readonly byte green;
        private readonly byte blue;

        internal AciColor(short index)
        {
            this.index = index;
            int[] rgb = PaletteColor(index == 0 || index == 256 ? (short)7 : index);
            red = (byte)rgb[0];
            green = (byte)rgb[1];
            blue = (byte)rgb[2];
        }

        internal AciColor(int trueColor)
        {
            index = -1;
            red = (byte)((trueColor >> 16) & 0xFF);
            green = (byte)((trueColor >> 8) & 0xFF);
            blue = (byte)(trueColor & 0xFF);
        }

        public bool IsByBlock
        {
            get { return index == 0; }
        }

        public bool IsByLayer
        {
            get { return index == 256; }
        }

        public byte R
        {
            get { return red; }
        }

        public byte G
        {
            get { return green; }
        }

        public byte B
        {
            get { return blue; }
        }

        /// <summary>
        /// The palette: 1 to 6 red, yellow, green, cyan, blue, magenta; 7 white; 8 and 9 greys;
        /// 10 to 249 in groups of ten per 15 degrees of hue, each group five shades (value 255,
        /// 165, 127, 76, 38), full colour at even and half saturation at odd indices; 250 to 255
        /// greys up to white.
        /// </summary>
        private static int[] PaletteColor(short index)
        {
            switch (index)
            {
                case 1: return new[] { 255, 0, 0 };
                case 2: return new[] { 255, 255, 0 };
                case 3: return new[] { 0, 255, 0 };
                case 4: return new[] { 0, 255, 255 };
                case 5: return new[] { 0, 0, 255 };
                case 6: return new[] { 255, 0, 255 };
                case 8: return new[] { 128, 128, 128 };
                case 9: return new[] { 192, 192, 192 };
            }
            if (index >= 250 && index <= 255)
            {
                int[] greys = { 51, 80, 105, 130, 190, 255 };
                int grey = greys[index - 250];
                return new[] { grey, grey, grey };
            }
            if (index < 10 || index > 249)
            {
                return new[] { 255, 255, 255 };
            }

            double hue = (index / 10 - 1) * 15.0;
            int[] values = { 255, 165, 127, 76, 38 };
            double value = values[(index % 10) / 2];
            double saturation = index % 2 == 0 ? 1.0 : 0.5;

            int sector = (int)(hue / 60.0);
            double fraction = hue / 60.0 - sector;
            double low = value * (1 - saturation);
            double falling = value * (1 - saturation * fraction);
            double rising = value * (1 - saturation * (1 - fraction));
            double[] rgb;
            switch (sector)
            {
                case 0: rgb = new[] { value, rising, low }; break;
                case 1: rgb = new[] { falling, value, low }; break;
                case 2: rgb = new[] { low, value, rising }; break;
                case 3: rgb = new[] { low, falling, value }; break;
                case 4: rgb = new[] { rising, low, value }; break;
                default: rgb = new[] { value, low, falling }; break;
            }
            return new[] { (int)rgb[0], (int)rgb[1], (int)rgb[2] };
        }
    }
}
