/*
 * Appends the bucket's mesh to two shared collectors: vertex positions tagged MachinePart.Bucket
 * go into the coordinate collector, and triangles that name those vertices by absolute index go
 * into the triangle collector. The shape is picked by the GNSS mode read from mainMenuForm, and in
 * the fallback branch also by typeOfBucket. typeOfBucket also sets the scale fBucketFrontTemp,
 * which only the roof-antenna doser profile and the curved fallback profile use. Most shapes are
 * one cross-section emitted at negative x and again at positive x, joined by two triangles per
 * profile edge and closed with end faces or fans.
 */
using ZalriVia.DrawingClasses.HelpFullClasses;
using TorlaLin.Enums;
using Microsoft.DirectX;
using System.Windows.Forms;

namespace ZalriVia.DrawingClasses
{
	public partial class TriangleExcavatorClass
	{
		#region Coordinates AND Triangles HELPER FUNCTIONS
		#region AddBucketCoordinatesAndTriangles(void)
		/// <summary>
		/// Add the Bucket Coordinates And Triangles to master list
		/// </summary>
		private void AddBucketCoordinatesAndTriangles
		(
			HelpFullClasses.ToAddExcavatorCoordinate toAddExcavatorCoordinateIncoming,
			HelpFullClasses.ToAddExcavatorTriangle toAddExcavatorTriangleIncoming
		)
		{
			//
			// fBucketFrontTemp
			//
			float fBucketFrontTemp = 0.0f;

			// fBucketFrontTemp is the depth scale for the roof-antenna doser and the curved
			// fallback profile; every other shape uses fBucketFront or fBucketWidth directly. The
			// switch has no default arm, so for any bucket type other than Regular or tilt, drill
			// included, the value stays 0.0f. A zero scale collapses every point of those two
			// profiles onto y 0, z 0 on each side.
			switch (typeOfBucket)
			{
				//
				// Regular Bucket
				//
				case TypeOfBucketEnum.Regular:

					// A regular bucket is drawn with its full front length.
					fBucketFrontTemp = fBucketFront;
					break;

				//
				// Tilt Bucket
				//
				case TypeOfBucketEnum.tilt:

					// Without a drawImageClass there is no tilt value to read, so the full front
					// length is used as for a regular bucket. This also keeps the else branch from
					// reading through a null reference.
					if (drawImageClass == null)
					{
						fBucketFrontTemp = fBucketFront;
					}
					else
					{
						// With a drawImageClass, the scale is the part of the bucket front below
						// the tilt axis, read from drawImageClass.updateExcavator at the moment of
						// this call. A later change to that value only shows in the mesh when this
						// method runs again.
						fBucketFrontTemp =
							drawImageClass.updateExcavator.fPartOfBucketFrontBelowTiltAxis;
					}

					break;
			}

			//
			// Temp
			//
			MachinePart machinePartTemp;
			// vectorTemp is overwritten for each vertex and handed to Add together with the part
			// tag, so only its value at the time of each Add matters.
			Vector3 vectorTemp;

			//
			// iNumberAdded
			//
			int iNumberAddedTemp = toAddExcavatorCoordinateIncoming.iNumberAdded;

			// iNumberAddedTemp, read just above before anything is added, is the base of every
			// index written below. Each triangle names a bucket vertex as iNumberAddedTemp plus
			// that vertex's position in the order of the Add calls, 0 for the first. That is why
			// the read must stay ahead of the first Add, and why reordering the Add calls in any
			// branch breaks its triangles.
			machinePartTemp = MachinePart.Bucket;

			//
			// ExcavatorTriangle
			//
			ExcavatorTriangle excavatorTriangleTemp =
				new ExcavatorTriangle();

			//
			// machinePart: Bucket
			//
			excavatorTriangleTemp.machinePart = machinePartTemp;

			//
			// Switch: GPS Mode
			//
			GNSSMode GPSModeTemp = mainMenuForm.SelectedMode;

			// The mode is read from mainMenuForm on each call. Each listed mode shares its branch
			// with its demo counterpart. Any mode not listed falls to the default branch, which
			// draws the curved bucket or, when typeOfBucket is drill, a thin square column.
			switch (GPSModeTemp)
			{
				//
				// Doser with extra antennas 
				//
				case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
				case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:

					#region Coordinates

					//
					// Total: 8 Coordinates
					//
					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, +0.2f * fBucketFront);

					// Vertex order fixes the triangle indices. Offsets 0 to 3 are the
					// cross-section at x = -fHalfOfBucketWidth, in (y, z): (0, +0.2F), (0, -0.2F),
					// (F, -0.1F), (F, 0), with F = fBucketFront. With F = 2 the base spans z +0.4
					// to -0.4 and the upper edge runs from z -0.2 to 0 at y 2.
					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, -0.2f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, fBucketFront, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, fBucketFront, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					// Offset 4 begins the same four points at +fHalfOfBucketWidth. A vertex and
					// its mirror are therefore always 4 apart, which the i + 4 and i + 5 in the
					// strip loop rely on.
					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, +0.2f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, -0.2f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, fBucketFront, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, fBucketFront, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);
					#endregion

