/*
 * Holds one excavator position: boom, second-antenna and single-antenna headings, the circle
 * centre, antenna and bucket positions as dVector3, and an AngleStruct. Callers build it through
 * the bool constructor, fill it with SetValues, and pass arrays of it to StoreExcavatorPosStruct
 * for writing.
 */
using IxraVo.Vector;
using ZalriVia.DrawingClasses;

namespace ZalriVia
{
    internal struct ExcavatorPositionStruct
    {
        internal float fHeading_Boom;
        internal float fHeading_Antenna2;
        internal float fHeadingOneAntenna;
        internal float fHeadingOneAntennaWhenKnownRadius;

        internal dVector3 vCircleCentrePos;
        internal dVector3 vAntennaPos;
        internal dVector3 vAntennaPos_ToReturn;
        internal dVector3 vBucketPos;
        internal AngleStruct angleStruct;

        /// <summary>
        /// The bool argument is not read; it only gives the struct a constructor that sets every
        /// field. Boom and second-antenna headings start at -1 and single-antenna headings at 0.
        /// </summary>
        internal ExcavatorPositionStruct(bool bDummy)
        {
            vCircleCentrePos = new dVector3();
            vAntennaPos = new dVector3();
            angleStruct = new AngleStruct(false);
            vBucketPos = new dVector3();
            fHeading_Antenna2 = -1;
            fHeading_Boom = -1;
            fHeadingOneAntenna = 0;
            fHeadingOneAntennaWhenKnownRadius = 0;
            vAntennaPos_ToReturn = new dVector3();
        }

        /// <summary>
        /// The array and name go to WriteExcavatorPositionStruct on the form's ex member; this
        /// instance's own fields are not used.
        /// </summary>
        internal void StoreExcavatorPosStruct(ExcavatorPositionStruct[] exIncoming, string sNameToStoreIncoming, MainMenuForm mainMenuFormIncoming)
        {
            mainMenuFormIncoming.ex.WriteExcavatorPositionStruct(exIncoming, sNameToStoreIncoming);
        }

        /// <summary>
        /// The form argument is not read. vBucketPos and fHeadingOneAntennaWhenKnownRadius keep
        /// their earlier values.
        /// </summary>
        internal void SetValues(AngleStruct angleStructIncoming, dVector3 vCircCentreIncoming, dVector3 vAntennaPosIncoming,
            MainMenuForm mainMenuFormIncoming, float fHeading_BoomIncoming, float fHeading_Antenna2Incoming, 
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
