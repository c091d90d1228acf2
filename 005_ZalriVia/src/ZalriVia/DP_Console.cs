using System;
using Microsoft.WindowsMobile.DirectX;
using System.IO.Ports;
using ZalriVia.Business.Kinematics;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using TorlaLin.Structs;
using ZalriVia.Business.Kinematics;

namespace ZalriVia
{
    /// <summary>
    /// Console debug output for the guidance program. Every overload writes to standard output only
    /// and returns nothing. Nulls are not checked, so a null array, struct member or SerialPort
    /// throws.
    /// </summary>
    static class DP_Console
    {
        /// <summary>
        /// Prints baud rate, read timeout, write timeout and port name, one per line and without
        /// labels, so the order is the only key. The timeouts are in milliseconds, and -1 means
        /// infinite.
        /// </summary>
        internal static void WriteLine(SerialPort sp)
        {
            int jas = sp.BaudRate;
            WriteLine(jas.ToString());

            int BJarne = sp.ReadTimeout;
            WriteLine(BJarne.ToString());

            WriteLine(sp.WriteTimeout.ToString());

            WriteLine(sp.PortName);
        }

        internal static void WriteLine(string s, string s1, int b)
        {
            Console.WriteLine(s + " " + s1 + " " + b.ToString());
        }

        internal static void WriteLine(string s, double f1, double f2, double f3, double f4)
        {
            Console.WriteLine(s + " " + f1.ToString() + " " + f2.ToString() + " " + f3.ToString() + " " + f4.ToString());
        }

        internal static void WriteLine(string s, double f1, string f2, double f3)
        {
            Console.WriteLine(s + " " + f1.ToString() + " " + f2.ToString() + " " + f3.ToString());
        }

        internal static void WriteLine(string s, int s1, string b)
        {
            Console.WriteLine(s + " " + s1.ToString() + " " + b);
        }

        internal static void WriteLine(string s, bool b)
        {
            Console.WriteLine(s + " " + b.ToString());
        }

        internal static void WriteLine(string s)
        {
            Console.WriteLine(s);
        }

        internal static void WriteLine()
        {
            Console.WriteLine("");
        }

        internal static void WriteLine(string s, MainMenu.Settings.Hardware.GPS.Geoid.dGeoideHeightGridStruct[][] GeoidArray)
        {
            Console.WriteLine(s);
            // GetLength(0) on a jagged array is the number of rows. Each row is printed under its
            // index as the heading.
            for (int x = 0; x < GeoidArray.GetLength(0); x++)
            {
                WriteLine(x.ToString(), GeoidArray[x]);
            }
        }

        internal static void WriteLine(string s, MainMenu.Settings.Hardware.GPS.Geoid.dGeoideHeightGridStruct[] GeoidArray)
        {
            Console.WriteLine(s);
            for (int y = 0; y < GeoidArray.Length; y++)
            {
                WriteLine(y.ToString(), GeoidArray[y]);
            }
        }

        internal static void WriteLine(string sMessage, MainMenu.Settings.Hardware.GPS.Geoid.dGeoideHeightGridStruct geoStruct)
        {
            Console.WriteLine(sMessage + " " + Convert.ToString(geoStruct.dLatitude) + " " + Convert.ToString(geoStruct.dLongitude) + " " + Convert.ToString(geoStruct.dHeight));
        }

        /// <summary>
        /// Only the first two rows are printed, side by side, and the row count comes from the
        /// outer length. The sMessage parameter is never printed. If there are fewer than two rows,
        /// or row 1 is shorter than row 0, the call throws.
        /// </summary>
        internal static void WriteLine(string sMessage, int[][] iIncoming)
        {
            // The label word is printed as it stands. It is the only fixed text in this overload.
            Console.WriteLine("Lengde " + iIncoming.GetLength(0).ToString());
            // The loop length comes from row 0, so a longer row 1 is cut off.
            for (int i = 0; i < iIncoming[0].Length; i++)
            {
                Console.WriteLine(i.ToString() + " " + iIncoming[0][i] + " " + iIncoming[1][i]);
            }
        }

        internal static void WriteLine(string sMessage, int iIncoming, int iIncoming2, int iIncoming3)
        {
            Console.WriteLine(sMessage + " " + iIncoming.ToString() + " " + iIncoming2.ToString() + " " + iIncoming3.ToString());
        }     
        
