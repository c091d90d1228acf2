/*
 * Lets the user choose which of the current excavator's buckets is active, or open the settings of
 * one bucket. The constructor runs the designer setup and then AddControlsAndCreateObjects, which
 * reads the excavator name from mainMenuForm.ex, applies the standard window settings, draws the
 * mode label, fills the list box and then creates the buttons. ListBoxSettings must run before
 * ButtonSettings, because ButtonSettings subscribes to the list box's SelectedIndexChanged event.
 * The list box's ChosenItem marks the stored current bucket and SelectedIndex marks the
 * highlighted row; the adjust button is shown only while the two match. Pressing use stores the
 * selection and opens a confirmation form, adjust opens the bucket settings form and closes this
 * one, and back resumes digging and restarts the sensor chain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.LanguageTextStrings;


namespace ZalriVia.MainMenu.Settings.BucketSettings
{
    /// <summary>
    /// A window for switching between buckets; the shared mainMenuForm gives it the excavator data,
    /// the graphics helpers and the serial port supervisor.
    /// </summary>
    internal class QuickChangeBucketForm : ZalriViaForm
    {
        #region Declarations:
        private System.ComponentModel.IContainer components;

        //Some debug parameters:
        private static bool bDEBUG = false;//true and false

        //Panels:
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton UseBucketButton;

        //Displayed and changeable strings:
        private string[] sBucketNames;
        /// <summary>
        /// Filled from GetCurrentExcavatorName and compared with TemporaryExcavatorNameString to
        /// pick the list box heading.
        /// </summary>
        private string sExcavatorOwningBucket;
        /// <summary>
        /// The bucket that mainMenuForm.ex stores as current. Rows whose names equal it become the
        /// chosen item, and a null value makes the list show only the no-buckets text.
        /// </summary>
        private string sCurrentBucket;

        /// <summary>
        /// Shows one row per entry of sBucketNames in the same order, so a row index also indexes
        /// sBucketNames.
        /// </summary>
        private ZalriVia.GraphicClasses.OneColumnListBox listBox;

        /// <summary>
        /// Its visibility is set again on every list selection change and after a new bucket is
        /// stored.
        /// </summary>
        private ZalriVia.GraphicClasses.PictureBoxButton adjustBucketButton;

        //Parameters:
        private int iNumberOfExistingBuckets;
        private int iMaxAllowableNumberOfBuckets;
        #endregion

        #region OnDispose and WindowsFormDesigner initialization code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // QuickChangeBucketForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "QuickChangeBucketForm";
            this.Text = "QuickChangeBucketForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region Construcotors and initializing methods
        internal QuickChangeBucketForm(MainMenuForm mainMenuFormIncoming)
        {
            //Needed for windows form designer support
            InitializeComponent();

            //Make references to the main form...
            mainMenuForm = mainMenuFormIncoming;

            //Set up vastly different things for this particular form
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The order of the steps matters: the list box must exist before ButtonSettings attaches
        /// its selection handler.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                sExcavatorOwningBucket = mainMenuForm.ex.GetCurrentExcavatorName;
                // Starts as an empty array so that GetAllBucketNames gets a non-null reference to
                // fill.
                sBucketNames = new string[] { };
                sCurrentBucket = "";

                iMaxAllowableNumberOfBuckets = mainMenuForm.ex.MaxAllowableNumberOfBuckets;

                //Basic for every form!
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                //Labels
                LabelSettings();

                //List with the available buckets
                ListBoxSettings();

                //Buttons
                ButtonSettings();

            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // On running out of memory, shows the memory in use, disposes the drawn image and
                // the buttons, forces a garbage collection and runs the whole setup again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                BackButton.Dispose();
                if (UseBucketButton != null) UseBucketButton.Dispose();
                if (adjustBucketButton != null) adjustBucketButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();

                outOfMemoryException.ToString();

                AddControlsAndCreateObjects();
            }


        }

        /// <summary>
        /// Shows the adjust button only when the highlighted row is the bucket that is stored as
        /// current.
        /// </summary>
        private void AvailableBucketsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: with ChosenItem 2, selecting row 2 shows the button and selecting row 0
            // hides it.
            if (listBox.SelectedIndex == listBox.ChosenItem)
            {
                adjustBucketButton.Visible = true;
            }
            else
            {
                adjustBucketButton.Visible = false;
            }
        }

        #endregion

        #region Dispose and close:
        /// <summary>
        /// Releases the image, the buttons and the list box, detaches the button handlers and then
        /// hands the form to CloseAndDispose. Each step first checks that its field was created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (UseBucketButton != null) UseBucketButton.Dispose();
            if (adjustBucketButton != null) adjustBucketButton.Dispose();
            if (listBox != null) listBox.Dispose();

            if (UseBucketButton != null) UseBucketButton.Pressed -= new EventHandler(UseBucketButton_Pressed);
            if (adjustBucketButton != null) adjustBucketButton.Pressed -= new EventHandler(adjustBucketButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (UseBucketButton != null) UseBucketButton.Dispose();
            if (adjustBucketButton != null) adjustBucketButton.Dispose();
            if (listBox != null) listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Settings and methods:
        /// <summary>
        /// Draws the current machine mode text straight onto the form's graphics rather than into a
        /// label control. Its position is the form's Location plus the offsets from the graphic
        /// parameters.
        /// </summary>
        private void LabelSettings()
        {
            string s;

            s = mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm);

            Graphics_ZalriViaForm.DrawString(
                s,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                (float)(this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide),
                (float)(this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// The use button is offered only when the excavator has at least two buckets. If it is
        /// already one of the form's Controls, it is shown again rather than created a second time.
        /// </summary>
        private void ButtonSettings()
        {
            //If there is more than one bucket...
            if (mainMenuForm.ex.NumberOfBuckets() > 1)
            {
                if (Controls.Contains(UseBucketButton))
                {
                    UseBucketButton.Visible = true;
                    UseBucketButton.BringToFront();
                }
                else
                {
                    UseBucketButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                    UseBucketButton.Pressed += new EventHandler(UseBucketButton_Pressed);
                    UseBucketButton.BringToFront();
                }
            }
            //Hide the use bucket button if there are less than two buckets
            else
            {
                // With zero or one bucket there is nothing to switch to, so an existing use button
                // is hidden.
                if (Controls.Contains(UseBucketButton))
                    UseBucketButton.Visible = false;
            }

            // The adjust button is created here, and from then on the selection handler decides
            // whether it shows.
            adjustBucketButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            adjustBucketButton.Pressed += new EventHandler(adjustBucketButton_Pressed);
            adjustBucketButton.BringToFront();
            // Needs listBox, which ListBoxSettings has already created.
            listBox.SelectedIndexChanged += new EventHandler(AvailableBucketsListBox_SelectedIndexChanged);

            //If backbutton is pressed
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Reads the bucket names, their count and the current bucket, then builds the list box.
        /// The heading is empty when the names or the current bucket are null, plain bucket text
        /// for the temporary excavator, and otherwise the bucket-of text followed by the excavator
        /// name in quotes.
        /// </summary>
        private void ListBoxSettings()
        {
            // Filled through ref, so sBucketNames may come back replaced or null.
            mainMenuForm.ex.GetAllBucketNames(ref sBucketNames);
            iNumberOfExistingBuckets = mainMenuForm.ex.NumberOfBuckets();
            sCurrentBucket = mainMenuForm.ex.ReadCurrentBucket();

            //Debug prints
            if (bDEBUG)
            {
                Console.WriteLine("\nQuickChangeBucketForm(): iNumberOfExistingBuckets =" + iNumberOfExistingBuckets.ToString());
                if (sCurrentBucket == null)
                    Console.WriteLine("\nQuickChangeBucketForm(): sCurrentBucket = null");
                else
                    Console.WriteLine("\nQuickChangeBucketForm(): sCurrentBucket =" + sCurrentBucket.ToString());

                if (sBucketNames == null)
                    Console.WriteLine("\nQuickChangeBucketForm(): GetAllBucketNames() returns null.");
                else
                {
                    Console.WriteLine("\nQuickChangeBucketForm(): sBucketNames unlike null. sBucketNames.Length =" + sBucketNames.Length.ToString());
                    for (int i = 0; i < sBucketNames.Length; i++)
                        Console.WriteLine("\nQuickChangeBucketForm(): sBucketNames[" + i.ToString() + "] = " + sBucketNames[i]);
                }
            }

            //Instantiation of listbox:
            if (sBucketNames == null || sCurrentBucket == null)
                listBox = new OneColumnListBox(this, "", mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
            else if (sBucketNames.Length >= 0 && sExcavatorOwningBucket == mainMenuForm.ex.TemporaryExcavatorNameString)
                listBox = new OneColumnListBox(this, UsefulStringMethods.GetBucketText(mainMenuForm) + ":", mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
            else if (sBucketNames.Length >= 0 && sExcavatorOwningBucket != mainMenuForm.ex.TemporaryExcavatorNameString)
                listBox = new OneColumnListBox(this, UsefulStringMethods.GetBucketOfText(mainMenuForm) + " '" + sExcavatorOwningBucket + "':", mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);

            // With no usable data, only the empty list with its no-buckets text is drawn.
            if (sBucketNames == null || sCurrentBucket == null)
                listBox.DrawListBox();
            else
            {
                for (int i = 0; i < sBucketNames.Length; i++)
                {
                    // The approval marker for coordinate control is added only to the displayed
                    // text. sBucketNames keeps the plain names, so an index still gives back the
                    // stored bucket name.
                    if (mainMenuForm.ex.ReadCoordinateControlledBucket(sBucketNames[i]))
                        listBox.AddItem(sBucketNames[i] + AllTextStrings_NotNeedingTranslation.ApprovedCoordinateControl);
                    else
                        listBox.AddItem(sBucketNames[i]);
                }

                //If the number of items is greater than zero...
                if (sBucketNames.Length > 0)
                {
                    //If there is more than one bucket...
                    if (listBox.NumberOfItems > 1)
                    {
                        // Example: names {A, B, C} with current bucket B set ChosenItem and
                        // SelectedIndex to 1. If no name matches, neither value is set here.
                        for (int i = 0; i < listBox.NumberOfItems; i++)
                        {
                            //If this existing bucket is the current bucket...
                            if (sBucketNames[i] == sCurrentBucket)
                            {
                                //Choose and highlight the bucket name that is selected as the current bucket...
                                listBox.ChosenItem = i;
                                listBox.SelectedIndex = i;
                            }
                        }
                    }
                    //If there is only one bucket that has been defined previously...
                    else
                    {
                        //Select that one and use it as current bucket as the choice is forced upon the user...
                        listBox.SelectedIndex = 0;
                    }
                }
                //If there is no item active in the list box - draw it anyway.
                else
                    listBox.DrawListBox();
            }
        }
        #endregion

        #region Mouse events:
        /// <summary>
        /// Disables this form and passes it to the confirmation form that opens at the end of this
        /// method.
        /// </summary>
        private void UseBucketButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            //If there is more than one bucket...
            //If the selected bucket is not the current bucket...
            if (listBox.NumberOfItems > 1 && sBucketNames[listBox.SelectedIndex] != sCurrentBucket)
            {
                //Store the new bucket as the current bucket...
                mainMenuForm.ex.StoreCurrentBucket(sBucketNames[listBox.SelectedIndex]);
                // Reads the value back from storage instead of reusing the selected name, so
                // sCurrentBucket holds whatever ex actually stored.
                sCurrentBucket = mainMenuForm.ex.ReadCurrentBucket();
                // The selection is now the current bucket, so it becomes the chosen item and the
                // adjust button is shown to match.
                listBox.ChosenItem = listBox.SelectedIndex;
                adjustBucketButton.Visible = true;
            }

            //Stop both tilt and position calibration (if they were running or not)
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            // Opens the confirmation form even when nothing changed, passing it the current bucket
            // name and the choose text.
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, sCurrentBucket, mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        private void adjustBucketButton_Pressed(object sender, EventArgs e)
        {
            // Uses the plain stored name at the selected index, not the displayed text that may
            // carry the marker. This form is closed once the settings form is open.
            new EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sBucketNames[listBox.SelectedIndex]) { Visible = true }.Activate();
            this.DisposeAndClose();
        }



        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns to digging before the sensor chain is restarted and the form is released.
            mainMenuForm.StartRightDiggingFrom(false);

            mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();

            DisposeAndClose();
        }
        #endregion
    }
}
