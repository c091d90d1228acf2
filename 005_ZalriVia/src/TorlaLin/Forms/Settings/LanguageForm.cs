/*
 * Shows a settings screen where the user picks the program language from a fixed list. The
 * constructor stores the main menu form and then builds the screen, and every setup step reads
 * that stored form. Display names and language enum values are kept in two parallel arrays, sorted
 * together, so a list row index is also an index into the enum array. Choosing a language opens a
 * confirmation form, and Back returns to the regional settings form; in both cases this form is
 * disposed and closed.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Text;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.ProgramSettings.Language;

namespace TorlaLin.Forms.Settings
{
    public class LanguageForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton SelectButton;
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox AvailableLanguagesListBox;
        /// <summary>
        /// Display names in list order; index i names the same language as
        /// AvailabeLanguageEnumArray[i] and the list box row i.
        /// </summary>
        private string[] sAllLanguages;
        /// <summary>
        /// Enum values in the same order as sAllLanguages, so a selected list index maps straight
        /// to a language.
        /// </summary>
        private AvailableLanguages[] AvailabeLanguageEnumArray;
        private IContainer components;

        public LanguageForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            // This must be set before AddControlsAndCreateObjects, because every settings method
            // it calls goes through mainMenuForm.
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The window settings are applied first, and then the buttons, the tracking label
                // and the list are created on top of them.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.ButtonSettings();
                this.LabelSettings();
                this.ListBoxSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the handler shows two messages, disposes the picture box
                // and both buttons, forces a collection and waits for finalizers, and then runs
                // the whole setup again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();
                this.BackButton.Dispose();
                this.SelectButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();
            if (this.SelectButton != null)
                this.SelectButton.Dispose();
            if (this.BackButton != null)
                this.BackButton.Dispose();
            if (this.AvailableLanguagesListBox != null)
                this.AvailableLanguagesListBox.Dispose();
            if (this.SelectButton != null)
                this.SelectButton.Pressed -= new EventHandler(this.SelectButton_Pressed);
            if (this.BackButton != null)
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();
            if (this.SelectButton != null)
                this.SelectButton.Dispose();
            if (this.BackButton != null)
                this.BackButton.Dispose();
            if (this.AvailableLanguagesListBox != null)
                this.AvailableLanguagesListBox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // The current mode text is drawn straight onto the form's graphics, offset from the
            // form's location by distances taken from the main menu's graphic parameters, in a
            // font scaled to the screen size.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        private void ButtonSettings()
        {
            // Both buttons come from the shared button factory, so their look and placement match
            // the other screens; this form only attaches the press handlers.
            this.SelectButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.SelectButton.Pressed += new EventHandler(this.SelectButton_Pressed);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
        }

        private void ListBoxSettings()
        {
            this.AvailableLanguagesListBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_AvailableLanguages, "", this.mainMenuForm);
            // Both collections start empty, so after the additions below they each hold exactly
            // the 16 languages listed.
            this.sAllLanguages = new string[0];
            ArrayList allLanguages = new ArrayList(this.sAllLanguages);
            this.AvailabeLanguageEnumArray = new AvailableLanguages[0];
            // Each display name is added together with its matching enum value, which keeps the
            // two sequences in step; a new language needs both lines.
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.English);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.English);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Norsk);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Norwegian);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Svenska);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Swedish);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Dansk);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Danish);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Deutsch);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Deutsch);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Nederlands);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Dutch);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Suomi);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Suomi);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Česky);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Czech);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Español);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Espanol);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Français);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.French);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Italiano);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Italian);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Russian);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Russian);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Turkish);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Turkish);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Polish);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Polish);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Korean);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Korean);
            allLanguages.Add(AllTextStrings_NotNeedingTranslation.Lithuanian);
            this.AvailabeLanguageEnumArray = UsefulArrayMethods.ExpandArray<AvailableLanguages>(this.AvailabeLanguageEnumArray, AvailableLanguages.Lithuanian);
            this.sAllLanguages = (string[]) allLanguages.ToArray(typeof (string));
            // The keyed sort reorders the enum array with the same permutation as the names. For
            // example, names ["Norsk", "Dansk"] with [Norwegian, Danish] become ["Dansk", "Norsk"]
            // with [Danish, Norwegian].
            Array.Sort<string, AvailableLanguages>(this.sAllLanguages, this.AvailabeLanguageEnumArray);
            for (int index = 0; index < this.sAllLanguages.Length; ++index)
                this.AvailableLanguagesListBox.AddItem(this.sAllLanguages[index]);
            // Finds the row of the language currently in use and marks it as both selected and
            // chosen, so the list opens on the active language.
            for (int index = 0; index < this.AvailabeLanguageEnumArray.Length; ++index)
            {
                if (this.mainMenuForm.allTextStrings.SelectedLanguage == this.AvailabeLanguageEnumArray[index])
                {
                    this.AvailableLanguagesListBox.SelectedIndex = index;
                    this.AvailableLanguagesListBox.ChosenItem = index;
                    break;
                }
            }
            // If no row matched and SelectedIndex is still negative, the first row is selected, so
            // the select button never indexes the enum array with a negative value.
            if (this.AvailableLanguagesListBox.SelectedIndex >= 0)
                return;
            this.AvailableLanguagesListBox.SelectedIndex = 0;
        }

        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            // SelectedIndex is used directly as the enum index, which is only valid because of the
            // paired sort above. This screen is passed along so the confirmation screen can act on
            // it.
            // At the first start (no language chosen yet) the confirmation takes its first-run path,
            // which goes on to the main menu; this list then closes.
            bool bFirstTimeEver = this.mainMenuForm.ex.ReadFirstTimeEver();
            LanguageYesNoForm languageYesNoForm = bFirstTimeEver
                ? new LanguageYesNoForm(this.AvailabeLanguageEnumArray[this.AvailableLanguagesListBox.SelectedIndex], this.mainMenuForm)
                : new LanguageYesNoForm(this.AvailabeLanguageEnumArray[this.AvailableLanguagesListBox.SelectedIndex], this.mainMenuForm, this);
            languageYesNoForm.Visible = true;
            languageYesNoForm.Activate();
            if (bFirstTimeEver)
                this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled first, so it takes no further input while the regional settings
            // form is built and shown; after that it is disposed and closed.
            this.Enabled = false;
            RegionalSettingsForm settingsForm = new RegionalSettingsForm(this.mainMenuForm);
            settingsForm.Activate();
            settingsForm.Visible = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// This is the standard designer dispose; it releases only the components container and
        /// leaves the buttons and list to DisposeAndClose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is designed at 96 DPI with DPI scaling and a 638 by 455 client area; the
        /// controls are added later in AddControlsAndCreateObjects, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = nameof (LanguageForm);
            this.Text = "LanguageForm";
            this.ResumeLayout(false);
        }
    }
}