        internal static void WriteLine(string sMessage, double iIncoming, double iIncoming2, double iIncoming3)
        {
            Console.WriteLine(sMessage + " " + iIncoming.ToString() + " " + iIncoming2.ToString() + " " + iIncoming3.ToString());
        }

        /// <summary>
        /// The message is not printed; each line shows only the index and the value. An empty array
        /// prints nothing.
        /// </summary>
        internal static void WriteLine(string sMessage, double[] iIncoming)
        {
            for (int i = 0; i < iIncoming.Length; i++)
            {
                Console.WriteLine(i.ToString() + " " + iIncoming[i].ToString());
            }
        }

        /// <summary>
        /// A null element throws when ToString is called on it.
        /// </summary>
        internal static void WriteLine(string sMessage, object[] iIncoming)
        {
            for (int i = 0; i < iIncoming.Length; i++)
            {
                Console.WriteLine(i.ToString() + " " + iIncoming[i].ToString());
            }
        }

        internal static void WriteLine(string sMessage, System.Drawing.Rectangle fIncoming)
        {
            Console.WriteLine(sMessage + " " + fIncoming.X.ToString() + " " + fIncoming.Y.ToString() + " " + fIncoming.Width.ToString() + " " + fIncoming.Height.ToString());
        }

        /// <summary>
        /// Each entry prints its own name, so sMessage does not appear in the output.
        /// </summary>
        internal static void WriteLine(string sMessage, ZalriViaBackGroundMapStruct[] fIncoming)
        {
            for (int i = 0; i < fIncoming.Length; i++)
            {
                WriteLine(sMessage, fIncoming[i]);
            }
        }

        /// <summary>
        /// The struct's own name is used as the heading, and sMessage is ignored. The vectors go
        /// through the dVector3 array overload, one blank line after each.
        /// </summary>
        internal static void WriteLine(string sMessage, ZalriViaBackGroundMapStruct fIncoming)
        {
            WriteLine(fIncoming.sName, fIncoming.dVectorArray);
        }

        internal static void WriteLine(string sMessage, EllipsoidParameters fIncoming)
        {
            // Labels each ellipsoid parameter by name so the values can be told apart on one line.
            Console.WriteLine(sMessage + " a " + fIncoming.a.ToString() + " f " + fIncoming.f.ToString() + " n " + fIncoming.n.ToString() + " b " + fIncoming.b.ToString() + " e2 " + fIncoming.e_squared.ToString());
        }

        /// <summary>
        /// The index is added straight after the message with no space, so "row" and 2 give "row2".
        /// </summary>
        internal static void WriteLine(string sMessage, string[] fIncoming)
        {
            for (int i = 0; i < fIncoming.Length; i++)
            {
                Console.WriteLine(sMessage + i.ToString() + " " + fIncoming[i]);
            }
        }
        
        /// <summary>
        /// The count comes from the first array, so a shorter second array throws. The same holds
        /// for the int/float pair further down.
        /// </summary>
        internal static void WriteLine(string sMessage, int[] fIncoming, int[] fIncoming2)
        {
            for (int i = 0; i < fIncoming.Length; i++)
            {
                Console.WriteLine(sMessage + i.ToString() + " " + fIncoming[i] + " " + fIncoming2[i]);
            }
        }

        internal static void WriteLine(string sMessage, double d1, double d2)
        {
            Console.WriteLine(sMessage + " " + d1.ToString() + " " + d2.ToString());
        }

        internal static void WriteLine(string sMessage, int[] fIncoming)
        {
            for (int i = 0; i < fIncoming.Length; i++)
            {
                Console.WriteLine(sMessage + i.ToString() + " " + fIncoming[i]);
            }
        }

        internal static void WriteLine(string sMessage, float[] fIncoming)
        {
            for (int i = 0; i < fIncoming.Length; i++)
            {
                Console.WriteLine(sMessage + i.ToString() + " " + fIncoming[i]);
            }
        }

        internal static void WriteLine(string sMessage, int[] fIncoming, float[] fIncoming2)
        {
            for (int i = 0; i < fIncoming.Length; i++)
            {
                Console.WriteLine(sMessage + i.ToString() + " " + fIncoming[i].ToString() + " " + fIncoming2[i].ToString());
            }
        }

