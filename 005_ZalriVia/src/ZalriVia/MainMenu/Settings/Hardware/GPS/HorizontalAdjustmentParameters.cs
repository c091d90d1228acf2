/*
 * Holds one horizontal adjustment as a plain value type: an origin given as north and east values,
 * a north and east translation, a rotation about that origin and a scale factor. Each property
 * only reads or writes its own backing field, with no checks or conversions. A default instance
 * therefore has every value at zero, the scale factor included.
 */
using System;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{

    internal struct HorizontalAdjustmentParameters
    {
        private double originNorth;
        internal Double OriginNorth
        {
            get { return originNorth; }
            set { originNorth = value; }
        }

        private double originEast;
        internal Double OriginEast
        {
            get { return originEast; }
            set { originEast = value; }
        }

        private double translationNorth;
        internal Double TranslationNorth
        {
            get { return translationNorth; }
            set { translationNorth = value; }
        }

        private double translationEast;
        internal Double TranslationEast
        {
            get { return translationEast; }
            set { translationEast = value; }
        }

        private double rotationAboutOriginRad;
        internal Double RotationAboutOriginRad
        {
            get { return rotationAboutOriginRad; }
            set { rotationAboutOriginRad = value; }
        }

        /// <summary>
        /// Kept apart from the radian rotation above; setting either one leaves the other as it
        /// was.
        /// </summary>
        private double rotationAboutOrigin;
        internal Double RotationAboutOrigin
        {
            get { return rotationAboutOrigin; }
            set { rotationAboutOrigin = value; }
        }

        private double scaleFactor;
        internal Double ScaleFactor 
        {
            get { return scaleFactor; }
            set { scaleFactor = value; }
        }
    }
}
