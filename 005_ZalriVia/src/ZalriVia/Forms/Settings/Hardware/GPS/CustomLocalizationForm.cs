/*
 * Shows a localization file the user picked and lets them import it as a custom localization
 * preset. The constructor builds the screen through AddControlsAndCreateObjects, which calls
 * GetLocalizer to read the file. An XML file with several presets fills XmlFiles and is shown as a
 * list to choose from, while a single-preset XML file or a DC file yields one Localizer whose text
 * is drawn straight onto the form. ImportButton_Pressed resolves the chosen preset, refuses a name
 * already used by a custom preset, adds it through LocalizationManager and moves to
 * LocalizationsForm. BackButton_Pressed returns to the file list for the matching file type.
 */
using ZalriVia.Geodesy;
using ZalriVia.Presentation.Components;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    public class CustomLocalizationForm : ZalriViaForm
    {
        #region Fields
        /// <summary>
        /// Created only when the XML file holds more than one preset, so it stays null when the
        /// file gives a single localizer.
        /// </summary>
        private OneColumnListBox listBox;
        public AllTextStrings allTextStrings;
        private string filePath;
        /// <summary>
        /// Set by GetLocalizer, or for multi-preset XML by ImportButton_Pressed after the user has
        /// chosen; null until one of them builds it.
        /// </summary>
        private Localizer localization;

        private TorlaLin.Controls.PictureBoxButton BackButton;

        /// <summary>
        /// Maps each preset's SpatialReferenceId to its display name; filled by GetLocalizer and
        /// left empty when the file gives a single localizer.
        /// </summary>
        private Dictionary<string, string> XmlFiles;
        private RectangleF recToDrawIn;
        private Font fontToUSe;
        private TorlaLin.Controls.PictureBoxButton ImportButton;
        private IContainer components;
        #endregion Fields

        #region Constructors
        public CustomLocalizationForm(MainMenuForm mainMenuFormIncoming, string filePath) : base()
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.filePath = filePath;
            // Must follow the mainMenuForm assignment, because it reads LanguageOfAvailable from
            // it.
            allTextStrings = new AllTextStrings(this.mainMenuForm.LanguageOfAvailable, mainMenuForm);
            AddControlsAndCreateObjects();
        }
        #endregion Constructors

        #region Methods
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                if (filePath.ToLower().Contains(".xml"))
                {
                    ImportButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ImageFileRetriever.import1(), mainMenuForm.allTextStrings.Navigation_Import);
                }
                else
                {
                    ImportButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 1, 1), ImageFileRetriever.import1(), mainMenuForm.allTextStrings.Navigation_Import);
                }
                ImportButton.Pressed += ImportButton_Pressed;

                BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                BackButton.Pressed += BackButton_Pressed;

                // Must exist before GetLocalizer runs, because GetLocalizer adds the multi-preset
                // entries to it.
                XmlFiles = new Dictionary<string, string>();

                Localizer localiz = GetLocalizer();

                // A non-empty XmlFiles means the file had several presets, so the user picks one
                // from a list instead of seeing a single description.
                if (XmlFiles.Count() > 0)
                {
                    listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.LocalizationsCustom, string.Empty, mainMenuForm);
                    // ChosenItem 0 preselects the first preset in dictionary enumeration order.
                    listBox.ChosenItem = 0;

                   foreach (var item in XmlFiles)
                    {
                        listBox.AddItem(item.Value);
                    }

                    listBox.SelectedIndex = listBox.ChosenItem;
                    listBox.DrawListBox();
                }
                else if(localiz != null)
                {
                    fontToUSe = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f);
                    // The text area starts a scaled 100 px down and leaves room for the back
                    // button plus 30 px; e.g. a 455 px high picture box, a 100 px offset and a 60
                    // px button give 455 - 100 - 60 - 30 = 265 px of height.
                    recToDrawIn = new RectangleF(5, SizeAndLocationClass.AdjustToScreenSize(100, false), PictureBox_ZalriViaForm.Width - 10, PictureBox_ZalriViaForm.Height - SizeAndLocationClass.AdjustToScreenSize(100, false) - BackButton.Height - 30);

                    Graphics_ZalriViaForm.Clear(ColorDP.ZalriViaGreen);

                    mainMenuForm.gmc.drawStringMet.DrawHeadingNMEA(localiz.Name, Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                    // The localizer text is formatted and drawn under the invariant UI culture;
                    // afterwards the thread's UI culture is set to nb-NO, whatever it was before.
                    Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                    mainMenuForm.gmc.drawStringMet.DrawNMEAString("\n" + string.Format(new LocalizerFormatInfo(CultureInfo.InvariantCulture), "{0}", localization), Graphics_ZalriViaForm, recToDrawIn, fontToUSe);

                    // Estimates the drawn height as one line height of this font times the number
                    // of line changes the text needs in recToDrawIn; e.g. 16 px lines and 20 line
                    // changes give 320 px, which at or above a 265 px area sets the shared
                    // bResetNMEAWindow flag on gpsInformation.
                    if (Graphics_ZalriViaForm.MeasureString("f", fontToUSe).Height * UsefulStringMethods.GetNumberOfLineChanges(Graphics_ZalriViaForm, "\n" + string.Format(new LocalizerFormatInfo(CultureInfo.InvariantCulture), "{0}", localization), recToDrawIn, fontToUSe) >= recToDrawIn.Height)
                    {
                        mainMenuForm.gpsInformation.bResetNMEAWindow = true;
                    }

                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("nb-NO");
                }
            }
            catch (OutOfMemoryException)
            {

            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            string specificType = null;
            // Picks the file category ListLocalizationFilesForm lists on return; this test is
            // case-sensitive, so only a lowercase ".dc" selects "Trimble DC" and any other path
            // selects "LocalizerXML".
            if(filePath.Contains(".dc"))
            {
                specificType = "Trimble DC";
            }
            else
            {
                specificType = "LocalizerXML";
            }
           
            var localizationsForm = new ListLocalizationFilesForm(mainMenuForm, specificType) { Visible = true };
            localizationsForm.Activate();
            DisposeAndClose();
        }

        private Localizer GetLocalizer()
        {
            if (filePath.ToLower().Contains(".xml"))
            {
                var presets = LocalizationManager.GetPresetsFromXml(filePath);

                // With several presets no Localizer is built yet: the names are listed and the
                // Localizer is created later from the user's choice. Dictionary.Add throws if two
                // presets share a SpatialReferenceId.
                if (presets.Count() > 1)
                {
                    foreach (var p in presets)
                    {
                        XmlFiles.Add(((LocalizationPreset)p).SpatialReferenceId, ((LocalizationPreset)p).Name);
                    }
                    localization = null;
                }
                else
                {
                    // A single preset's SpatialReferenceId selects what CreateFromXml reads from
                    // the same file.
                    var presetId = ((LocalizationPreset)presets.FirstOrDefault()).SpatialReferenceId;
                    localization = Localizer.CreateFromXml(filePath, presetId);
                }
            }
            else
            {
                // Any path without ".xml", in any letter case, is read as a DC file.
                localization = Localizer.CreateFromDC(filePath);
            }
            return localization;
        }

        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                if (XmlFiles.Count() > 0)
                {
                    var selectFileName = listBox.SelectedItemName;
                    // Finds the SpatialReferenceId whose name matches the selected list text,
                    // ignoring case; if names repeat, the first entry in enumeration order wins.
                    var keyFileName = XmlFiles.FirstOrDefault(x => x.Value.ToLower() == selectFileName.ToLower()).Key;
                    localization = Localizer.CreateFromXml(filePath, keyFileName);
                }

                // Scans only custom preset collections and compares names exactly; a match shows
                // the already-exists message and returns, leaving LocalizationManager and this
                // form unchanged.
                foreach (var localizationPreset in LocalizationManager.GetPresets())
                {
                    if (((LocalizationPresetCollection)localizationPreset).Kind == LocalizationKind.Custom)
                    {
                        foreach (var c in ((LocalizationPresetCollection)localizationPreset).Presets)
                        {
                            if (((LocalizationPreset)c).Name == localization.Name)
                            {
                                new MessageBoxDP(mainMenuForm, string.Format(mainMenuForm.allTextStrings.LocalizationAlreadyExists, localization.Name), MessageBoxDP.Buttons.OK).ShowDialog();
                                return;
                            }
                        }
                    }
                }

                // Reached only when no custom preset has the same name.
                LocalizationManager.Add(localization);

                var list = new LocalizationsForm(this.mainMenuForm) { Visible = true };
                list.Activate();
                this.DisposeAndClose();
            }
            catch (Exception ex)
            {
                Console.Write(ex);
            }
        }

        public override void DisposeAndClose()
        {
            // The null check is needed because the list box exists only for multi-preset XML
            // files.
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "CustomLocalizationForm";
            this.Text = "CustomLocalizationForm";
            this.ResumeLayout(false);
        }

        #endregion Methods
    }
}