        internal static void WriteLine(string sIncoming, ProfileNumberDistanceAndCoordinate profIncoming)
        {
            Console.WriteLine(sIncoming + " " + profIncoming.dProfileNumber.ToString() + " " + profIncoming.dDistanceFromVector.ToString() + " " + profIncoming.bInsideProfile.ToString());
        }

        /// <summary>
        /// Each entry is printed with an empty message, so its line starts with a single space.
        /// </summary>
        internal static void WriteLine(string sIncoming, dVector3_W_Profilenumber[] ArrayIncoming)
        {
            Console.WriteLine(sIncoming);
            for (int i = 0; i < ArrayIncoming.Length; i++)
            {
                // Overload resolution picks the dVector3_W_Profilenumber overload here.
                WriteLine("", ArrayIncoming[i]);
            }
        }
        
        internal static void WriteLine(string sMessage, ExcavatorPositionStruct[] First)
        {
            for (int i = 0; i < First.Length; i++)
            {
                WriteLine(sMessage, First[i]);
            }
        }

        /// <summary>
        /// Prints angles in degrees, positions, and the single-antenna heading, then a blank line.
        /// The stored angles are taken to be radians; each is scaled by 180/pi, so 1.5708 prints as
        /// about 90.
        /// </summary>
        internal static void WriteLine(string sMessage, ExcavatorPositionStruct First)
        {
            Console.WriteLine(sMessage);
            // The conversion is done in float, so the degree values carry single precision, about
            // seven significant digits.
            float AngleInDegreesConstant = 180f / (float)Math.PI;
            Console.WriteLine("Arm " + Convert.ToString(First.angleStruct.fArmAngle * AngleInDegreesConstant));
            Console.WriteLine("Delt bom " + Convert.ToString(First.angleStruct.fArticBoomAngle * AngleInDegreesConstant));
            Console.WriteLine("Bom " + Convert.ToString(First.angleStruct.fBoomAngle * AngleInDegreesConstant));
            Console.WriteLine("Skuffe " + Convert.ToString(First.angleStruct.fBucketAngle * AngleInDegreesConstant));
            // There is no space between the label and the value, so a reading of 12.5 prints as
            // "Tilt sensor12.5".
            Console.WriteLine("Tilt sensor" + Convert.ToString(First.angleStruct.fBucketTiltAngleFromSensor * AngleInDegreesConstant));
            Console.WriteLine("Tilt bakke" + Convert.ToString(First.angleStruct.fBucketTiltAngleComparedToGround * AngleInDegreesConstant));
            Console.WriteLine("Kompassvinkel " + Convert.ToString(First.angleStruct.fCompassAngle * AngleInDegreesConstant));
            Console.WriteLine("Pitch " + Convert.ToString(First.angleStruct.fPitchAngle * AngleInDegreesConstant));
            Console.WriteLine("Roll " + Convert.ToString(First.angleStruct.fRollAngle * AngleInDegreesConstant));
            // These go through the Vector3 or dVector3 overload, so coordinates are shown with
            // three decimals.
            WriteLine("Antenne pos ", First.vAntennaPos);
            WriteLine("Circle centre ", First.vCircleCentrePos);
            WriteLine("Skuffe ", First.vBucketPos);
            WriteRadASAngle("Direction one antenna ", First.fHeadingOneAntenna);
            Console.WriteLine();
        }

        internal static void WriteRadASAngle(string sMessage, float fAngle)
        {
            Console.WriteLine(sMessage + Convert.ToString(fAngle * 180f / (float)Math.PI));
        }        
        
        /// <summary>
        /// The product is in double, but pi is cast to float first. The result therefore differs
        /// slightly from the double conversion, e.g. pi radians gives a value just off 180.
        /// </summary>
        internal static void WriteRadASAngle(string sMessage, double fAngle)
        {
            Console.WriteLine(sMessage + Convert.ToString(fAngle * 180 / (float)Math.PI));
        }

        /// <summary>
        /// The index is appended to the message for each element, so the lines can be matched to
        /// the input order.
        /// </summary>
        internal static void WriteLine(string sMessage, StringLineCalcStruct[] vIncoming)
        {
            for (int i = 0; i < vIncoming.Length; i++)
            {
                WriteLine(sMessage + " " + i.ToString(), vIncoming[i]);
            }
        }

