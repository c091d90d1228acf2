/*
 * Edits the on/off switches for the 3D digging view as a list of rows and writes them all back
 * when Back is pressed. ShowYesNoListBoxSettings loads each row's start value from one of three
 * sources: the shared GPS screen struct from mainMenuForm.ex, other reads on mainMenuForm.ex, or
 * zalriViaProjectSettingsIO, some of which are keyed to CurrentProject. BackButton_Pressed reads
 * every row back by its position, so the row order in the two methods must match exactly. At the
 * end ThreeDSettingsForm opens and this form closes.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow
{
		using System;
		using System.Drawing;
		using System.Windows.Forms;
		using ZalriVia.GraphicClasses;

		internal class ShowYesNo3DForm : ZalriViaForm
		{
				#region Variables
				private System.ComponentModel.IContainer components = null;

				/// <summary>
				/// Filled in ShowYesNoListBoxSettings. Back overwrites only rows 0 to 7 and row 9
				/// in it, so every other field keeps the value read at load time when the whole
				/// struct is written back.
				/// </summary>
				private ZalriVia.ReadWriteClasses.GPS_ScreenSettingsStruct gpsScreenStruct;

				private PictureBoxButton BackButton;
				private YesNoTabelClass yesNoLabelClass;

				private int iFirstSelectedIndexDiggSett;
				#endregion Variables

				#region Constructors
				/// <summary>
				/// SetStandardWindowSettings is not called here. AddControlsAndCreateObjects calls
				/// it first, inside its try block.
				/// </summary>
				internal ShowYesNo3DForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
				{
						InitializeComponent();
						mainMenuForm = mainMenuFormIncoming;
						iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
						AddControlsAndCreateObjects();
				}
				#endregion Constructors

				#region Initialization
				private void InitializeComponent()
				{
						SuspendLayout();

						AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
						AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
						AutoScroll = true;
						ClientSize = new System.Drawing.Size(638, 455);

						Name = "ShowYesNo3DForm";
						Text = "ShowYesNo3DForm";
						ResumeLayout(false);
				}
				#endregion Initialization

				#region Destructors - Dispose
				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}

				/// <summary>
				/// Releases the back button and the table, unhooks the Pressed handler, then closes
				/// through UseFulDisposeMethods.CloseAndDispose, with a null check before each
				/// step.
				/// </summary>
				public override void DisposeAndClose()
				{
						#region Picturebox Controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (yesNoLabelClass != null)
						{
								yesNoLabelClass.Dispose();
						}
						#endregion Picturebox Controls

						#region Events
						if (BackButton != null)
						{
								BackButton.Pressed -= BackButton_Pressed;
						}
						#endregion Events

						#region 2. Dispose all controls
						if (BackButton != null)
						{
								BackButton.Dispose();
						}
						if (yesNoLabelClass != null)
						{
								yesNoLabelClass.Dispose();
						}
						#endregion

						UseFulDisposeMethods.CloseAndDispose(this);
				}
				#endregion Destructors - Dispose

				#region Methods
				/// <summary>
				/// Window settings, the button, the label and the list are created in that order.
				/// On OutOfMemoryException it reports memory use, forces a collection, waits for
				/// finalizers and runs itself again.
				/// </summary>
				public override void AddControlsAndCreateObjects()
				{
						try
						{
								mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
								ButtonSettings();
								LabelSettings();
								ShowYesNoListBoxSettings();
						}
						catch (OutOfMemoryException OOMexc)
						{
								MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
								MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
								GC.Collect();
								GC.WaitForPendingFinalizers();

								OOMexc.ToString();

								AddControlsAndCreateObjects();
						}
				}

				private void ButtonSettings()
				{
						BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
						BackButton.Pressed += BackButton_Pressed;
				}
				/// <summary>
				/// Rows 0 to 7 and row 9 go into the struct and are saved together at the end. Row
				/// 8 and rows 10 to 20 are stored at once through their own writers. For example,
				/// row 8 goes to WriteFillRectangles even though it sits between struct rows in the
				/// list.
				/// </summary>
				private void BackButton_Pressed(object sender, EventArgs e)
				{
						Enabled = false;

						//3D
						gpsScreenStruct.bShowTargetArrow = yesNoLabelClass.ReturnItemBool(0);

						gpsScreenStruct.bShowBucketHeight = yesNoLabelClass.ReturnItemBool(1);
						gpsScreenStruct.bShowBucketView = yesNoLabelClass.ReturnItemBool(2);
						gpsScreenStruct.bShowBucketLength = yesNoLabelClass.ReturnItemBool(3);
						gpsScreenStruct.bShowHeightAboveSea = yesNoLabelClass.ReturnItemBool(4);
						gpsScreenStruct.bShowFlakeInfo = yesNoLabelClass.ReturnItemBool(5);
						gpsScreenStruct.bAutomaticViewChange = yesNoLabelClass.ReturnItemBool(6);
						gpsScreenStruct.bShowLIneInfo2D = yesNoLabelClass.ReturnItemBool(7);

						gpsScreenStruct.bShowTriangleUnderExcavator = yesNoLabelClass.ReturnItemBool(9);
						// Row 8 is fill rectangles, which lives in project settings IO rather than
						// in the struct, so it is written here and not by
						// Write_SharedGPSDiggingSettings.
						mainMenuForm.zalriViaProjectSettingsIO.WriteFillRectangles(yesNoLabelClass.ReturnItemBool(8));

						mainMenuForm.ex.StoreShowExcavatorIn3D(yesNoLabelClass.ReturnItemBool(10));
						// Rows 11 to 13 are written for CurrentProject, matching the reads in
						// ShowYesNoListBoxSettings that use the same project.
						mainMenuForm.zalriViaProjectSettingsIO.WriteShowArrowExcavator(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, yesNoLabelClass.ReturnItemBool(11));
						mainMenuForm.zalriViaProjectSettingsIO.WriteShowCutlines3D(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, yesNoLabelClass.ReturnItemBool(12));
						mainMenuForm.zalriViaProjectSettingsIO.WriteFillLineModel(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, yesNoLabelClass.ReturnItemBool(13));
						mainMenuForm.ex.StoreShowPoints(yesNoLabelClass.ReturnItemBool(14));
						mainMenuForm.ex.StoreShowLineBucketView(yesNoLabelClass.ReturnItemBool(15));
						mainMenuForm.ex.StoreShowTextDXF(yesNoLabelClass.ReturnItemBool(16));
						mainMenuForm.zalriViaProjectSettingsIO.WriteDrawOutlinesRectangle(yesNoLabelClass.ReturnItemBool(17));

						mainMenuForm.ex.StoreRotateMap(yesNoLabelClass.ReturnItemBool(18));
						mainMenuForm.ex.StoreRotateTextDXF(yesNoLabelClass.ReturnItemBool(19));
						mainMenuForm.ex.StoreDrawGrades(yesNoLabelClass.ReturnItemBool(20));

						// Saved only after every struct field has been copied from the table, so a
						// single write carries all the struct rows.
						mainMenuForm.ex.Write_SharedGPSDiggingSettings(gpsScreenStruct);

						// The next form is opened before this one is disposed. The table has
						// already been read in full by this point.
						new ThreeDSettingsForm(mainMenuForm) { Visible = true }.Activate();
						DisposeAndClose();
				}
				/// <summary>
				/// Rows are added in index order 0 to 20. Inserting or removing a row here shifts
				/// every later index that BackButton_Pressed reads.
				/// </summary>
				private void ShowYesNoListBoxSettings()
				{
						// Built with an empty heading and with the On and Off texts as the two
						// state captions.
						yesNoLabelClass = new YesNoTabelClass(this, "", mainMenuForm.allTextStrings.Digging_On, mainMenuForm.allTextStrings.Digging_Off, mainMenuForm);

						// The struct has to be loaded before the first AddItem, because rows 0 to
						// 7 and row 9 take their start values from it.
						gpsScreenStruct = mainMenuForm.ex.Return_SharedGPSDiggingSettings();

						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowTargetArrow, gpsScreenStruct.bShowTargetArrow);

						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BucketHeight, gpsScreenStruct.bShowBucketHeight);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowBucketView, gpsScreenStruct.bShowBucketView);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BucketLength, gpsScreenStruct.bShowBucketLength);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_BenchElevation, gpsScreenStruct.bShowHeightAboveSea);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowFlakeInfo, gpsScreenStruct.bShowFlakeInfo);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_AutomaticViewChange, gpsScreenStruct.bAutomaticViewChange);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_LineInfo2D, gpsScreenStruct.bShowLIneInfo2D);
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_FillRectangles, mainMenuForm.zalriViaProjectSettingsIO.ReadFillRectangles());

						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_FillActiveTriangle, gpsScreenStruct.bShowTriangleUnderExcavator);

						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Machine_Excavator, mainMenuForm.ex.ReadShowExcavatorIn3D());
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowArrowToBucket, mainMenuForm.zalriViaProjectSettingsIO.ReadShowArrowExcavator(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Project_CutLine, mainMenuForm.zalriViaProjectSettingsIO.ReadShowCutlines3D(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Project_FillLineModel, mainMenuForm.zalriViaProjectSettingsIO.ReadFillLineModel(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));

						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Documentation_ShowPointsDiggingWindow, mainMenuForm.ex.ReadShowPoints());
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowLineBucketView, mainMenuForm.ex.ReadShowLineBucketView());
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowTextDXF, mainMenuForm.ex.ReadShowTextDXF());
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowDrawOutLineRectangle, mainMenuForm.zalriViaProjectSettingsIO.ReadDrawOutlinesRectangle());
						
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_RotateMap, mainMenuForm.ex.ReadRotateMap());
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_RotateText, mainMenuForm.ex.ReadRotateTextDXF());
						yesNoLabelClass.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo, mainMenuForm.ex.ReadDrawGrades());

						// Drawn once, after all 21 rows have been added.
						yesNoLabelClass.DrawListBox();
				}

				/// <summary>
				/// Draws the current-machine mode text at the tracking-label offsets from the
				/// form's Location, using Font_Regular_10f as it is, without AdjustToScreenSize.
				/// </summary>
				private void LabelSettings()
				{
						Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f,
						new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
				}
				#endregion Core - public functions, events etc
		}
}
