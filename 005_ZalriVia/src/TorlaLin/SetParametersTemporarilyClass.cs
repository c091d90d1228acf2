/*
 * Holds digging, trench, grade and reference settings, mostly as text, plus two flags. Every
 * property is a plain read or write of its backing field, with no parsing, validation or change
 * notification. Callers must convert the strings to numbers themselves and cope with the empty
 * defaults.
 */
namespace TorlaLin
{
    public class SetParametersTemporarilyClass
    {
        /// <summary>
        /// Most text fields start empty, so a value read before it is set is "" rather than null,
        /// and float.Parse on it would throw FormatException.
        /// </summary>
        private string sCompassDirectionValue = "";
        private string sGradeXValue = "";
        private string sGradeZValue = "";
        private string sDistanceProfileStartToProfileFloor = "";
        private string sTrenchSideGradeValue = "";
        private string sTrenchWidthValue = "";
        private string sDiggingHeightValue = "";
        private string sDiggingMode = "";
        private string sReferenceMode = "";
        /// <summary>
        /// Both "when just heights" values and the trench offset start at "0" instead of empty, so
        /// they parse as zero even if never set.
        /// </summary>
        private string sReferenceHeightWhenJustHeights = "0";
        private string sWidthCanalFloor = "";
        private string sDiggingHeightWhenJustHeights = "0";

        /// <summary>
        /// Defaults to true, unlike bUseHeights, which starts false.
        /// </summary>
        private bool bReferenceOnExcavatorSide = true;

        private string offsetToMiddleOfTrenchTrenchWithOffset = "0";

        private bool bUseHeights;

        public string OffsetToMiddleOfTrenchTrenchWithOffset
        {
            get
            {
                return offsetToMiddleOfTrenchTrenchWithOffset;
            }
            set
            {
                offsetToMiddleOfTrenchTrenchWithOffset = value;
            }
        }

        public bool ReferenceOnExcavatorSide
        {
            set
            {
                bReferenceOnExcavatorSide = value;
            }
            get
            {
                return bReferenceOnExcavatorSide;
            }
        }

        public string ReferenceHeightWhenJustHeights
        {
            get
            {
                return sReferenceHeightWhenJustHeights;
            }
            set
            {
                sReferenceHeightWhenJustHeights = value;
            }
        }

        public string DiggingHeightWhenJustHeights
        {
            get
            {
                return sDiggingHeightWhenJustHeights;
            }
            set
            {
                sDiggingHeightWhenJustHeights = value;
            }
        }

        /// <summary>
        /// Only stores the flag; nothing in this class chooses between the height values and the
        /// grade or trench values based on it.
        /// </summary>
        public bool UseHeights
        {
            get
            {
                return bUseHeights;
            }
            set
            {
                bUseHeights = value;
            }
        }

        public string CompassDirectionValue
        {
            get
            {
                return sCompassDirectionValue;
            }
            set
            {
                sCompassDirectionValue = value;
            }
        }

        public string GradeXValue
        {
            get
            {
                return sGradeXValue;
            }
            set
            {
                sGradeXValue = value;
            }
        }

        public string GradeZValue
        {
            get
            {
                return sGradeZValue;
            }
            set
            {
                sGradeZValue = value;
            }
        }

        public string DistanceProfileStartToProfileFloor
        {
            get
            {
                return sDistanceProfileStartToProfileFloor;
            }
            set
            {
                sDistanceProfileStartToProfileFloor = value;
            }
        }

        public string WidthCanalFloor
        {
            get
            {
                return sWidthCanalFloor;
            }
            set
            {
                sWidthCanalFloor = value;
            }
        }

        public string TrenchWidthValue
        {
            get
            {
                return sTrenchWidthValue;
            }
            set
            {
                sTrenchWidthValue = value;
            }
        }

        public string TrenchSideGradeValue
        {
            get
            {
                return sTrenchSideGradeValue;
            }
            set
            {
                sTrenchSideGradeValue = value;
            }
        }

        public string DiggingHeightValue
        {
            get
            {
                return sDiggingHeightValue;
            }
            set
            {
                sDiggingHeightValue = value;
            }
        }

        /// <summary>
        /// DiggingMode and ReferenceMode accept any string here, including empty; no set of allowed
        /// values is checked.
        /// </summary>
        public string DiggingMode
        {
            get
            {
                return sDiggingMode;
            }
            set
            {
                sDiggingMode = value;
            }
        }

        public string ReferenceMode
        {
            get
            {
                return sReferenceMode;
            }
            set
            {
                sReferenceMode = value;
            }
        }
    }
}