        internal static void WriteLine(string sMessage, StringLineCalcStruct vIncoming)
        {
            Console.WriteLine(sMessage + " " + vIncoming.bInsideProfileNumber.ToString() + " " + vIncoming.deltaValueCoordinate.X.ToString() + " " + vIncoming.deltaValueCoordinate.Y.ToString() + " " + vIncoming.deltaValueCoordinate.Z.ToString() + " " + vIncoming.fDistance.ToString() + " " + vIncoming.bSameDirectionAsVector.ToString());
        }

        /// <summary>
        /// The helper receives the default ToString text, so the decimal separator follows the
        /// current culture. Its output is assumed to be trimmed to three decimals.
        /// </summary>
        internal static void WriteLine(string sMessage, Vector3 vIncoming)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Z.ToString(), 3));
        }

        internal static void WriteLine(string sMessage, System.Drawing.Point[] vIncoming)
        {
            for (int i = 0; i < vIncoming.Length; i++)
            {
                WriteLine(sMessage, vIncoming[i]);
            }
        }
        
        internal static void WriteLine(string sMessage, System.Drawing.Point vIncoming)
        {
            Console.WriteLine(sMessage + " "  + vIncoming.X.ToString() + " " + vIncoming.Y.ToString());
        }

        /// <summary>
        /// Prints the two vectors component by component as "x1 = x2", which makes it easy to
        /// compare them axis by axis.
        /// </summary>
        internal static void WriteLine(string sMessage, Vector3 vIncoming, Vector3 vSecInoming)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.X.ToString(), 3) + " = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vSecInoming.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Y.ToString(), 3) + " = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vSecInoming.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Z.ToString(), 3) + " = " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vSecInoming.Z.ToString(), 3));
        }
        
        /// <summary>
        /// The string parameter only makes this signature differ from the one above. It is not
        /// printed; all six components follow each other on one line.
        /// </summary>
        internal static void WriteLine(string sMessage, Vector3 vIncoming, Vector3 vSecInoming, string s)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Z.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vSecInoming.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vSecInoming.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vSecInoming.Z.ToString(), 3));
        }
   
        /// <summary>
        /// A blank line follows every vector, so the output of an n-element array is 2n lines.
        /// </summary>
        internal static void WriteLine(string sMessage, dVector3[] vIncoming)
        {
            for (int i = 0; i < vIncoming.Length; i++)
            {
                WriteLine(sMessage, vIncoming[i]);
                Console.WriteLine();
            }
        }

        internal static void WriteLine(string sMessage, Vector3[] vIncoming)
        {
            for (int i = 0; i < vIncoming.Length; i++)
            {
                WriteLine(sMessage, vIncoming[i]);
                Console.WriteLine();
            }
        }

        internal static void WriteLine(string sMessage, dVector3 vIncoming)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.Z.ToString(), 3));
        }
        
        internal static void WriteLine(string sMessage, double vIncoming)
        {
            Console.WriteLine(sMessage + " " + vIncoming.ToString());
        }

        /// <summary>
        /// The profile number is also passed through the three-decimal helper.
        /// </summary>
        internal static void WriteLine(string sMessage, Vector3_W_Profilenumber vIncoming)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dProfileNumber.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals( vIncoming.dCoordinate.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.Z.ToString(), 3));
        }

        internal static void WriteLine(string sMessage, Vector3_W_Profilenumber[] vIncoming)
        {
            for (int i = 0; i < vIncoming.Length; i++)
            {
                WriteLine(sMessage, vIncoming[i]);
            }
        }

        internal static void WriteLine(string sMessage, dVector3_W_Profilenumber vIncoming)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dProfileNumber.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.Y.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.Z.ToString(), 3));
        }

        /// <summary>
        /// Only X and Y are printed. The profile number and Z are left out.
        /// </summary>
        internal static void WriteLineXY(string sMessage, dVector3_W_Profilenumber vIncoming)
        {
            Console.WriteLine(sMessage + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.X.ToString(), 3) + " " + UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(vIncoming.dCoordinate.Y.ToString(), 3));
        }
                
        internal static void WriteLine(string sMessage, string vIncoming)
        {
            System.Console.WriteLine(sMessage + " " + vIncoming);
        }       
    }
}