					#region Triangles
					// Side strip: each pass takes profile edge (i, i+1) at offsets 0, 1 and 2 and
					// joins it to the mirrored edge (i+4, i+5) with two triangles, which covers
					// the edges 0-1, 1-2 and 2-3. With iNumberAddedTemp = 40, the first pass adds
					// (40, 44, 41) and (44, 41, 45).
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 3; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 4;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						// The same excavatorTriangleTemp variable is refilled before every Add, so
						// brush and barycentre are written again each time rather than relied on
						// from an earlier triangle.
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i + 4;
						// Second half of the quad: it shares the edge (i+4, i+1) with the triangle
						// just added and completes it with i+5.
						excavatorTriangleTemp.Number_Second_Point = i + 1;
						excavatorTriangleTemp.Number_Third_Point = i + 5;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					// Face on the negative-x side: (0, 3, 1) and (1, 2, 3) split the quad 0-1-2-3
					// along its diagonal 1-3.
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 2;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 7;
					// Face on the positive-x side: (7, 4, 6) and (6, 5, 4) split the quad 4-5-6-7
					// along its diagonal 4-6.
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 5;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					#endregion
					// This branch ends with 8 vertices and 10 triangles: 6 from the strip and 4
					// from the two side faces.
					break;
				//
				// GPS Mode: WheelLoader
				//
				case GNSSMode.WheelLoader:
				case GNSSMode.DemoWheelLoader:

					#region Coordinates

					//
					// Total: 28 Coordinates
					//
					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -1.0f * fBucketFront,
										0.0f * fBucketFront
							   );

