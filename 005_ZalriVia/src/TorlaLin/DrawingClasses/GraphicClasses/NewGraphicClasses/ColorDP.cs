/*
 * Supplies fixed colours as static properties. Each read builds a fully opaque Color from constant
 * red, green and blue values.
 */
using System.Drawing;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses {
    public static class ColorDP  {
        public static Color ZalriViaBrown {
            get { return Color.FromArgb(112, 75, 50); }
        }
        public static Color ZalriViaGrey {
            get { return Color.FromArgb(192, 192, 192); }
        }
        /// <summary>
        /// These values are close to, but not the same as, the framework's Magenta, which is 255,
        /// 0, 255.
        /// </summary>
        public static Color BelowGroundColor {
            get  {  return Color.FromArgb(253,7,233);  }     //Magenta
       }

        public static Color ExcavatorColor {
            get { return Color.FromArgb(255, 206, 2); }
        }
      

       /// <summary>
       /// Much lighter than ControlForeColorDisabled, which uses 128 on each channel, so that
       /// colour stays readable on this one.
       /// </summary>
       public static Color ControlBackColorDisabled {
            get { 
                return Color.FromArgb(240, 240, 240); 
            }
        }

        public static Color BackGroundColorSomePictures {
          get {
           return Color.FromArgb(197, 197, 197);

          }
        }

        public static Color ZalriViaGreen {
          get { return Color.FromArgb(100,151,32); }
        }

        public static Color ZalriViaWhite {
          get { return Color.FromArgb(243, 241, 192); }
        }

       public static Color ControlForeColorDisabled {
        get { return Color.FromArgb(128, 128, 128); }
       }

       public static Color TextBoxDPForeColor {
        get { return Color.Black; }
       }

    }


}
