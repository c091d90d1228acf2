/*
 * Holds one horizontal adjustment as seven doubles: an origin, a translation, two rotation values
 * and a scale factor, each behind a plain get/set property. Because it is a struct, it is copied
 * on assignment and when returned, so changing a form's copy leaves other copies unchanged. Its
 * default value has every field at zero.
 */
namespace TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings.NewHorizontalAdjustment
{
    public struct HorizontalAdjustmentParameters
    {
        private double originNorth;

        private double originEast;

        private double translationNorth;

        private double translationEast;

        /// <summary>
        /// RotationAboutOriginRad and RotationAboutOrigin are separate fields, and setting one does
        /// not update the other; the forms here display only RotationAboutOrigin.
        /// </summary>
        private double rotationAboutOriginRad;

        private double rotationAboutOrigin;

        private double scaleFactor;

        public double OriginNorth
        {
            get
            {
                return this.originNorth;
            }
            set
            {
                this.originNorth = value;
            }
        }

        public double OriginEast
        {
            get
            {
                return this.originEast;
            }
            set
            {
                this.originEast = value;
            }
        }

        public double RotationAboutOrigin
        {
            get
            {
                return this.rotationAboutOrigin;
            }
            set
            {
                this.rotationAboutOrigin = value;
            }
        }

        public double RotationAboutOriginRad
        {
            get
            {
                return this.rotationAboutOriginRad;
            }
            set
            {
                this.rotationAboutOriginRad = value;
            }
        }

        public double ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
            set
            {
                this.scaleFactor = value;
            }
        }

        public double TranslationEast
        {
            get
            {
                return this.translationEast;
            }
            set
            {
                this.translationEast = value;
            }
        }

        public double TranslationNorth
        {
            get
            {
                return this.translationNorth;
            }
            set
            {
                this.translationNorth = value;
            }
        }
    }
}