					// Twenty-eight vertices. Offsets 0 to 13 trace the profile at
					// -fHalfOfBucketWidth and offsets 14 to 27 repeat it at +fHalfOfBucketWidth.
					// Each y is fBucketFront plus a signed fraction of it and each z a fraction of
					// it. So offset 0, at F - 1.0F, is at y 0, z 0, and offset 13 repeats exactly
					// that point, which closes the profile on itself.
					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.1f * fBucketFront,
										-0.09f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.075f * fBucketFront,
										-0.085f *         fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.025f * fBucketFront,
										-0.07f *          fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + 0.025f * fBucketFront,
										-0.02f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + 0.075f * fBucketFront,
										0.07f *      fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + 0.075f * fBucketFront,
										0.12f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + 0.07f * fBucketFront,
										0.2f * fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + 0.025f * fBucketFront,
										0.25f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.025f *  fBucketFront,
										0.3f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					// Offset 10 has the largest z of the profile, 0.86F; with F = 1 it sits at y
					// 0.5, z 0.86.
					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.5f * fBucketFront,
										0.86f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.5f * fBucketFront,
										0.5f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -0.7f * fBucketFront,
										0.06f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										fBucketFront + -1.0f * fBucketFront,
										0.0f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					// Offset 14 begins the mirrored profile in the same order. A vertex and its
					// mirror are always 14 apart, which the i + 14 and i + 15 in the strip loop
					// depend on.
					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -1.0f * fBucketFront,
										0.0f * fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -0.1f * fBucketFront,
										-0.09f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -0.075f * fBucketFront,
										-0.085f *         fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -0.025f * fBucketFront,
										-0.07f *          fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + 0.025f * fBucketFront,
										-0.02f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										 fHalfOfBucketWidth,
										 fBucketFront + 0.075f * fBucketFront,
										 0.07f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + 0.075f * fBucketFront,
										0.12f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + 0.07f * fBucketFront,
										0.2f *  fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										 fHalfOfBucketWidth,
										 fBucketFront + 0.025f * fBucketFront,
										 0.25f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -0.025f * fBucketFront,
										0.3f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -0.5f * fBucketFront,
										0.86f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -0.5f * fBucketFront,
										0.5f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										 fHalfOfBucketWidth,
										 fBucketFront + -0.7f * fBucketFront,
										 0.06f *       fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(
										fHalfOfBucketWidth,
										fBucketFront + -1.0f * fBucketFront,
										0.0f *        fBucketFront
							   );

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);
					#endregion

					#region Triangles
					// Strip over the 13 profile edges 0-1 through 12-13, two triangles each, 26 in
					// all. With iNumberAddedTemp = 100, the last pass (i = 112) adds (112, 126,
					// 113) and (126, 113, 127).
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 13; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 14;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i + 14;
						excavatorTriangleTemp.Number_Second_Point = i + 1;
						excavatorTriangleTemp.Number_Third_Point = i + 15;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					// The next two triangles both use the diagonal from offset 0, the first left
					// vertex, to offset 27, the last right vertex: (0, 27, 1) and (0, 27, 26).
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 27;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 27;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 26;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 12; i++)
					{
						// Left fan with offset 0 as hub: pass i gives (0, i+2, i+1), running from
						// (0, 2, 1) to (0, 13, 12), 12 triangles over consecutive profile points.
						excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
						excavatorTriangleTemp.Number_Second_Point = i + 2;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 27;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					for (int i = iNumberAddedTemp + 13; i < iNumberAddedTemp + 26; i++)
					{
						// Pass i from offset 13 to 25 gives (0, i+2, i+1), from (0, 15, 14) to (0,
						// 27, 26). Each joins offset 0 with a consecutive pair of positive-x
						// vertices, 13 triangles.
						excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
						excavatorTriangleTemp.Number_Second_Point = i + 2;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}
					#endregion
					// This branch ends with 28 vertices and 54 triangles: 26 from the strip, 2 on
					// the diagonal, 12 and 13 from the fans, and 1 single.
					break;

				//
				// GPS Mode: Dredger
				//
				case GNSSMode.Dredger:
				case GNSSMode.DemoDredger:

					#region Coordinates

					//
					// Total: 20 Coordinates
					//
					vectorTemp = new Vector3(fBucketWidth * 0.500f * 1.0f, 0.0f * fBucketFront, 0.0f * fBucketWidth);

					// Twenty vertices in two halves. Offsets 0 to 9 have positive x; offsets 10 to
					// 19 repeat them with x negated, so a vertex and its mirror are 10 apart. Here
					// x, height and z scale with fBucketWidth, and fBucketFront sets only the
					// heights of offsets 3 to 6. With fBucketWidth = 1 and fBucketFront = 3,
					// offset 3 is (2, 0.5, 0) and offset 4 is (2, 3, 0).
					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					// Offset 1 sits at z 0.5W and offset 8 at z 1.5W, both at x = W and height W;
					// every other vertex of the half has z 0 or W.
					vectorTemp = new Vector3(fBucketWidth * 1.000f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 0.5f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 0.500f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 2.000f * 1.0f, 0.0f * fBucketFront + fBucketFront / 6, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 2.000f * 1.0f, 1.0f * fBucketFront, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 2.000f * 1.0f, 1.0f * fBucketFront, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 2.000f * 1.0f, 0.0f * fBucketFront + fBucketFront / 6, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 0.500f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 1.000f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 1.5f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * 0.500f * 1.0f, 0.0f * fBucketFront, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					// Offset 10 starts the negative-x half and keeps the order of offsets 0 to 9,
					// so the strip loop below can pair i with i + 10.
					vectorTemp = new Vector3(fBucketWidth * -0.5f * 1.0f, 0.0f * fBucketFront, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -1.0f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 0.5f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -0.5f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -2.0f * 1.0f, 0.0f * fBucketFront + fBucketFront / 6, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -2.0f * 1.0f, 1.0f * fBucketFront, 0.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -2.0f * 1.0f, 1.0f * fBucketFront, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -2.0f * 1.0f, 0.0f * fBucketFront + fBucketFront / 6, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -0.5f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -1.0f * 1.0f, 0.0f * fBucketFront + fBucketWidth, 1.5f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new Vector3(fBucketWidth * -0.5f * 1.0f, 0.0f * fBucketFront, 1.0f * fBucketWidth);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp = new ExcavatorTriangle();

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.machinePart = machinePartTemp;
					#endregion

					#region Triangles
					// Just above, the triangle variable was replaced with a new ExcavatorTriangle
					// and tagged as bucket again, so these triangles start from fresh field
					// values. In the strip, edge (i, i+1) for offsets 0 to 8 joins its mirror
					// (i+10, i+11) with two triangles, 18 in all. Every triangle in this branch
					// uses CutterHeadBrush instead of BucketBrush.
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 9; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 10;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = CutterHeadBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i + 10;
						excavatorTriangleTemp.Number_Second_Point = i + 1;
						excavatorTriangleTemp.Number_Third_Point = i + 11;
						excavatorTriangleTemp.TriangleBrush = CutterHeadBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}


					// Pass i from offset 0 to 17 adds (i, i+2, i+1), one triangle over each run of
					// three consecutive vertices, 18 in all. Passes 8 and 9 give (8, 10, 9) and
					// (9, 11, 10), which mix vertices of both halves.
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 18; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 2;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = CutterHeadBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}
					#endregion
					// This branch ends with 20 vertices and 36 triangles.
					break;
				//
				// Doser With Antennas On Roof
				//
				case GNSSMode.DoserWithAntennasOnRoof:
				case GNSSMode.DoserWithAntennasOnRoofDemo:

					#region Coordinates

					//
					// Total: 8 Coordinates
					//
					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, 0.0f * fBucketFrontTemp);

					// Eight vertices in the same order as the other doser profiles: offsets 0 to 3
					// at -fHalfOfBucketWidth, 4 to 7 mirrored. This one is scaled by
					// fBucketFrontTemp and reaches down to y = -fBucketFrontTemp. For a tilt
					// bucket with fPartOfBucketFrontBelowTiltAxis = 1.5, the section in (y, z) is
					// (0, 0), (0, -0.15), (-1.5, -0.15), (-1.5, 0).
					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, -0.1f * fBucketFrontTemp);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, -fBucketFrontTemp, -0.1f * fBucketFrontTemp);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, -fBucketFrontTemp, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, 0.0f * fBucketFrontTemp);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, -0.1f * fBucketFrontTemp);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, -fBucketFrontTemp, -0.1f * fBucketFrontTemp);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, -fBucketFrontTemp, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);
					#endregion

					#region Triangles
					// Same index pattern as the first doser branch: three strip passes of two
					// triangles, then two triangles for each side face, 10 triangles over the 8
					// vertices.
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 3; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 4;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i + 4;
						excavatorTriangleTemp.Number_Second_Point = i + 1;
						excavatorTriangleTemp.Number_Third_Point = i + 5;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 2;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 7;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 5;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					#endregion
					break;
				//
				// Doser
				//
				case GNSSMode.DemoDoser:
				case GNSSMode.Doser:

					#region Coordinates

					//
					// Total: 8 Coordinates
					//
					vectorTemp = new
							Vector3(
										-fHalfOfBucketWidth,
										0.0f,
									   0.0f * fBucketFront
							   );

					// Same 8-vertex layout and depth as the roof-antenna doser, but scaled by
					// fBucketFront itself, so typeOfBucket and drawImageClass do not change this
					// shape. With F = 2 the lower points are at y -2, z -0.2 and 0.
					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, -fBucketFront, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, -fBucketFront, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, 0.0f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, -fBucketFront, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, -fBucketFront, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);
					#endregion

					#region Triangles
					// Strip joining profile edges 0-1, 1-2 and 2-3 to their mirrors 4 offsets on,
					// followed by the two side faces, as in the other 8-vertex branches.
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 3; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 4;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i + 4;
						excavatorTriangleTemp.Number_Second_Point = i + 1;
						excavatorTriangleTemp.Number_Third_Point = i + 5;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 2;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 7;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 5;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					#endregion
					break;
				//
				// Doser with extra antennas 
				//
				case GNSSMode.DoserWithAntennasOnBackTool:
				case GNSSMode.DoserWithAntennasOnBackToolDemo:

					#region Coordinates

					//
					// Total: 8 Coordinates
					//
					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, +0.2f * fBucketFront);

					// The base matches the first doser branch, z at +0.2F and -0.2F, but the other
					// edge is at y = -fBucketFront instead of +fBucketFront, so the section hangs
					// below the origin. With F = 2 those points are at y -2, z -0.2 and 0.
					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, 0f, -0.2f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, -fBucketFront, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(-fHalfOfBucketWidth, -fBucketFront, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, +0.2f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, 0f, -0.2f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, -fBucketFront, -0.1f * fBucketFront);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);

					vectorTemp = new
							Vector3(fHalfOfBucketWidth, -fBucketFront, 0f);

					toAddExcavatorCoordinateIncoming.Add
						(vectorTemp, machinePartTemp);
					#endregion

					#region Triangles
					// Same 10-triangle pattern: strip passes at offsets 0 to 2 pairing i with i +
					// 4, then the quads 0-1-2-3 and 4-5-6-7.
					for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 3; i++)
					{
						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i;
						excavatorTriangleTemp.Number_Second_Point = i + 4;
						excavatorTriangleTemp.Number_Third_Point = i + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = i + 4;
						excavatorTriangleTemp.Number_Second_Point = i + 1;
						excavatorTriangleTemp.Number_Third_Point = i + 5;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					}

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 1;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 2;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 3;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 7;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

					//
					// Updating excavatorTriangleTemp
					//
					excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 6;
					excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 5;
					excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 4;
					excavatorTriangleTemp.TriangleBrush = BucketBrush;
					excavatorTriangleTemp.vBarryCenter =
						new Vector3(0, 0, 0);

					toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
					#endregion
					break;

				//
				// Excavator
				//
				default:

					//
					// Check if Modus is drill
					//
					if (typeOfBucket != TypeOfBucketEnum.drill)
					{
						#region Coordinates

						//
						// Total: 24 Coordinates
						//
						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -1.0f * fBucketFrontTemp,
											0.0f * fBucketFrontTemp
								   );

						// Twenty-four vertices. Offsets 0 to 11 are the curved profile at
						// -fHalfOfBucketWidth and 12 to 23 repeat it at +fHalfOfBucketWidth. Every
						// y is fBucketFrontTemp plus a signed fraction of it and every z a
						// fraction of it, so the whole shape scales with that one value. With
						// fBucketFrontTemp = 1, offset 0 is at y 0, z 0 and offset 8 at y
						// 0.4982967, z 0.7457384.
						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						// Offsets 1 to 3 are the only points above fBucketFrontTemp, by at most
						// 0.05589629 of it, and offsets 1 and 2 the only ones with negative z.
						// From offset 4 the profile drops and swings out to its largest z at
						// offset 8, then turns back toward z 0.5385131 at offset 11.
						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + 0.004089973f * fBucketFrontTemp,
											-0.05316965f *        fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + 0.04089973f * fBucketFrontTemp,
											-0.03271978f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + 0.05589629f * fBucketFrontTemp,
											0.01226992f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.1717789f * fBucketFrontTemp,
											0.3367411f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.1854121f * fBucketFrontTemp,
											0.4730735f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.2453984f * fBucketFrontTemp,
											0.6121326f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.3585543F * fBucketFrontTemp,
											0.7034753f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.5017033f * fBucketFrontTemp,
											0.7457384f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.6189492f * fBucketFrontTemp,
											0.7321051f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.7334685F * fBucketFrontTemp,
											0.6612123f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-fHalfOfBucketWidth,
											fBucketFrontTemp + -0.8111779f * fBucketFrontTemp,
											0.5385131f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						// Offset 12 begins the mirrored profile. A vertex and its mirror are
						// always 12 apart, which is what the strip loop's i + 12 and
						// iNumberAddedTemp2 below rely on.
						vectorTemp = new
								Vector3(
											fHalfOfBucketWidth,
											fBucketFrontTemp + -1.0f *    fBucketFrontTemp,
											0.0f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + 0.004089973f *  fBucketFrontTemp,
											 -0.05316965f *     fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + 0.04089973f * fBucketFrontTemp,
											 -0.03271978f *  fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + 0.05589629f * fBucketFrontTemp,
											 0.01226992f *  fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.1717789f *    fBucketFrontTemp,
											 0.3367411f *     fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.1854121f *     fBucketFrontTemp,
											 0.4730735f *    fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp =
							new Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.2453984f *  fBucketFrontTemp,
											 0.6121326f *      fBucketFrontTemp);

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.3585543f *     fBucketFrontTemp,
											 0.7034753f *      fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.5017033f *     fBucketFrontTemp,
											 0.7457384f *      fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.6189492f *     fBucketFrontTemp,
											 0.7321051f *    fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.7334685f *    fBucketFrontTemp,
											 0.6612123f *     fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											 fHalfOfBucketWidth,
											 fBucketFrontTemp + -0.8111779f *     fBucketFrontTemp,
											 0.5385131f * fBucketFrontTemp
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);
						#endregion

						#region Triangles
						// Strip over the 11 profile edges 0-1 through 10-11, two triangles each,
						// 22 in all. With iNumberAddedTemp = 0, the first pass adds (0, 12, 1) and
						// (12, 1, 13).
						for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 11; i++)
						{
							//
							// Updating excavatorTriangleTemp
							//
							excavatorTriangleTemp.Number_First_Point = i;
							excavatorTriangleTemp.Number_Second_Point = i + 12;
							excavatorTriangleTemp.Number_Third_Point = i + 1;
							excavatorTriangleTemp.TriangleBrush = BucketBrush;
							excavatorTriangleTemp.vBarryCenter =
								new Vector3(0, 0, 0);

							toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

							//
							// Updating excavatorTriangleTemp
							//
							excavatorTriangleTemp.Number_First_Point = i + 12;
							excavatorTriangleTemp.Number_Second_Point = i + 1;
							excavatorTriangleTemp.Number_Third_Point = i + 13;

							// TriangleBrush and vBarryCenter are not assigned for this second
							// triangle, so it keeps the BucketBrush and zero barycentre set for
							// the first triangle of the pair.
							toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
						}

						for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 11; i++)
						{
							// The first pass is skipped, because with i equal to the hub the
							// triple would be (hub, hub+1, hub) and repeat a vertex. The remaining
							// passes fan (i, i+1, hub) from (1, 2, 0) to (10, 11, 0), 10 triangles
							// over the negative-x profile.
							if (i != iNumberAddedTemp && i + 1 != iNumberAddedTemp)
							{
								//
								// Updating excavatorTriangleTemp
								//
								excavatorTriangleTemp.Number_First_Point = i;
								excavatorTriangleTemp.Number_Second_Point = i + 1;
								excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp;
								excavatorTriangleTemp.TriangleBrush = BucketBrush;
								excavatorTriangleTemp.vBarryCenter =
									new Vector3(0, 0, 0);

								toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
							}
						}

						// iNumberAddedTemp2 is offset 12, the first positive-x vertex, which
						// serves as hub for the second fan.
						int iNumberAddedTemp2 =
							iNumberAddedTemp + 12;

						for (int i = iNumberAddedTemp2; i < iNumberAddedTemp2 + 11; i++)
						{
							// As on the left, the pass with i equal to the hub is skipped. The
							// rest add (i, i+1, hub) from (13, 14, 12) to (22, 23, 12), another 10
							// triangles. That brings this branch to 42 triangles over 24 vertices.
							if (i != iNumberAddedTemp2 && i + 1 != iNumberAddedTemp2)
							{
								//
								// Updating excavatorTriangleTemp
								//
								excavatorTriangleTemp.Number_First_Point = i;
								excavatorTriangleTemp.Number_Second_Point = i + 1;
								excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp2;
								excavatorTriangleTemp.TriangleBrush = BucketBrush;
								excavatorTriangleTemp.vBarryCenter =
									new Vector3(0, 0, 0);

								toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
							}
						}
						#endregion
					}
					//
					// Drill
					//
					else
					{
						#region Coordinates

						//
						// Total: 8 Coordinates
						//
						vectorTemp = new
								Vector3(
											-0.05f * fBucketFront,
											-fBucketFront + fBucketFront,
											0.05f * fBucketFront
								   );

						// The drill column ignores fBucketFrontTemp. x and z lie at ±0.05
						// fBucketFront, and y runs from 0 (the sum -fBucketFront + fBucketFront)
						// up to 2 fBucketFront. Offsets 0 to 3 sit at negative x and 4 to 7 mirror
						// them, so with fBucketFront = 2 the column is 0.2 by 0.2 across and 4
						// high.
						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-0.05f * fBucketFront,
											-fBucketFront + fBucketFront,
											-0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-0.05f * fBucketFront,
											fBucketFront + fBucketFront,
											-0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											-0.05f * fBucketFront,
											fBucketFront + fBucketFront,
											0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											0.05f * fBucketFront,
											-fBucketFront + fBucketFront,
											0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											0.05f * fBucketFront,
											-fBucketFront + fBucketFront,
											-0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											0.05f * fBucketFront,
											fBucketFront + fBucketFront,
											-0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);

						vectorTemp = new
								Vector3(
											0.05f * fBucketFront,
											fBucketFront + fBucketFront,
											0.05f * fBucketFront
								   );

						toAddExcavatorCoordinateIncoming.Add
							(vectorTemp, machinePartTemp);
						#endregion

						#region Triangles
						// Same 10-triangle index pattern as the doser branches. The strip joins
						// the x = -0.05F face to the x = +0.05F face along edges 0-1, 1-2 and 2-3.
						// The last four triangles close the two x faces.
						for (int i = iNumberAddedTemp; i < iNumberAddedTemp + 3; i++)
						{
							//
							// Updating excavatorTriangleTemp
							//
							excavatorTriangleTemp.Number_First_Point = i;
							excavatorTriangleTemp.Number_Second_Point = i + 4;
							excavatorTriangleTemp.Number_Third_Point = i + 1;
							excavatorTriangleTemp.TriangleBrush = BucketBrush;
							excavatorTriangleTemp.vBarryCenter =
								new Vector3(0, 0, 0);

							toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

							//
							// Updating excavatorTriangleTemp
							//
							excavatorTriangleTemp.Number_First_Point = i + 4;
							excavatorTriangleTemp.Number_Second_Point = i + 1;
							excavatorTriangleTemp.Number_Third_Point = i + 5;
							excavatorTriangleTemp.TriangleBrush = BucketBrush;
							excavatorTriangleTemp.vBarryCenter =
								new Vector3(0, 0, 0);

							toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
						}

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp;
						excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 3;
						excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 1;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 1;
						excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 2;
						excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 3;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 7;
						excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 4;
						excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 6;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);

						//
						// Updating excavatorTriangleTemp
						//
						excavatorTriangleTemp.Number_First_Point = iNumberAddedTemp + 6;
						excavatorTriangleTemp.Number_Second_Point = iNumberAddedTemp + 5;
						excavatorTriangleTemp.Number_Third_Point = iNumberAddedTemp + 4;
						excavatorTriangleTemp.TriangleBrush = BucketBrush;
						excavatorTriangleTemp.vBarryCenter =
							new Vector3(0, 0, 0);

						toAddExcavatorTriangleIncoming.Add(excavatorTriangleTemp);
						#endregion
					}
					break;
			}
		}
		#endregion
		#endregion
	}
}
