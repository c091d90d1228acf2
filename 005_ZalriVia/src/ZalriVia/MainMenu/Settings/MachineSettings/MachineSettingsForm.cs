/*
 * Lists the stored machines of the kind that matches the main menu's current mode, and lets the
 * user open, add, delete or make current one of them. The constructor runs
 * AddControlsAndCreateObjects. It fills the list box from the machine store before ButtonSettings
 * decides, from the list's item count, which buttons to show. The Select, Delete and Use handlers
 * index the filtered name array sExcavatorNames with the list box's SelectedIndex, so the array
 * and the list must keep the same order. Handlers that leave the screen open the next form first
 * and then tear this one down through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.LanguageTextStrings;
using ZalriVia.MainMenu.Information;
using ZalriVia.MachinePosition;
using OpenNETCF.WindowsCE;
using ZalriVia.TotalStationExternalTrackingPosition;
using ZalriVia.Utilities;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.DeleteMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.SetHeight;
using ZalriVia.MainMenu.Settings.RegularSettings;
using ZalriViaGNSSLib;
using TalraZo.Collections;
using ZalriVia.BluetoothPositionSystemSupervisor;

namespace ZalriVia.MainMenu.Settings.MachineSettings
{
	internal class MachineSettingsForm : ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Static, so one switch covers every instance; when set, ListBoxSettings writes machine
		/// counts, the current name and empty-list cases to the console.
		/// </summary>
		private static bool bDEBUG = false;

		private PictureBoxButton SelectButton;
		private PictureBoxButton BackButton;
		private PictureBoxButton NewMachineButton;
		private PictureBoxButton DeleteMachineButton;
		private PictureBoxButton UseMachineButton;

		private OneColumnListBox AvailableMachinesListBox;
		/// <summary>
		/// Raw machine names in the same order as the list box items, with the temporary name
		/// filtered out; the display suffix for coordinate control is added only to the list box
		/// text, never to this array.
		/// </summary>
		private string [] sExcavatorNames;
		/// <summary>
		/// Name of the current machine as read from the store; UseMachineButton_Pressed compares
		/// the selection against it to skip work when nothing changes.
		/// </summary>
		private string sCurrentExcavator;
		private int iNumberOfExistingMachines;
		/// <summary>
		/// Upper bound on stored machines, read once per build; it decides whether the New button
		/// is shown and whether NewMachineButton_Pressed opens the wizard or the too-many form.
		/// </summary>
		int iMaxAllowableNumberOfMachines;

		
		/// <summary>
		/// Standard designer disposal: the components container is disposed only on the explicit
		/// disposing path, and the base form is disposed in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MachineSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "MachineSettingsForm";
			this.Text = "MachineSettingsForm";
			this.ResumeLayout(false);

		}
		#endregion


		internal MachineSettingsForm(MainMenuForm mainMenuFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Stored before AddControlsAndCreateObjects, because every step there reads window,
			// button, text and machine-store objects through mainMenuForm.
			mainMenuForm = mainMenuFormIncoming;

			AddControlsAndCreateObjects();
		}


		/// <summary>
		/// Builds the screen in a fixed order: the window settings, then the name and limit state,
		/// then the label, the list box and the buttons. ButtonSettings reads
		/// AvailableMachinesListBox.NumberOfItems, so ListBoxSettings must run before it.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			try
			{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			// Resets the name state before ListBoxSettings refills it, so a rebuild after the
			// out-of-memory path starts from an empty array.
			sExcavatorNames = new string [0];
			sCurrentExcavator = "";
			iMaxAllowableNumberOfMachines = mainMenuForm.ex.MaxAllowableNumberOfMachines;

			LabelSettings();
			ListBoxSettings();
			ButtonSettings();
			}

			catch (System.OutOfMemoryException oome)
			{
				// On out-of-memory the existing picture box and buttons are disposed, a full
				// collection and finalizer pass run, and then the whole build is started again by
				// calling this method recursively; a further failure would enter this handler
				// again.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

				//dispose and close things in this class. 
				PictureBox_ZalriViaForm.Dispose();
				if(SelectButton != null){SelectButton.Dispose();}
				if(BackButton != null){BackButton.Dispose();}
				if(NewMachineButton !=null) {NewMachineButton.Dispose();}

				if(DeleteMachineButton != null){DeleteMachineButton.Dispose();}
				if(UseMachineButton != null){UseMachineButton.Dispose();}

				GC.Collect();
				GC.WaitForPendingFinalizers();

				oome.ToString(); //reference exception to remove warning
				AddControlsAndCreateObjects(); //try to resurrect
			}
		}

	
		/// <summary>
		/// Disposes the picture box, the five buttons and the list box, and detaches each non-null
		/// button's Pressed handler. It runs the same dispose calls a second time and finally hands
		/// the form to UseFulDisposeMethods.CloseAndDispose. Every null check lets it run when only
		/// part of the build completed.
		/// </summary>
		internal override void DisposeAndClose()
		{
			if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
			if(SelectButton != null){SelectButton.Dispose();}
			if(BackButton != null){BackButton.Dispose();}
			if(NewMachineButton != null){NewMachineButton.Dispose();}
			if(DeleteMachineButton != null){DeleteMachineButton.Dispose();}
			if(UseMachineButton != null){UseMachineButton.Dispose();}

			if(AvailableMachinesListBox != null){AvailableMachinesListBox.Dispose();}

			if(SelectButton != null){SelectButton.Pressed -= new System.EventHandler(this.SelectButton_Pressed);}
			if(NewMachineButton != null){NewMachineButton.Pressed -= new System.EventHandler(this.NewMachineButton_Pressed);}
			if(DeleteMachineButton != null){DeleteMachineButton.Pressed -= new System.EventHandler(this.DeleteMachineButton_Pressed);}
			if(UseMachineButton != null){UseMachineButton.Pressed -= new System.EventHandler(this.UseMachineButton_Pressed);}
			if(BackButton != null){BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);}
		
			if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
			if(SelectButton != null){SelectButton.Dispose();}
			if(BackButton != null){BackButton.Dispose();}
			if(NewMachineButton != null){NewMachineButton.Dispose();}

			if(DeleteMachineButton != null){DeleteMachineButton.Dispose();}
			if(UseMachineButton != null){UseMachineButton.Dispose();}

			if(AvailableMachinesListBox != null){AvailableMachinesListBox.Dispose();}

			UseFulDisposeMethods.CloseAndDispose(this);
		}


		private Rectangle NewMachineButtonRectangle;
		private Rectangle DeleteMachineButtonRectangle;
		private Rectangle UseMachineButtonRectangle;
		private Rectangle BackButtonRectangle;
		private Rectangle SelectButtonRectangle;

		private bool bButtonRectanglesSet = false;

		/// <summary>
		/// Lays out a bottom row from right to left. Select sits at the right edge, and New, Delete
		/// and Use each sit one button width plus the gap further left; Back sits at the left edge.
		/// For example, a location X of 0, a window width of 640, a button width of 100, a side
		/// distance of 10 and a gap of 5 give Select X 530, New X 425, Delete X 320 and Use X 215.
		/// </summary>
		private void SetButtonRectangles()
		{
			SelectButtonRectangle = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, 
				this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, 
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			NewMachineButtonRectangle = new Rectangle(SelectButtonRectangle.X - SelectButtonRectangle.Width - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, 
				SelectButtonRectangle.Y, 
				mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			DeleteMachineButtonRectangle = new Rectangle(NewMachineButtonRectangle.X - NewMachineButtonRectangle.Width - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, 
				 SelectButtonRectangle.Y, 
				 mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			UseMachineButtonRectangle = new Rectangle(DeleteMachineButtonRectangle.X - DeleteMachineButtonRectangle.Width - mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, 
				 SelectButtonRectangle.Y, 
				 mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

			BackButtonRectangle = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, 
				this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, 
				mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);


			// Marks the rectangles as computed so that later ButtonSettings calls on this instance
			// reuse them.
			bButtonRectanglesSet = true;
		}


		/// <summary>
		/// Sets each button's visibility from the number of listed machines. A button is fetched
		/// from the factory and gets its Pressed handler only when it is not already among the
		/// form's controls; on later calls it is just shown or hidden.
		/// </summary>
		private void ButtonSettings()
		{
			if(!bButtonRectanglesSet)
			{
				SetButtonRectangles();
			}

			// Select and Delete need at least one listed machine, since their handlers read
			// sExcavatorNames at the selected index.
			if(this.AvailableMachinesListBox.NumberOfItems > 0)
			{
				if(this.Controls.Contains(this.SelectButton))
				{
					this.SelectButton.Visible = true;
					this.SelectButton.BringToFront();
				}
				else
				{
					this.SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
					this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
					this.SelectButton.BringToFront();
				}
			}
			else
			{
				if(this.Controls.Contains(this.SelectButton))
				{
					this.SelectButton.Visible = false;
				}
			}


			if(this.AvailableMachinesListBox!=null)
			{
				// New is offered while the count is at most the limit minus one, i.e. below the
				// limit. With a limit of 5, four machines show New and five hide it. Zero items
				// always show it, even when the limit is 0.
				if (this.AvailableMachinesListBox.NumberOfItems == 0 ||
					(this.AvailableMachinesListBox.NumberOfItems <= iMaxAllowableNumberOfMachines - 1))
				{
					if(this.Controls.Contains(this.NewMachineButton))
					{
						this.NewMachineButton.Visible = true;
						this.NewMachineButton.BringToFront();
					}
					else
					{
						this.NewMachineButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
						this.NewMachineButton.Pressed += new System.EventHandler(this.NewMachineButton_Pressed);
						this.NewMachineButton.BringToFront();
					}
				}
				else
				{
					if(this.Controls.Contains(this.NewMachineButton))
					{
						this.NewMachineButton.Visible = false;
					}
				}
			}


			if(this.AvailableMachinesListBox.NumberOfItems > 0)
			{
				if(this.Controls.Contains(this.DeleteMachineButton))
				{
					this.DeleteMachineButton.Visible = true;
					this.DeleteMachineButton.BringToFront();
				}
				else
				{
					this.DeleteMachineButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
					this.DeleteMachineButton.Pressed += new System.EventHandler(this.DeleteMachineButton_Pressed);
					this.DeleteMachineButton.BringToFront();
				}
			}
			else
			{
				if(this.Controls.Contains(this.DeleteMachineButton))
				{
					this.DeleteMachineButton.Visible = false;
				}
			}


			// Use needs more than one machine, because with a single machine that machine is
			// already the only choice.
			if(this.AvailableMachinesListBox.NumberOfItems > 1)
			{
				if(this.Controls.Contains(this.UseMachineButton))
				{
					this.UseMachineButton.Visible = true;
					this.UseMachineButton.BringToFront();
				}
				else
				{
					this.UseMachineButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
					this.UseMachineButton.Pressed += new System.EventHandler(this.UseMachineButton_Pressed);
					this.UseMachineButton.BringToFront();
				}
			}
			else
			{
				if(this.Controls.Contains(this.UseMachineButton))
				{
					this.UseMachineButton.Visible = false;
				}
			}

			// Back is always shown. Unlike the other buttons, it is not brought to the front after
			// it is first created.
			if(this.Controls.Contains(this.BackButton))
			{
				this.BackButton.Visible = true;
				this.BackButton.BringToFront();
			}
			else
			{
				this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
				this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
			}

			// The testing-only flag hides the three buttons that change the machine set or the
			// current machine, and leaves Select and Back as they are.
			if(mainMenuForm.bBelrobexTestingOnly)
			{
				if(this.UseMachineButton != null)
				{
					this.UseMachineButton.Visible = false;
				}
				if(this.DeleteMachineButton != null)
				{
					this.DeleteMachineButton.Visible = false;
				}
				if(this.NewMachineButton != null)
				{
					this.NewMachineButton.Visible = false;
				}
			}
		}


		/// <summary>
		/// Draws the current mode and machine text straight onto the form's graphics at the
		/// tracking-label offsets, rather than adding a label control.
		/// </summary>
		private void LabelSettings()
		{
			Graphics_ZalriViaForm.DrawString(
				mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
				SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), 
				new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 
				this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
				this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
		}


		/// <summary>
		/// Builds the list box and fills it with the machines of the current mode's kind. Dosers
		/// and drain plows each group several mode values, and demo modes share the real mode's
		/// list. The default case covers excavators and any mode not listed, and it uses a
		/// dedicated empty-list text instead of the "0 " prefix.
		/// </summary>
		private void ListBoxSettings()
		{
			string beforeTxt = "";
			string noExcavatorTxt = "";

			switch (mainMenuForm.gpsOrRegularModeEnum)
			{
				case GPS_Or_RegularMode.OneDTwoD_BackHoe:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_Backhoe + ":";
					noExcavatorTxt = "0 "+ mainMenuForm.allTextStrings.Machine_Backhoe;
				}
					break;
				case GPS_Or_RegularMode.Wheelloader_GPS:
				case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_WheelLoader + ":";
					noExcavatorTxt = "0 " + mainMenuForm.allTextStrings.Machine_WheelLoader;
				}
					break;
				case GPS_Or_RegularMode.Dredger_GPS:
				case GPS_Or_RegularMode.Demo_GPS_Dredger:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_Dredger + ":";
					noExcavatorTxt = "0 " + mainMenuForm.allTextStrings.Machine_Dredger;
				}
					break;
				case GPS_Or_RegularMode.HarvesterGPS:
				case GPS_Or_RegularMode.HarvesterGPSDemo:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_Harvester + ":";
					noExcavatorTxt = "0 " + mainMenuForm.allTextStrings.Machine_Harvester;
				}
					break;
				case GPS_Or_RegularMode.Demo_Doser_GPS:
				case GPS_Or_RegularMode.Doser_GPS:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_Doser + ":";
					noExcavatorTxt = "0 " + mainMenuForm.allTextStrings.Machine_Doser;
				}
					break;
				case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
				case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_DrainPlow + ":";
					noExcavatorTxt = "0 " + mainMenuForm.allTextStrings.Machine_DrainPlow;
				}
					break;
				default:
				{
					beforeTxt = mainMenuForm.allTextStrings.Machine_Excavators + ":";
					noExcavatorTxt = mainMenuForm.allTextStrings.Machine_NoExcavatorsText;
				}
					break;
			}

			// The header and empty text go into the list box when it is created, so they must be
			// settled before this line.
			AvailableMachinesListBox = new OneColumnListBox(this, beforeTxt, noExcavatorTxt, mainMenuForm);

			// Uses the same mode grouping as the switch above to pick the store calls, so the
			// header and the names always refer to the same machine kind.
			switch(mainMenuForm.gpsOrRegularModeEnum)
			{
				case GPS_Or_RegularMode.OneDTwoD_BackHoe:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfBackhoes();
					if(bDEBUG){Console.WriteLine("\nMachineSettingsForm(): NumberOfExcavators() returns =" + iNumberOfExistingMachines.ToString());}
				
					mainMenuForm.ex.GetAllBackhoeNames(ref sExcavatorNames);
				}
					break;
				case GPS_Or_RegularMode.Wheelloader_GPS:
				case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfWheelLoaders();
					mainMenuForm.ex.GetAllWheelLoaderNames(ref sExcavatorNames);
				}
					break;
				case GPS_Or_RegularMode.Dredger_GPS:
				case GPS_Or_RegularMode.Demo_GPS_Dredger:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfDredgers();
					mainMenuForm.ex.GetAllDredgerNames(ref sExcavatorNames);
				}
					break;
				case GPS_Or_RegularMode.HarvesterGPS:
				case GPS_Or_RegularMode.HarvesterGPSDemo:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfHarvesters();
					mainMenuForm.ex.GetAllHarvesterNames(ref sExcavatorNames);
				}
					break;
				case GPS_Or_RegularMode.Demo_Doser_GPS:
				case GPS_Or_RegularMode.Doser_GPS:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfDosers();
					mainMenuForm.ex.GetAllDoserNames(ref sExcavatorNames);
				}
					break;
				case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
				case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
				case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfDrainPlows();
					mainMenuForm.ex.GetAllDrainPlowNames(ref sExcavatorNames);
				}
					break;
				default:
				{
					iNumberOfExistingMachines = mainMenuForm.ex.NumberOfExcavators();
					if(bDEBUG){Console.WriteLine("\nMachineSettingsForm(): NumberOfExcavators() returns =" + iNumberOfExistingMachines.ToString());}
				
					mainMenuForm.ex.GetAllExcavatorNames(ref sExcavatorNames);
				}
					break;
			}

			sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
			if(bDEBUG){Console.WriteLine("\nMachineSettingsForm(): ReadCurrentExcavator() returns =" + sCurrentExcavator);}

			// An empty store and a store holding only the temporary name are both drawn as an
			// empty list; the early return leaves sExcavatorNames unfiltered, but no item exists
			// to index it.
			if(sExcavatorNames == null)
			{
				if(bDEBUG){Console.WriteLine("\nMachineSettingsForm(): No Excavators installed.");}
				this.AvailableMachinesListBox.DrawListBox();
				return;
			}
			else if ((sExcavatorNames.GetLength(0) == 1) &&
				(sExcavatorNames[0] == mainMenuForm.ex.TemporaryExcavatorNameString))
			{
				if(bDEBUG){Console.WriteLine("\nMachineSettingsForm(): No Excavators installed_");}
				this.AvailableMachinesListBox.DrawListBox();
				return;
			}
			else
			{
				// Drops every temporary name and replaces sExcavatorNames with the survivors, so
				// index i in the array and in the list box name the same machine. For example,
				// names A, temporary, B become A, B with list items 0 and 1.
				System.Collections.Generic.List<string> listedNames = new System.Collections.Generic.List<string>();
				for (int i = 0; i < sExcavatorNames.Length; i++)
				{
					if(sExcavatorNames[i] != mainMenuForm.ex.TemporaryExcavatorNameString)
					{
						listedNames.Add(sExcavatorNames[i]);
						// Coordinate-controlled machines get a display suffix in the list only;
						// the stored array keeps the bare name for later comparisons and store
						// calls.
						if(mainMenuForm.ex.ReadCoordinateControlledMachine(sExcavatorNames[i]))
						{
							this.AvailableMachinesListBox.AddItem(sExcavatorNames[i] + AllTextStrings_NotNeedingTranslation.ApprovedCoordinateControl);	
						}
						else
						{
							this.AvailableMachinesListBox.AddItem(sExcavatorNames[i]);
						}
					}
				}
				sExcavatorNames = listedNames.ToArray();

				if (sExcavatorNames.Length > 0)
				{
					// With several machines, the current one is highlighted. Continuing the
					// example with B current, the loop matches i = 1 and sets both ChosenItem and
					// SelectedIndex to 1.
					if(this.AvailableMachinesListBox.NumberOfItems > 1)
					{
						bool currentIsInList = false;
						//set current as highlighted.
						for (int i = 0; i < this.AvailableMachinesListBox.NumberOfItems; i++)
						{
							if (sExcavatorNames[i] == sCurrentExcavator)
							{
								currentIsInList = true;

								this.AvailableMachinesListBox.ChosenItem = i;
								this.AvailableMachinesListBox.SelectedIndex = i;
							}
						}

						// If the stored current machine is not among the listed ones, the first
						// listed machine is written to the store as current and highlighted, so
						// the store and the highlight agree.
						if (currentIsInList == false)
						{
							mainMenuForm.ex.StoreCurrentExcavator(sExcavatorNames[0], mainMenuForm.gpsOrRegularModeEnum);
							this.AvailableMachinesListBox.ChosenItem = 0;
							this.AvailableMachinesListBox.SelectedIndex = 0;
						}
					}
					else //don't mark anything - you may only choose one.
					{
						// A single machine is selected but not marked as chosen, so the handlers
						// can still read index 0.
						this.AvailableMachinesListBox.SelectedIndex = 0;
					}
				}
				else
				{
					this.AvailableMachinesListBox.DrawListBox();
				}
			}
		}


		#region Events and overrides of shown form

		/// <summary>
		/// Opens the settings form for the selected machine, disables this form while the new one
		/// is activated, and then disposes it. With one item the temporary name is checked again
		/// before opening.
		/// </summary>
		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			if(this.AvailableMachinesListBox.NumberOfItems > 1)
			{
				this.Enabled = false;
				EnterMachineForm enterMachineForm = new EnterMachineForm(this.mainMenuForm, sExcavatorNames[this.AvailableMachinesListBox.SelectedIndex], 0, true);
				enterMachineForm.Visible = true;
				enterMachineForm.Activate();
				this.DisposeAndClose();
			}
			else if(this.AvailableMachinesListBox.NumberOfItems == 1)
			{
				if(sExcavatorNames[0] != mainMenuForm.ex.TemporaryExcavatorNameString)
				{
					this.Enabled = false;
					EnterMachineForm enterMachineForm = new EnterMachineForm(this.mainMenuForm, sExcavatorNames[this.AvailableMachinesListBox.SelectedIndex], 0, true);
					enterMachineForm.Visible = true;
					enterMachineForm.Activate();
					this.DisposeAndClose();
				}
			}
		}

		/// <summary>
		/// Checks the limit again at press time: below it, the naming step of the new-machine
		/// wizard opens with a fresh temporary store; otherwise a form reporting too many machines
		/// opens. This form closes in both cases.
		/// </summary>
		private void NewMachineButton_Pressed(object sender, EventArgs e)
		{
			if(this.AvailableMachinesListBox.NumberOfItems < iMaxAllowableNumberOfMachines)
			{
				this.Enabled = false;
				NewMachineWizard_Step1_MachineNameForm newMachineWizardStepOneForm = new NewMachineWizard_Step1_MachineNameForm(this.mainMenuForm, new NewMachineWizard_TemporaryStore(), false);
				newMachineWizardStepOneForm.Visible = true;
				newMachineWizardStepOneForm.Activate();
				this.DisposeAndClose();
			}
			else //show a form that says that there are too many machines set up already.
			{
				this.Enabled = false;
				TooManyExistingMachinesForm tooManyExistingMachinesForm = new TooManyExistingMachinesForm(mainMenuForm);
				tooManyExistingMachinesForm.Visible = true;
				tooManyExistingMachinesForm.Activate();
				DisposeAndClose();
			}
		}

		/// <summary>
		/// Deleting goes through a password prompt. The confirmation form is built first and
		/// handed, with this form, to the password form. This form is neither disabled nor closed
		/// here, unlike the other handlers.
		/// </summary>
		private void DeleteMachineButton_Pressed(object sender, EventArgs e)
		{
			if(this.AvailableMachinesListBox.NumberOfItems > 1)
			{
				DeleteMachineYesNoForm deleteMachineYesNoForm = 
					new DeleteMachineYesNoForm(this.mainMenuForm, sExcavatorNames[this.AvailableMachinesListBox.SelectedIndex]);

				WritePasswordForm writePasswordForm = new WritePasswordForm(this.mainMenuForm, this, deleteMachineYesNoForm, WritePasswordForm.PasswordToUse.PasswordOne);
				writePasswordForm.Visible = true;
				writePasswordForm.Activate();
			}
			else if(this.AvailableMachinesListBox.NumberOfItems == 1)
			{
				if(sExcavatorNames[0] != mainMenuForm.ex.TemporaryExcavatorNameString)
				{
					DeleteMachineYesNoForm deleteMachineYesNoForm = 
						new DeleteMachineYesNoForm(this.mainMenuForm, sExcavatorNames[this.AvailableMachinesListBox.SelectedIndex]);

					WritePasswordForm writePasswordForm = new WritePasswordForm(this.mainMenuForm, this, deleteMachineYesNoForm, WritePasswordForm.PasswordToUse.PasswordOne);
					writePasswordForm.Visible = true;
					writePasswordForm.Activate();
				}
			}	
		}

		/// <summary>
		/// Makes the selected machine current when there is more than one and the selection differs
		/// from the current one. The confirmation form opens in every case, and this form stays
		/// disabled.
		/// </summary>
		private void UseMachineButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;

			if(this.AvailableMachinesListBox.NumberOfItems > 1)
			{
				if (sExcavatorNames[this.AvailableMachinesListBox.SelectedIndex] != sCurrentExcavator)
				{
					// After storing the new current machine, a fixed set of digging settings is
					// written: shared item 18 is set true, and shared item 13 and item 6 of each
					// digging mode are set false. The out parameters go into store fields and are
					// not read here.
					mainMenuForm.ex.StoreCurrentExcavator(sExcavatorNames[this.AvailableMachinesListBox.SelectedIndex], mainMenuForm.gpsOrRegularModeEnum);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), 
						true, true);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

					// Reads the name back from the store instead of reusing the selected string,
					// so later comparisons use what was actually saved.
					sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
					AvailableMachinesListBox.ChosenItem = AvailableMachinesListBox.SelectedIndex;

					// Only a ZalriVia GNSS setup with suitable Selvatro firmware is told about the
					// new machine's antenna spacing.
					if(UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm) && UsefulBoolMethods.IsSelvatroWithRightFirmware(mainMenuForm))
					{
						float antennaDistance = mainMenuForm.ex.ReadDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName);
					
						// A stored antenna distance of zero releases the auxiliary receiver; any
						// other value locks it to that distance.
						if(antennaDistance == 0)
						{

						mainMenuForm.GnssController.rover.ReleaseGnssAuxiliaryReceiver();
					
						}
						else
						{							
							mainMenuForm.GnssController.rover.LockGnssAuxiliaryReceiver(antennaDistance);

						}
						
					}

					// When the new machine was stored under a different mode, the main menu
					// switches to it. For GPS modes, settings IO is created if missing, and GPS
					// information is created only if it is missing and at least one position
					// system name exists.
					if(mainMenuForm.gpsOrRegularModeEnum != mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName))
					{
						mainMenuForm.gpsOrRegularModeEnum = mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName);

						if(UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
						{
							if(mainMenuForm.zalriViaProjectSettingsIO == null)
							{
								mainMenuForm.InitialiseGPSSettingsIO();
							}
							if(mainMenuForm.gpsInformation == null && mainMenuForm.ex.GetAllPositionSystemNames().Length > 0)
							{
								mainMenuForm.InitialiseGPSInformation();
							}
						}
					}

					//Stop calibration when you choose a new excavator.
					mainMenuForm.serialPortSupervisor.StopSensorCalibration();
				}
			}
			// Receives this form, so it can refer back to it, and shows the current machine's name
			// as read from the store, which is unchanged when nothing new was chosen.
			TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, 
				mainMenuForm.allTextStrings.Navigation_Choose);
			tellThingsHaveBeenChosenForm.Visible = true;
			tellThingsHaveBeenChosenForm.Activate();
		}
		
		/// <summary>
		/// Restores the main menu mode from the current machine's stored mode before returning to
		/// the settings form, so a mode changed here matches the machine that is now current.
		/// </summary>
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			this.Enabled = false;
			mainMenuForm.gpsOrRegularModeEnum = mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName);
			SettingsForm settingsForm = new SettingsForm(mainMenuForm);
			settingsForm.Visible = true;
			settingsForm.Activate();
			DisposeAndClose();
		}

		#endregion
	}
}
