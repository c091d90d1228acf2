/*
 * Builds triangle meshes for an excavator's boom and for the part attached after it, draws the
 * bucket as a two-line cross on screen, and releases drawing resources. Each mesh builder reads
 * iNumberAdded from a ToAddExcavatorCoordinate collection before adding any vertex, then adds
 * vertices to it and adds triangles to a ToAddExcavatorTriangle collection using index offsets
 * from that value. The two cross drawers raise the left and right bucket points by
 * projectHeightAdjusted and derive a centre point and a boom-direction point. They keep all four
 * points in shared class fields, project them through either the 3D camera matrices or the map
 * conversion, and pick a pen by the bucket's height against target. Dispose frees the camera
 * variables and the listed brushes and pens.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX;
using System.Drawing;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.Enums;
namespace ZalriVia.DrawingClasses
{
    public partial class TriangleExcavatorClass
    {
        #region MachineWithArticBoom
        /// <summary>
        /// Adds the boom as a prism. It builds a six-point side outline at x =
        /// +0.15·fBoomHeightAdjusted and the same outline at x = −0.15·fBoomHeightAdjusted, with y
        /// scaled by fBoomHeightAdjusted and z by fBoomLength. The sixth point repeats the first,
        /// so each outline is closed. Ten triangles join the two outlines into walls, and four fan
        /// triangles fill each outline, for 18 triangles in total.
        /// </summary>
        private void MachineWithArticBoom_Boom(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {// Geometry Data for Boom
            MachinePart rActiveMachinePart;

            Vector3 vVector3Incoming;

            // This is read before the first Add. The triangle indices below assume the first new
            // vertex gets this number and each Add moves it on by one. Vertices
            // iCurrentNumberAdded to +5 then form the +x outline, and +6 to +11 form the −x
            // outline.
            int iCurrentNumberAdded = toAddExcavatorCoordinateIncoming.iNumberAdded;



            rActiveMachinePart = MachinePart.Boom;
            // Example: with fBoomHeightAdjusted = 2 and fBoomLength = 10, this first point is
            // (0.3, 0.10192, 10.87149).
            vVector3Incoming = new Vector3(0.15f * fBoomHeightAdjusted, 0.05096012f * fBoomHeightAdjusted, 1.087149f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(0.15f * fBoomHeightAdjusted, 0.2781573f * fBoomHeightAdjusted, 0.04459011f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(0.15f * fBoomHeightAdjusted, 0.04034343f * fBoomHeightAdjusted, -0.2123338f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(0.15f * fBoomHeightAdjusted, -0.1167836f * fBoomHeightAdjusted, -0.1082903f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(0.15f * fBoomHeightAdjusted, -0.0552068f * fBoomHeightAdjusted, 1.078656f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            // This repeats the first point and closes the outline, so the wall loop's last step
            // reaches back to the start without wrapping the index.
            vVector3Incoming = new Vector3(0.15f * fBoomHeightAdjusted, 0.05096012f * fBoomHeightAdjusted, 1.087149f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);


            // The −x outline repeats the +x points in the same order, so vertex k on one side
            // matches vertex k + 6 on the other.
            vVector3Incoming = new Vector3(-0.15f * fBoomHeightAdjusted, 0.05096012f * fBoomHeightAdjusted, 1.087149f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(-0.15f * fBoomHeightAdjusted, 0.2781573f * fBoomHeightAdjusted, 0.04459011f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(-0.15f * fBoomHeightAdjusted, 0.04034343f * fBoomHeightAdjusted, -0.2123338f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(-0.15f * fBoomHeightAdjusted, -0.1167836f * fBoomHeightAdjusted, -0.1082903f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(-0.15f * fBoomHeightAdjusted, -0.0552068f * fBoomHeightAdjusted, 1.078656f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);

            vVector3Incoming = new Vector3(-0.15f * fBoomHeightAdjusted, 0.05096012f * fBoomHeightAdjusted, 1.087149f * fBoomLength);
            toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, rActiveMachinePart);




            ExcavatorTriangle rExcavatorTriangle;
            rExcavatorTriangle = new ExcavatorTriangle();
            // One record serves every triangle. machinePart is set once here because all boom
            // triangles share it, while the indices change before each Add.
            rExcavatorTriangle.machinePart = rActiveMachinePart;


            // Side walls: each step splits the quad formed by outline points i and i + 1 and their
            // mirrors i + 6 and i + 7 into two triangles. Example with iCurrentNumberAdded = 20:
            // the first step adds (20, 26, 21) and (26, 21, 27), and the last adds (24, 30, 25)
            // and (30, 25, 31).
            for (int i = iCurrentNumberAdded; i < iCurrentNumberAdded + 5; i++)
            {
                rExcavatorTriangle.Number_First_Point = i;
                rExcavatorTriangle.Number_Second_Point = i + 6;
                rExcavatorTriangle.Number_Third_Point = i + 1;

                rExcavatorTriangle.TriangleBrush = BoomBrush;

                rExcavatorTriangle.vBarryCenter = new Vector3(0f, 0f, 0f);

                toAddExcavatorTriangleIncoming.Add(rExcavatorTriangle);


                rExcavatorTriangle.Number_First_Point = i + 6;
                rExcavatorTriangle.Number_Second_Point = i + 1;
                rExcavatorTriangle.Number_Third_Point = i + 7;

                toAddExcavatorTriangleIncoming.Add(rExcavatorTriangle);

            }

            // This fan covers the +x outline and is anchored at its first vertex. The step at i ==
            // iCurrentNumberAdded is skipped because its triangle would use the anchor twice and
            // enclose nothing. With base 20 the fan adds (21, 22, 20) through (24, 25, 20).
            for (int i = iCurrentNumberAdded; i < iCurrentNumberAdded + 5; i++)
            {
                if (i != iCurrentNumberAdded && i + 1 != iCurrentNumberAdded)
                {
                    rExcavatorTriangle.Number_First_Point = i;
                    rExcavatorTriangle.Number_Second_Point = i + 1;
                    rExcavatorTriangle.Number_Third_Point = iCurrentNumberAdded;

                    rExcavatorTriangle.TriangleBrush = BoomBrush;

                    rExcavatorTriangle.vBarryCenter = new Vector3(0f, 0f, 0f);

                    toAddExcavatorTriangleIncoming.Add(rExcavatorTriangle);
                }
            }

            // This is the anchor of the −x outline, six vertices after the +x anchor. The next
            // loop repeats the fan there, giving (27, 28, 26) through (30, 31, 26) for base 20.
            int iCurrentNumberAdded_mod = iCurrentNumberAdded + 6;

            for (int i = iCurrentNumberAdded_mod; i < iCurrentNumberAdded_mod + 5; i++)
            {
                if (i != iCurrentNumberAdded_mod && i + 1 != iCurrentNumberAdded_mod)
                {
                    rExcavatorTriangle.Number_First_Point = i;
                    rExcavatorTriangle.Number_Second_Point = i + 1;
                    rExcavatorTriangle.Number_Third_Point = iCurrentNumberAdded_mod;

                    rExcavatorTriangle.TriangleBrush = BoomBrush;

                    rExcavatorTriangle.vBarryCenter = new Vector3(0f, 0f, 0f);

                    toAddExcavatorTriangleIncoming.Add(rExcavatorTriangle);
                }
            }
        }

        /// <summary>
        /// Adds the part that follows the boom, with its shape chosen by mainMenuForm.SelectedMode.
        /// For the six listed modes it builds a cylinder tagged RightBelt and drawn with BeltBrush.
        /// For any other mode it builds a ten-point prism tagged ArticBoom and drawn with
        /// ArticBoomBrush. Both shapes take their triangle indices from iNumberAdded as read on
        /// entry.
        /// </summary>
        private void MachineWithArticBoom_ArticBoom(ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming, ToAddExcavatorTriangle toAddExcavatorTriangleIncoming)
        {
            MachinePart machinePart = MachinePart.ArticBoom;
            // This is the number the first vertex of either branch receives; every triangle index
            // below is an offset from it.
            int iCurrentNumberAdded = toAddExcavatorCoordinateIncoming.iNumberAdded;

            ExcavatorTriangle stInfo = new ExcavatorTriangle();

            //  hier wird wieder gleich ein leerer Vector3 erzeugt, sieht aber auch dumm aus da ja die Y
            // Koordinate ein Null bleiben soll... das koennte mann auch durch einfacen clear machen, aber hier scheint das entfallen der
            // Notwendigkeit des initialisieren und dann des Addierens den Performance Nachteil zu vermeindlichen Vorteil, das der Code
            // vereinfacht wird wegzuwiegen(Porperty wird hier ja auch in der Regel auch nochnicht angelegt sein)
            Vector3 vVector3Incoming;
            vVector3Incoming = new Vector3(0f, 0f, 0f);


            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.TrackedExcavator_Boom1_Base2_Rotate3:
                case GNSSMode.TrackedEx_Reverse_Boom3:
                case GNSSMode.TrackedEx_Reverse_Boom4:
                case GNSSMode.OldCodeBL_Reverse_Boom5:
                case GNSSMode.TrackedEx_Reverse_Boom2:
                case GNSSMode.TrackedExcavator_Boom1_Base2_Rotate4:


                    // In these modes the geometry is tagged RightBelt instead of ArticBoom and
                    // painted with BeltBrush.
                    machinePart = MachinePart.RightBelt;

                    int iAnzahlDuplicatePlanar;

                    // The cylinder's radius is half of fBoomOff_YLength. The centre's y is
                    // −fBoomOff_YLength + radius, which equals −radius. Example: fBoomOff_YLength
                    // = 0.8 gives radius 0.4 and centre y −0.4.
                    float fRadiuscircle_BoomOff = fBoomOff_YLength / 2f;
                    float fYCoordinateOfCenter = fRadiuscircle_BoomOff;
                    float fStepAngle;

                    // Angenommen wir befinden uns bspw. im Original Code TrackedEx
                    // Dann ist die Drehachse in der Mitte des Oberwagens
                    // Das Raster, in dem die Plotterpunkte immer zunaechst in der XZ - Ebene ausgegeben werden,
                    // wird zur Berechnung gut verstaendlich indem X der Front to Rear-Achse,
                    // Z der Breitseitachse bzw. Kippachse und Y die Hochachse liegt.
                    // Die XZ-Ebene liegt damit auf Hoehe um Drehachse und ist Parallel zur Excavator-
                    // Sichtebene

                    vVector3Incoming = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, -fBoomOff_YLength + fYCoordinateOfCenter,
                                                fBoomLength * 0.10f);
                    // This is vertex iCurrentNumberAdded, the centre of the cap at x =
                    // 0.3·fBoomOff_YLength − fBelt_Side_Adjusted and the anchor of that cap's fan.
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted, -fBoomOff_YLength + fYCoordinateOfCenter,
                                                        fBoomLength * 0.10f);
                    // This is vertex iCurrentNumberAdded + 1, the centre of the opposite cap at x
                    // = −0.3·fBoomOff_YLength − fBelt_Side_Adjusted.
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    // This counts the ring points, so the index arithmetic below follows the loop
                    // rather than a fixed size.
                    iAnzahlDuplicatePlanar = 0;

                    // Walks the ring in steps of π/16 up to 33π/16, past a full turn, so the point
                    // at 2π repeats the one at 0. Float rounding accumulates in the step, so the
                    // point count comes from the loop; nominally it is 34 (k = 0 to 33). Each
                    // point lies at (y, z) = centre − radius·(sin a, cos a); for example, a = 0
                    // gives z = 0.1·fBoomLength − radius.
                    for (fStepAngle = 0f; fStepAngle <= 2.0 * Math.PI + Math.PI / 16.0; fStepAngle = fStepAngle + (float)(Math.PI / 16.0))
                    {
                        vVector3Incoming = new Vector3(0.3f * fBoomOff_YLength - fBelt_Side_Adjusted,
                                                        -fBoomOff_YLength + fYCoordinateOfCenter -
                                                        fRadiuscircle_BoomOff * (float)Math.Sin(fStepAngle),
                                                        fBoomLength * 0.10f - fRadiuscircle_BoomOff *
                                                        (float)Math.Cos(fStepAngle));
                        toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);
                        iAnzahlDuplicatePlanar += 1;
                    }

                    // Builds the second ring at the opposite x with the same float arithmetic, so
                    // it yields the same iAnzahlDuplicatePlanar points. With N as that count, this
                    // ring fills vertices iCurrentNumberAdded + 2 + N onward.
                    for (fStepAngle = 0f; fStepAngle <= 2.0 * Math.PI + Math.PI / 16.0; fStepAngle = fStepAngle + (float)(Math.PI / 16.0))
                    {
                        vVector3Incoming = new Vector3(-0.3f * fBoomOff_YLength - fBelt_Side_Adjusted,
                                                        -fBoomOff_YLength + fYCoordinateOfCenter -
                                                        fRadiuscircle_BoomOff * (float)Math.Sin(fStepAngle),
                                                        fBoomLength * 0.10f - fRadiuscircle_BoomOff * (float)Math.Cos(fStepAngle));
                        toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);
                    }

                    stInfo = new ExcavatorTriangle();
                    stInfo.machinePart = machinePart;

                    // Cap fans: each step joins a centre to two neighbouring ring points. Ring
                    // point k is vertex base + 2 + k on the first ring and base + 2 + N + k on the
                    // second. With N = 34 each cap gets 33 triangles; for i = 0 the first is
                    // (base, base + 3, base + 2).
                    for (int i = 0; i < iAnzahlDuplicatePlanar - 1; i++)
                    {
                        stInfo.Number_First_Point = iCurrentNumberAdded;
                        stInfo.Number_Second_Point = iCurrentNumberAdded + i + 3;
                        stInfo.Number_Third_Point = iCurrentNumberAdded + i + 2;

                        stInfo.TriangleBrush = BeltBrush;

                        stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                        toAddExcavatorTriangleIncoming.Add(stInfo);

                        stInfo.Number_First_Point = iCurrentNumberAdded + 1;
                        stInfo.Number_Second_Point = iCurrentNumberAdded + i + iAnzahlDuplicatePlanar + 3;
                        stInfo.Number_Third_Point = iCurrentNumberAdded + i + iAnzahlDuplicatePlanar + 2;

                        stInfo.TriangleBrush = BeltBrush;

                        stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                        toAddExcavatorTriangleIncoming.Add(stInfo);
                    }


                    // Side strip: ring vertex base + i pairs with base + i + N on the other ring,
                    // and each step splits the quad to the next point into two triangles. i runs
                    // from 2 to N − 1, which covers ring point pairs (0, 1) through (N − 3, N −
                    // 2). With N = 34 the last pair ends at the 2π point, which repeats point 0,
                    // so the tube closes.
                    for (int i = 2; i < iAnzahlDuplicatePlanar; i++)
                    {
                        stInfo.Number_First_Point = iCurrentNumberAdded + i;
                        stInfo.Number_Second_Point = iCurrentNumberAdded + i + 1;
                        stInfo.Number_Third_Point = iCurrentNumberAdded + i + iAnzahlDuplicatePlanar;

                        stInfo.TriangleBrush = BeltBrush;

                        stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                        toAddExcavatorTriangleIncoming.Add(stInfo);



                        stInfo.Number_First_Point = iCurrentNumberAdded + i + iAnzahlDuplicatePlanar + 1;
                        stInfo.Number_Second_Point = iCurrentNumberAdded + i + 1;
                        stInfo.Number_Third_Point = iCurrentNumberAdded + i + iAnzahlDuplicatePlanar;

                        stInfo.TriangleBrush = BeltBrush;

                        stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                        toAddExcavatorTriangleIncoming.Add(stInfo);
                    }
                    break;
                default:
                    // Default shape: two ten-point outlines at x = ±0.25·fArticBoomHeightAdjusted,
                    // with y scaled by fArticBoomHeightAdjusted and z computed as (1 +
                    // c)·fArticBoomLength for each factor c. Example: c = −1.03052878755635 with
                    // fArticBoomLength = 4 gives z ≈ −0.122.
                    machinePart = MachinePart.ArticBoom;
                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, -0.00392333549560193f * fArticBoomHeightAdjusted
                        , -1.03052878755635f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, 0.0287711282847212f * fArticBoomHeightAdjusted
                        , -1.02006702943354f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, 0.053618920224063f * fArticBoomHeightAdjusted
                        , -0.925907176533414f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, 0.0523111423860417f * fArticBoomHeightAdjusted
                        , -0.880134876149728f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, 0.197474566456258f * fArticBoomHeightAdjusted
                        , -0.0876211604162327f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, 0.011770008360735f * fArticBoomHeightAdjusted
                        , 0.0693122601449216f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, -0.095467840088754f * fArticBoomHeightAdjusted
                        , -0.0392333549560193f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, -0.0431566904516211f * fArticBoomHeightAdjusted
                        , -0.819977118169404f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, -0.0549267297384271f * fArticBoomHeightAdjusted
                        , -0.94029282956296f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(+0.25f * fArticBoomHeightAdjusted, -0.0222322279575723f * fArticBoomHeightAdjusted
                        , -1.02268278636042f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);


                    // The −x outline repeats the +x points in order, so point k at base + k
                    // matches base + k + 10.
                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, -0.00392333549560193f * fArticBoomHeightAdjusted
                        , -1.03052878755635f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, 0.0287711282847212f * fArticBoomHeightAdjusted
                        , -1.02006702943354f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, 0.053618920224063f * fArticBoomHeightAdjusted
                        , -0.925907176533414f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, 0.0523111423860417f * fArticBoomHeightAdjusted
                        , -0.880134876149728f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, 0.197474566456258f * fArticBoomHeightAdjusted
                        , -0.0876211604162327f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, 0.011770008360735f * fArticBoomHeightAdjusted
                        , 0.0693122601449216f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, -0.095467840088754f * fArticBoomHeightAdjusted
                        , -0.0392333549560193f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, -0.0431566904516211f * fArticBoomHeightAdjusted
                        , -0.819977118169404f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, -0.0549267297384271f * fArticBoomHeightAdjusted
                        , -0.94029282956296f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);

                    vVector3Incoming = new Vector3(-0.25f * fArticBoomHeightAdjusted, -0.0222322279575723f * fArticBoomHeightAdjusted
                        , -1.02268278636042f * fArticBoomLength + fArticBoomLength);
                    toAddExcavatorCoordinateIncoming.Add(vVector3Incoming, machinePart);


                    // machinePart is set once here. The brush, barycentre and indices are
                    // rewritten before every Add in the loops that follow.
                    stInfo.machinePart = machinePart;

                    // Side walls join outline points k and k + 1 on both sides, giving nine quads
                    // of two triangles each. With base 40 the first step adds (40, 50, 41) and
                    // (50, 41, 51).
                    for (int i = iCurrentNumberAdded; i < iCurrentNumberAdded + 9; i++)
                    {
                        stInfo.Number_First_Point = i;
                        stInfo.Number_Second_Point = i + 10;
                        stInfo.Number_Third_Point = i + 1;

                        stInfo.TriangleBrush = ArticBoomBrush;

                        stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                        toAddExcavatorTriangleIncoming.Add(stInfo);


                        stInfo.Number_First_Point = i + 10;
                        stInfo.Number_Second_Point = i + 1;
                        stInfo.Number_Third_Point = i + 11;

                        toAddExcavatorTriangleIncoming.Add(stInfo);
                    }

                    // This fan covers the +x outline, anchored at vertex base. It skips the step
                    // whose triangle would use the anchor twice and yields eight triangles, (base
                    // + 1, base + 2, base) through (base + 8, base + 9, base).
                    for (int i = iCurrentNumberAdded; i < iCurrentNumberAdded + 9; i++)
                    {
                        if (i != iCurrentNumberAdded && i + 1 != iCurrentNumberAdded)
                        {
                            stInfo.Number_First_Point = i;
                            stInfo.Number_Second_Point = i + 1;
                            stInfo.Number_Third_Point = iCurrentNumberAdded;

                            stInfo.TriangleBrush = ArticBoomBrush;

                            stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                            toAddExcavatorTriangleIncoming.Add(stInfo);
                        }
                    }

                    // This is the anchor of the −x outline, ten vertices on. The next loop builds
                    // the same eight-triangle fan there.
                    int m2 = iCurrentNumberAdded + 10;

                    for (int i = m2; i < m2 + 9; i++)
                    {
                        if (i != m2 && i + 1 != m2)
                        {
                            stInfo.Number_First_Point = i;
                            stInfo.Number_Second_Point = i + 1;
                            stInfo.Number_Third_Point = m2;

                            stInfo.TriangleBrush = ArticBoomBrush;

                            stInfo.vBarryCenter = new Vector3(0f, 0f, 0f);

                            toAddExcavatorTriangleIncoming.Add(stInfo);
                        }
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Releases the camera variables and the brushes and pens used for the meshes and the
        /// cross. The null checks skip any that were never created.
        /// </summary>
        public void Dispose()
        {
           
            if (cameraVariablesClass != null)
            {
                cameraVariablesClass.Dispose();
            }


            if (CutterHeadBrush != null)
            {
                CutterHeadBrush.Dispose();
            }


            if (DredgeTopBrush != null)
            {
                DredgeTopBrush.Dispose();
            }

            if (DredgeBottomBrush != null)
            {
                DredgeBottomBrush.Dispose();
            }

            if (BeltBrush != null)
            {
                BeltBrush.Dispose();
            }


            if (BodyBrush != null)
            {
                BodyBrush.Dispose();
            }


            if (ArticBoomBrush != null)
            {
                ArticBoomBrush.Dispose();
            }

            if (BoomBrush != null)
            {
                BoomBrush.Dispose();
            }

            if (ArmBrush != null)
            {
                ArmBrush.Dispose();
            }

            if (BucketBrush != null)
            {
                BucketBrush.Dispose();
            }


            if (OverTargetCrossPen != null)
            {
                OverTargetCrossPen.Dispose();
            }

            if (BelowTargetCrossPen != null)
            {
                BelowTargetCrossPen.Dispose();
            }


            if (OnTargetCrossPen != null)
            {
                OnTargetCrossPen.Dispose();
            }

        }

        /// <summary>
        /// Draws the bucket as a cross in the 3D view: one line from the left to the right bucket
        /// edge, and one from the bucket centre to a point offset by differenceBucketBoomBolt. The
        /// world and screen points are left in class fields, which DrawExcavatorAsCrossMapView
        /// writes as well.
        /// </summary>
        public void DrawExcavatorAsCross(       
                                                    HeightOfBucket heightOfBucket,
                                                    Graphics graphics,
                                                    dVector3 differenceBucketBoomBolt,
                                                    dVector3 dLeftBucketCoordinateIncoming,
                                                    dVector3 dRightBucketCoordinateIncoming)
        {
            // Both edge points get the same height shift before anything is derived from them, so
            // the centre and the boom point carry it too. Example: Y values 10 and 12 with
            // projectHeightAdjusted = −5 become 5 and 7. The centre Y is then 6, and a difference
            // Y of 2 puts the boom point at 8.
            dLeftBucketCoordinateIncoming.Y = dLeftBucketCoordinateIncoming.Y + projectHeightAdjusted;
            dRightBucketCoordinateIncoming.Y = dRightBucketCoordinateIncoming.Y + projectHeightAdjusted;

            vBucketCoordinate = MathLibrary.MiddleOfVectorAsVector3(dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            // differenceBucketBoomBolt is added to the already shifted centre as an offset, so it
            // gets no height shift of its own.
            vBoomParallelCoordinate = MathLibrary.Add(vBucketCoordinate, differenceBucketBoomBolt);

            MathLibrary.SetCoordinatesIndVector3ToVector3(ref vLeftBucketCoordinate, dLeftBucketCoordinateIncoming);
            MathLibrary.SetCoordinatesIndVector3ToVector3(ref vRightBucketCoordinate,dRightBucketCoordinateIncoming);

            // Projection uses a zero offset and an identity world matrix, so only the camera's
            // viewport, projection and view matrices place each point on screen. The results go
            // into the ref Point fields.
            Three_D_Functions_Class.ConvertToPointsOnScreen(vBucketCoordinate, ref BucketCoordinate, new Vector3(0, 0, 0), Matrix.Identity, cameraVariablesClass.MyViewPort, cameraVariablesClass.ProjectionMatrix, cameraVariablesClass.ViewMatrix);
            Three_D_Functions_Class.ConvertToPointsOnScreen(vBoomParallelCoordinate, ref BoomParallelCoordinate, new Vector3(0, 0, 0), Matrix.Identity, cameraVariablesClass.MyViewPort, cameraVariablesClass.ProjectionMatrix, cameraVariablesClass.ViewMatrix);
            Three_D_Functions_Class.ConvertToPointsOnScreen(vLeftBucketCoordinate, ref LeftBucketCoordinate, new Vector3(0, 0, 0), Matrix.Identity, cameraVariablesClass.MyViewPort, cameraVariablesClass.ProjectionMatrix, cameraVariablesClass.ViewMatrix);
            Three_D_Functions_Class.ConvertToPointsOnScreen(vRightBucketCoordinate, ref RightBucketCoordinate, new Vector3(0, 0, 0), Matrix.Identity, cameraVariablesClass.MyViewPort, cameraVariablesClass.ProjectionMatrix, cameraVariablesClass.ViewMatrix);

            // The pen follows the bucket's height against target; a value outside these three
            // cases draws nothing.
            switch (heightOfBucket)
            {
                case HeightOfBucket.BelowTarget:
                    graphics.DrawLine(BelowTargetCrossPen, LeftBucketCoordinate.X, LeftBucketCoordinate.Y, RightBucketCoordinate.X, RightBucketCoordinate.Y);
                    graphics.DrawLine(BelowTargetCrossPen, BucketCoordinate.X, BucketCoordinate.Y, BoomParallelCoordinate.X, BoomParallelCoordinate.Y);
                    break;
                case HeightOfBucket.OnTarget: graphics.DrawLine(OnTargetCrossPen, LeftBucketCoordinate.X, LeftBucketCoordinate.Y, RightBucketCoordinate.X, RightBucketCoordinate.Y);
                    graphics.DrawLine(OnTargetCrossPen, BucketCoordinate.X, BucketCoordinate.Y, BoomParallelCoordinate.X, BoomParallelCoordinate.Y);
                    break;
                case HeightOfBucket.OverTarget:
                    graphics.DrawLine(OverTargetCrossPen, LeftBucketCoordinate.X, LeftBucketCoordinate.Y, RightBucketCoordinate.X, RightBucketCoordinate.Y);
                    graphics.DrawLine(OverTargetCrossPen, BucketCoordinate.X, BucketCoordinate.Y, BoomParallelCoordinate.X, BoomParallelCoordinate.Y);
                    break;
            }
        }


        /// <summary>
        /// Draws the same cross for the map view. It applies the same height shift and derives the
        /// same points, but projects them through Map_Functions_Class with the camera variables
        /// instead of the 3D matrices.
        /// </summary>
        public void DrawExcavatorAsCrossMapView(
                                        HeightOfBucket heightOfBucket,
                                        Graphics graphics,
                                        dVector3 differenceBucketBoomBolt,
                                        dVector3 dLeftBucketCoordinateIncoming,
                                        dVector3 dRightBucketCoordinateIncoming)
        {
            dLeftBucketCoordinateIncoming.Y = dLeftBucketCoordinateIncoming.Y + projectHeightAdjusted;
            dRightBucketCoordinateIncoming.Y = dRightBucketCoordinateIncoming.Y + projectHeightAdjusted;

            vBucketCoordinate = MathLibrary.MiddleOfVectorAsVector3(dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            vBoomParallelCoordinate = MathLibrary.Add(vBucketCoordinate, differenceBucketBoomBolt);

            MathLibrary.SetCoordinatesIndVector3ToVector3(ref vLeftBucketCoordinate, dLeftBucketCoordinateIncoming);
            MathLibrary.SetCoordinatesIndVector3ToVector3(ref vRightBucketCoordinate, dRightBucketCoordinateIncoming);
       
            // The map conversion takes the whole camera variables object rather than separate
            // matrices. It fills the same screen-point fields as the 3D variant.
            Map_Functions_Class.ConvertToPointsOnScreen(vBucketCoordinate, ref BucketCoordinate, cameraVariablesClass);
            Map_Functions_Class.ConvertToPointsOnScreen(vBoomParallelCoordinate, ref BoomParallelCoordinate, cameraVariablesClass);
            Map_Functions_Class.ConvertToPointsOnScreen(vLeftBucketCoordinate, ref LeftBucketCoordinate, cameraVariablesClass);
            Map_Functions_Class.ConvertToPointsOnScreen(vRightBucketCoordinate, ref RightBucketCoordinate, cameraVariablesClass);

            // The pen is chosen as in the 3D view; a value outside these three cases draws
            // nothing.
            switch (heightOfBucket)
            {
                case HeightOfBucket.BelowTarget:
                    graphics.DrawLine(BelowTargetCrossPen, LeftBucketCoordinate.X, LeftBucketCoordinate.Y, RightBucketCoordinate.X, RightBucketCoordinate.Y);
                    graphics.DrawLine(BelowTargetCrossPen, BucketCoordinate.X, BucketCoordinate.Y, BoomParallelCoordinate.X, BoomParallelCoordinate.Y);
                    break;
                case HeightOfBucket.OnTarget: graphics.DrawLine(OnTargetCrossPen,LeftBucketCoordinate.X, LeftBucketCoordinate.Y, RightBucketCoordinate.X, RightBucketCoordinate.Y);
                    graphics.DrawLine(OnTargetCrossPen, BucketCoordinate.X, BucketCoordinate.Y, BoomParallelCoordinate.X, BoomParallelCoordinate.Y);
                    break;
                case HeightOfBucket.OverTarget:
                    graphics.DrawLine(OverTargetCrossPen, LeftBucketCoordinate.X, LeftBucketCoordinate.Y, RightBucketCoordinate.X, RightBucketCoordinate.Y);
                    graphics.DrawLine(OverTargetCrossPen, BucketCoordinate.X, BucketCoordinate.Y, BoomParallelCoordinate.X, BoomParallelCoordinate.Y);
                    break;
            }
        }

        /// <summary>
        /// Projects one world coordinate to a 3D-view screen point with the same camera matrices as
        /// DrawExcavatorAsCross. Unlike the cross methods, it adds no projectHeightAdjusted and
        /// writes no fields.
        /// </summary>
        public Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            Vector3 vBucketCoordinateAdjusted = new Vector3(0, 0, 0);
            MathLibrary.SetCoordinatesIndVector3ToVector3(ref vBucketCoordinateAdjusted, dBucketCoordinateIncoming);

            // This local hides the field of the same name, so the shared BucketCoordinate set by
            // the cross methods stays unchanged.
            Point BucketCoordinate = new Point() ;
            Three_D_Functions_Class.ConvertToPointsOnScreen(vBucketCoordinateAdjusted, ref BucketCoordinate, new Vector3(0, 0, 0), Matrix.Identity, cameraVariablesClass.MyViewPort, cameraVariablesClass.ProjectionMatrix, cameraVariablesClass.ViewMatrix);

            return BucketCoordinate;
        }
    }
}
