/*
 * Gathers excavator points, each paired with the MachinePart it belongs to. The coordinates and
 * parts go into parallel ArrayLists that share one index per entry. GetArray packs them into one
 * ExcavatorCoordinatesStruct whose vPoint and machinePart arrays line up by index. Unlike
 * ToAddCoordinate, the coordinates are stored without rounding.
 */
using System.Collections;
using ZalriVia.Business.Kinematics;
using Microsoft.DirectX;

namespace ZalriVia.DrawingClasses.HelpFullClasses
{
    public class ToAddExcavatorCoordinate
    {
        public int iNumberAdded = 0;
        private ArrayList AddXCoordinate;
        private ArrayList AddYCoordinate;
        private ArrayList AddZCoordinate;

        private  float[] fXCoordinate;
        private  float[] fYCoordinate;
        private  float[] fZCoordinate;

        /// <summary>
        /// Empty seed array, used only to start AddMachineParts as an empty list.
        /// </summary>
        private MachinePart[] machinePart;
        private ArrayList AddMachineParts;

        public ToAddExcavatorCoordinate()
        {
            fXCoordinate = new float[0];
            fYCoordinate = new float[0];
            fZCoordinate = new float[0];

            AddXCoordinate = new ArrayList(fXCoordinate);
            AddYCoordinate = new ArrayList(fYCoordinate);
            AddZCoordinate = new ArrayList(fZCoordinate);

            machinePart = new MachinePart[0];
            AddMachineParts = new ArrayList(machinePart);
        }

        public void Add(Vector3 vIncoming, MachinePart machinePartIncoming)
        {
            // Bumps the count for each added point. The X, Y, Z and part lists each gain one entry
            // per call, so index i refers to the same point in all four.
            iNumberAdded++;
            AddXCoordinate.Add(vIncoming.X);
            AddYCoordinate.Add(vIncoming.Y);
            AddZCoordinate.Add(vIncoming.Z);

            AddMachineParts.Add(machinePartIncoming);
        }

        public ExcavatorCoordinatesStruct GetArray()
        {
            object[] objAddXCoordinate = AddXCoordinate.ToArray();
            object[] objAddYCoordinate = AddYCoordinate.ToArray();
            object[] objAddZCoordinate = AddZCoordinate.ToArray();
            object[] objAddMachineParts = AddMachineParts.ToArray();

            ExcavatorCoordinatesStruct excavatorCoordinatesStruct = new ExcavatorCoordinatesStruct();
            // Both arrays are sized from the X list, which always has as many entries as the part
            // list.
            excavatorCoordinatesStruct.vPoint = new Vector3[objAddXCoordinate.Length];
            excavatorCoordinatesStruct.machinePart = new MachinePart[objAddXCoordinate.Length];

            for (int i = 0; i < objAddXCoordinate.Length; i++)
            {
                // Vector3 is a struct, so writing vPoint[i].X changes the array element itself.
                // The freshly allocated array starts with zero vectors.
                excavatorCoordinatesStruct.vPoint[i].X = (float)objAddXCoordinate[i];
                excavatorCoordinatesStruct.vPoint[i].Y = (float)objAddYCoordinate[i];
                excavatorCoordinatesStruct.vPoint[i].Z = (float)objAddZCoordinate[i];

                excavatorCoordinatesStruct.machinePart[i] = (MachinePart)objAddMachineParts[i];
            }
            return excavatorCoordinatesStruct;
        }
    }
}
