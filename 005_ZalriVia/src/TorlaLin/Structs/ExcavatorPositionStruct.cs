using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;

namespace TorlaLin.Structs
{
    /// <summary>
    /// Machine position and heading snapshot. A value type, so SetValues on a copy, such as a list
    /// element, does not change the stored one.
    /// </summary>
    public struct ExcavatorPositionStruct
    {
        /// <summary>
        /// Angle enabled datastruct - c ontains all necessary infomation about heading, angle.
        /// Vector 3 - inclinometer
        /// float - flex 4angle stuff
        /// </summary>
        public AngleStruct angleStruct;

        /// <summary>
        /// Heading from the second GPSpos compared to the firste one. In Degrees
        /// </summary>
        /// <remarks>
        /// More than one antenna --> heading determined by last two positions - can run even when standing still
        /// </remarks>
        public float fHeading_Antenna2;

        /// <summary>
        /// Heading from angle of last excavator movement. -1 = Heading not known. In Degrees
        /// </summary>
        /// Bucket less than 2.8 m from antenna -> fHeading should be taken from past positions of antenna
        /// Linear movement --> Constant rotation is exposed to tilt.
        /// Mapping - can only run when NOT standing still - Challenge being rotation around vertical angle
        public float fHeading_Boom;

        public float fHeadingOneAntenna;
        public float fHeadingOneAntennaWhenKnownRadius;

        /// <summary>
        /// Centre position of circle. Y-Coordinate only updated if this methods has been chosen in PreferenceDialog.
        /// </summary>
        public dVector3 vCircleCentrePos;

        /// <summary>
        /// Position of antenna for given ExcavatorPositionStruct in List of ExcavatorPositionStruct
        /// </summary>
        public dVector3 vAntennaPos;

        /// <summary>
        /// Position of antenna for given ExcavatorPositionStruct in List of ExcavatorPositionStruct
        /// </summary>
        public dVector3 vAntennaPos_ToReturn;

        /// <summary>
        /// Position of bucket for given ExcavatorPositionStruct in List of ExcavatorPositionStruct
        /// </summary>
        public dVector3 vBucketPos;

        /// <summary>
        /// The flag is ignored; it exists only because a struct cannot declare its own
        /// parameterless constructor.
        /// </summary>
        public ExcavatorPositionStruct(bool bDummy)
        {
            vCircleCentrePos = new dVector3();

            vAntennaPos = new dVector3();

            angleStruct = new AngleStruct(false);

            vBucketPos = new dVector3();

            // -1 marks both headings as not yet known; one-antenna headings start at 0 and have no
            // such marker.
            fHeading_Antenna2 = -1;
            fHeading_Boom = -1;
            fHeadingOneAntenna = 0;
            fHeadingOneAntennaWhenKnownRadius = 0;
            vAntennaPos_ToReturn = new dVector3();
        }

        /// <summary>
        /// Only passes the array on to the main form's writer; this instance's own fields are not
        /// used.
        /// </summary>
        public void StoreExcavatorPosStruct(ExcavatorPositionStruct[] exIncoming, string sNameToStoreIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuFormIncoming.ex.WriteExcavatorPositionStruct(exIncoming, sNameToStoreIncoming);
        }

        /// <summary>
        /// Sets every field except vBucketPos and fHeadingOneAntennaWhenKnownRadius, which keep
        /// their earlier values. The form argument is not used.
        /// </summary>
        public void SetValues(AngleStruct angleStructIncoming,
            dVector3 vCircCentreIncoming, dVector3 vAntennaPosIncoming,
            MainMenuForm mainMenuFormIncoming,
            float fHeading_BoomIncoming, float fHeading_Antenna2Incoming,
            float fHeadingOneAntennaIncoming, dVector3 vAntennaPos_ToReturnIncoming)
        {
            vCircleCentrePos = vCircCentreIncoming;
            vAntennaPos = vAntennaPosIncoming;

            angleStruct = angleStructIncoming;

            fHeading_Boom = fHeading_BoomIncoming;
            fHeading_Antenna2 = fHeading_Antenna2Incoming;
            fHeadingOneAntenna = fHeadingOneAntennaIncoming;

            vAntennaPos_ToReturn = vAntennaPos_ToReturnIncoming;
        }
    }
}
