/*
 * Lets the user pick the display language from a sorted list. ListBoxSettings builds language
 * names and matching enum values side by side. It sorts the names and carries the enums along,
 * fills the list box, and preselects the current language. Select loads a font when needed and
 * opens a LanguageYesNoForm for the chosen language. Back opens the regional settings form and
 * closes this one. If setup hits an OutOfMemoryException, it frees the picture box and buttons,
 * forces a garbage collection and runs setup again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.LanguageTextStrings;
using ZalriVia.ObjectClasses;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Language
{   /// <summary>
	/// To be able to select the language to use, by an intuitive menu.
	/// </summary>
	internal class LanguageForm:ZalriViaForm
	{
		private PictureBoxButton SelectButton;
		private PictureBoxButton BackButton;
		private OneColumnListBox AvailableLanguagesListBox;
		/// <summary>
		/// Display names, in the sorted order shown in the list box.
		/// </summary>
		private string[] sAllLanguages;
		/// <summary>
		/// Enum values at the same indexes as sAllLanguages, so a list box index picks the matching
		/// language.
		/// </summary>
		private AvailableLanguages[] AvailabeLanguageEnumArray;



		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Windows Form Designer generated code
        /// <summary>
        /// The form has been changed slightly. 
        /// </summary>
        private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // LanguageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LanguageForm";
            this.Text = "LanguageForm";
            this.ResumeLayout(false);

		}
		#endregion

		#region Constructor

		internal LanguageForm(MainMenuForm mainMenuFormIncoming)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// mainMenuForm is assigned before AddControlsAndCreateObjects, which reads it
			// throughout.
			this.mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects()
		{
			try
			{
				mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

				ButtonSettings();

				LabelSettings();

				ListBoxSettings();
			}
			catch (OutOfMemoryException e)
			{
				// The following forces the computer to dispose all memory that is not used, that manages to allow for this method to run again, without crashing the app.
				MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
				// Reports memory in use before the collection, so it can be compared afterwards.
				MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

				// These objects are released so the collection below can reclaim their memory
				// before setup creates them again.
				this.PictureBox_ZalriViaForm.Dispose();
				BackButton.Dispose();
				SelectButton.Dispose();
				GC.Collect();
				// Waits for finalizers so resources they free are gone before setup is retried.
				GC.WaitForPendingFinalizers();
				e.ToString();

				// Retries the whole setup; ButtonSettings replaces the disposed buttons with new
				// ones.
				AddControlsAndCreateObjects();
			}
		}
		#endregion

		#region Disposal of objects

		/// <summary>
		/// Each object is checked for null first, since setup may have stopped partway.
		/// </summary>
		internal override void DisposeAndClose()
		{
			//Kill objects to free memory

			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}

			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}

			if (this.BackButton != null)
			{
				BackButton.Dispose();
			}

			if (this.AvailableLanguagesListBox != null)
			{
				AvailableLanguagesListBox.Dispose();
			}

			// Handlers are detached so a later press cannot reach this closed form.
			if (this.SelectButton != null)
			{
				SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
			}
			if (this.BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}
			if (SelectButton != null)
			{
				SelectButton.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (AvailableLanguagesListBox != null)
			{
				AvailableLanguagesListBox.Dispose();
			}

            UseFulDisposeMethods.CloseAndDispose(this); 
		}

		#endregion

		#region LabelSettings
		private void LabelSettings()
		{
			// Drawn at the form's location plus the configured side and top offsets.
			Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));	
		}
		#endregion

		#region ButtonSettings
		private void ButtonSettings()
		{
			SelectButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm,this);

			SelectButton.Pressed+=new EventHandler(SelectButton_Pressed);


			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);

			BackButton.Pressed+=new EventHandler(BackButton_Pressed);
		}
		#endregion


		private void ListBoxSettings()
		{
            AvailableLanguagesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_AvailableLanguages, "", mainMenuForm);

			// The ArrayList starts empty, built from an empty array.
			sAllLanguages = new string[0];
			ArrayList sAllLanguagesArrayList = new ArrayList(sAllLanguages);
			AvailabeLanguageEnumArray = new AvailableLanguages[0];
            

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.English);
			// Every name added above is paired with an ExpandArray call for its enum value; the
			// sort below needs both collections in the same order and of the same count.
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.English);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Norsk);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Norwegian);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Svenska);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Swedish);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Dansk);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Danish);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Deutsch);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Deutsch);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Nederlands);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Dutch);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Suomi);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Suomi);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Česky);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Czech);

            
			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Español);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Espanol);
            
			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Français);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.French);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Italiano);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Italian);
            
			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Russian);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Russian);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Turkish);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Turkish);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Polish);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Polish);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Korean);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Korean);

			sAllLanguagesArrayList.Add(AllTextStrings_NotNeedingTranslation.Lithuanian);
			AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray(AvailabeLanguageEnumArray, AvailableLanguages.Lithuanian);


			sAllLanguages = (string[])(sAllLanguagesArrayList.ToArray(typeof(string)));     

			// Sorts the names and moves each enum value with its name. For example, names [B, A]
			// with enums [X, Y] become [A, B] with [Y, X].
			Array.Sort(sAllLanguages, AvailabeLanguageEnumArray);

			for (int i = 0; i < sAllLanguages.Length; i++)
			{					
				// Items are added in sorted order, so list box index i matches
				// AvailabeLanguageEnumArray[i].
				AvailableLanguagesListBox.AddItem(sAllLanguages[i]);
			}

			for (int i = 0; i < AvailabeLanguageEnumArray.Length;i++)
			{
				// The first match selects the current language and marks it as the chosen item.
				if(mainMenuForm.allTextStrings.CurrentlySelectedLanguage == AvailabeLanguageEnumArray[i])
				{
					AvailableLanguagesListBox.SelectedIndex = i;
					AvailableLanguagesListBox.ChosenItem = i;
					break;
				}
			}

			// If the current language is not in the list, the first entry is selected and
			// ChosenItem is left unset.
			if (AvailableLanguagesListBox.SelectedIndex < 0)
			{
				AvailableLanguagesListBox.SelectedIndex = 0;
			}
		}

		private void SelectButton_Pressed(object sender, EventArgs e)
		{
			// Loads the font for the chosen language before the confirmation form draws any of its
			// text.
			UseFulIOMethods.LoadFontWhenNecessary(AvailabeLanguageEnumArray[AvailableLanguagesListBox.SelectedIndex]);
			// This form stays open and is passed along to the confirmation form.
			new LanguageYesNoForm(AvailabeLanguageEnumArray[AvailableLanguagesListBox.SelectedIndex], mainMenuForm, this) { Visible = true }.Activate();
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			// Disabled first so nothing on this form can be pressed while the next form is
			// opening.
			this.Enabled=false;
			MainMenu.Settings.RegionalSettings.RegionalSettingsForm newChildWindow = new ZalriVia.MainMenu.Settings.RegionalSettings.RegionalSettingsForm(mainMenuForm);
			// Display the form
			newChildWindow.Activate();
			newChildWindow.Visible = true;
			DisposeAndClose();
		}
	}
}
