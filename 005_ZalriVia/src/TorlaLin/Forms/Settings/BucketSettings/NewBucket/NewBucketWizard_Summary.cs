/*
 * Shows the last page of a new-bucket wizard: a two-column list of the values gathered in a
 * NewBucketWizard_TemporaryStore, with buttons to edit a row, save the bucket or open details.
 * Construction records which sensors are present, draws the mode label and fills the list with
 * rows that depend on machine mode, on whether a tilt sensor is included and on the bucket type.
 * Pressing the edit button maps the selected row to the wizard step that set it, opens that step
 * with the same store and closes this page, so the store carries values between the steps and back
 * here. Pressing save writes the bucket and its type-specific values through mainMenuForm.ex,
 * makes it current, sets sensor six to match the bucket type and returns to either the bucket
 * settings form or the digging warnings form, depending on which constructor built this page. The
 * row order written in ListBoxSettings and the case numbers in SelectButton_Pressed must stay in
 * step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor.NewSensorWizard;
using TorlaLin.Forms.Settings.BucketSettings.NewBucketDetails;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms;
using ZalriVia.Data.LocalStorage;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// Holds the state every handler shares: mainMenuForm for storage access, strings and graphic
    /// parameters; the wizard store that carries entered values between step forms; and
    /// ClassCreatedBy, which decides whether follow-up forms are built with the plain constructors
    /// or with the ones that take sDiggingWindowToEnter. Most navigation paths open the next form
    /// and then call DisposeAndClose, while the message forms and the details form are opened with
    /// this page left in place underneath.
    /// </summary>
    public class NewBucketWizard_Summary : ZalriViaForm
    {
        /// <summary>
        /// Set to true in AddControlsAndCreateObjects when the system's sensor list contains the
        /// matching sensor name, and left false otherwise. They gate every calibration row in
        /// SelectButton_Pressed: the default path needs all three to be true, the digging-warnings
        /// path only the bucket and arm flags. bArmSensorIncluded becomes true for either the arm
        /// sensor name or the arm laser sensor name.
        /// </summary>
        private bool bBucketSensorIncluded = false;
        private bool bArmSensorIncluded = false;
        private bool bBoomSensorIncluded = false;

        /// <summary>
        /// The same instance is handed to every step form this page opens, so values entered in a
        /// step come back here when that step returns to the summary. Every row shown and every
        /// value saved by NextButton_Pressed is read from it, and NextButton_Pressed also writes
        /// BucketWidth into it for a drill bucket before saving.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// NextButton is the save button and SelectButton the edit button; both are created in
        /// ButtonSettings, so they stay null until AddControlsAndCreateObjects has reached that
        /// call, which is why DisposeAndClose checks each one for null.
        /// </summary>
        PictureBoxButton SelectButton,
                         NextButton;
        /// <summary>
        /// Filled only in NextButton_Pressed with the type read back for the stored current bucket,
        /// not with the store's BucketType, so the sensor-six decision uses what storage returns
        /// after the save.
        /// </summary>
        TypeOfBucketEnum typeOfBucket;
        /// <summary>
        /// Name returned by ReadCurrentBucket after StoreCurrentBucket in NextButton_Pressed; it is
        /// used only to look up typeOfBucket.
        /// </summary>
        string sCurrentBucket;
        /// <summary>
        /// Records which constructor built the page. LabelSettings, SelectButton_Pressed,
        /// NextButton_Pressed, GoToBucketWidht and GoToLengthFront switch on it to pick constructor
        /// overloads for the next form and to choose the form to return to after saving.
        /// </summary>
        enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromDiggingWarningsForm };
        /// <summary>
        /// Stays Constructor1_Default unless the second constructor overwrites it before any other
        /// setup runs.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
        /// <summary>
        /// Assigned only by the second constructor, so it is null on the default path. It is passed
        /// on unchanged to DiggingWarningsForm and to the step forms whose overloads take it, so
        /// those forms receive the same value this page was given.
        /// </summary>
        string sDiggingWindowToEnter;
        /// <summary>
        /// Created by ListBoxSettings and null before that call. Its row order is what
        /// SelectButton_Pressed relies on when it switches on SelectedIndex, so adding or moving a
        /// row here means renumbering the matching cases there.
        /// </summary>
        TwoColumnListBox BucketDetailsListBox;
        /// <summary>
        /// Row to select once the list is built. Both constructors copy it from
        /// mainMenuForm.iSelectedIndexThatCountsBucket, which SelectButton_Pressed sets to the
        /// chosen row before leaving and NextButton_Pressed resets to 0 after a save.
        /// </summary>
        int iBucketDetailsListBoxSelectedIndex;
        /// <summary>
        /// Created hidden by ButtonSettings; its Pressed handler disables this page and opens the
        /// lengths details form.
        /// </summary>
        PictureBoxButton DetailsButton;
        /// <summary>
        /// Designer container; it stays null in this class, so the check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default path, used when the wizard runs from the bucket settings: saving opens a new
        /// BucketSettingsForm, and step forms are opened with their plain constructors.
        /// </summary>
        public NewBucketWizard_Summary(MainMenuForm mainMenuFormIncoming, 
                                       NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, 
                                       int iBucketDetailsListBoxSelectedIndexIncoming)
        {
            // InitializeComponent sets size, scaling and scrolling first; the shared window
            // settings applied in AddControlsAndCreateObjects come after it.
            InitializeComponent();
            // mainMenuForm must be assigned before the next line and before
            // AddControlsAndCreateObjects, since both dereference it; a null argument throws on
            // the next line.
            mainMenuForm = mainMenuFormIncoming;
            // Restores the row the user last chose: SelectButton_Pressed stored it before opening
            // a step form, so coming back to this page lands on the same row.
            iBucketDetailsListBoxSelectedIndex = mainMenuForm.iSelectedIndexThatCountsBucket;
            // The store must be in place before AddControlsAndCreateObjects, because
            // ListBoxSettings reads every row value from it.
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            // Builds buttons, sensor flags, label and list; see that method for the order it
            // needs.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Digging-warnings path: the same setup as the default constructor, but the page is marked
        /// so that edits and the final save lead back into DiggingWarningsForm together with
        /// sDiggingWindowToEnter.
        /// </summary>
        public NewBucketWizard_Summary(NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
                                       string sDiggingWindowToEnterIncoming, 
                                       int iBucketDetailsListBoxSelectedIndexIncoming, 
                                       MainMenuForm mainMenuFormIncoming)
        {
            // Set first so that everything later in construction, including LabelSettings, already
            // sees the digging-warnings mode.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Same restore of the last chosen row as the default constructor, taken from
            // mainMenuForm after it has been assigned.
            iBucketDetailsListBoxSelectedIndex = mainMenuForm.iSelectedIndexThatCountsBucket;

            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            // Kept for the button handlers and the GoTo helpers; construction itself does not read
            // it.
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            // Runs after both the store and the digging window are assigned, so the page is fully
            // configured before any control exists.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the page in a fixed order: window settings, the three buttons, the
        /// sensor-presence flags, the mode label, then the list and its selected row. The flags are
        /// computed here once, so SelectButton_Pressed can test them without reading the sensor
        /// list again; they only ever go from false to true within this class.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Applies the shared standard window settings to this page before any control is
                // added to it.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // Buttons are created and subscribed before the list exists, so a press can only
                // reach a handler once construction has finished on the UI thread.
                ButtonSettings();
            
                // Names of all sensors configured in the system; an empty array leaves all three
                // flags false, which later sends every calibration row to
                // BucketSensorMustBeAddedForm.
                string[] AllSensorNamesArray = mainMenuForm.ex.GetAllSensorNamesSystem();

                for (int i = 0; i < AllSensorNamesArray.Length; i++)
                {
                    // Each name is compared against each sensor string with separate ifs rather
                    // than else-ifs, so every entry is tested against all four strings, and
                    // duplicate entries just set an already true flag again.
                    if (AllSensorNamesArray[i] == mainMenuForm.ex.BucketSensorString)
                    {
                        // Needed on both paths for calibration.
                        bBucketSensorIncluded = true;
                    }
                    if (AllSensorNamesArray[i] == mainMenuForm.ex.BoomSensorString)
                    {
                        // Only the default path requires the boom flag for calibration; the
                        // digging-warnings path ignores it.
                        bBoomSensorIncluded = true;
                    }
                    // The arm flag is set by either the arm sensor or the arm laser sensor, so a
                    // machine with only the laser variant still passes the calibration checks. For
                    // example, names for bucket, boom and arm laser give all three flags true.
                    if (AllSensorNamesArray[i] == mainMenuForm.ex.ArmSensorString)
                    
                    {
                        bArmSensorIncluded = true;
                    }
                    if (AllSensorNamesArray[i] == mainMenuForm.ex.ArmLaserSensorString)

                    {
                        bArmSensorIncluded = true;
                    }
                }
                // Draws the mode text at the tracking-label position; it does not depend on the
                // list built next.
                LabelSettings();
                // ListBoxSettings creates BucketDetailsListBox, so the selection on the next line
                // must follow it or it would dereference null.
                ListBoxSettings();
                // Selects the remembered row. The value is the raw list index, so it points at the
                // same row only if the list is rebuilt with the same row set, as when the user
                // returns from editing the width of an unchanged bucket.
                BucketDetailsListBox.SelectedIndex = iBucketDetailsListBoxSelectedIndex;
            }
            catch (System.OutOfMemoryException outOfMemoryException)
            {
                // On OutOfMemoryException the user is told twice: first that a collection and
                // restart follow, then the total managed memory in bytes as reported by
                // GC.GetTotalMemory(false), which reads the figure without forcing a collection.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + (System.GC.GetTotalMemory(false)).ToString());

                // Releases the form's picture box before collecting, so its resources count toward
                // what the collection can free.
                this.PictureBox_ZalriViaForm.Dispose();

                // Forces a full collection and then waits for pending finalizers, so objects that
                // release memory in finalizers have done so before the retry.
                System.GC.Collect();

                System.GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                // Restarts the whole setup from the beginning, so ButtonSettings runs again,
                // creates new buttons and subscribes their handlers, and the sensor flags are
                // recomputed. Another OutOfMemoryException in the retry enters this same handler.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Tears down the controls this page created, then closes the page through
        /// UseFulDisposeMethods.CloseAndDispose. Every step checks for null first, so it can be
        /// called even when AddControlsAndCreateObjects stopped before creating the buttons or the
        /// list. Handlers call it after opening the next form, so code placed after such a call in
        /// a handler would be working with disposed controls.
        /// </summary>
        public override void DisposeAndClose() // overrides TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ZalriViaForm method.
        {
            // First pass disposes the details button, the picture box, both wizard buttons and the
            // list, in that order.
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (BucketDetailsListBox != null)
            {
                BucketDetailsListBox.Dispose();
            }

            // Pressed handlers are detached after the buttons have been disposed; removing with a
            // new delegate instance still finds the subscription, because delegate equality
            // compares target and method, not instance identity.
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            // Reset the form object
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (BucketDetailsListBox != null)
            {
                BucketDetailsListBox.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            
            // CloseAndDispose receives the page itself last, after its child controls have been
            // released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        
        /// <summary>
        /// Draws the current machine mode text from GetModeCurrentMachine at the tracking-label
        /// position, offset from the form's Location by FormTrackingLabelDistanceFromSide and
        /// FormTrackingLabelDistanceFromTop. Both creation paths draw the same text with the same
        /// font and colour. For example, a Location of (0, 0) with offsets 12 and 8 draws the text
        /// at (12, 8).
        /// </summary>
        void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:

                    // The 10-point regular font is passed through AdjustToScreenSize before
                    // drawing, and a new SolidBrush in the tracking-label colour is created for
                    // each call.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                               Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                               Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                               );
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                               new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                               Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                               Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                               );
                    break;
            }
        }

        /// <summary>
        /// Fills the two-column list from the wizard store. Each AddItem puts a label in the first
        /// column and the following AddItemSecondColum puts its value in the second; for the three
        /// known bucket types every label call is followed by one value call. The number and order
        /// of rows depend on mode, on ReadTiltSensorIncluded and on BucketType, and
        /// SelectButton_Pressed hard-codes the same orders as case numbers.
        /// </summary>
        void ListBoxSettings()
        {
            // The list title: dredger mode joins the new and cutter-head texts with a space, every
            // other mode uses the new-bucket text; the second title column is left empty.
            if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
            {
                BucketDetailsListBox = new TwoColumnListBox(this,
                                                            mainMenuForm.allTextStrings.Navigation_New + " " + mainMenuForm.allTextStrings.Bucket_CutterHead,
                                                            "", 
                                                            mainMenuForm);
            }
            else 
            {
                BucketDetailsListBox = new TwoColumnListBox(this,
                                                            mainMenuForm.allTextStrings.Bucket_NewBucket,
                                                            "",
                                                            mainMenuForm);
            }

            // Modes accepted by IsWheeloaderOrDoserOrDredgerOrDrainPlow share one layout without a
            // web length. With a tilt sensor and a tilt bucket the rows are 0 name, 1 type, 2
            // front length, 3 width, 4 calibrated, 5 tilt-to-bolt, 6 tilt-to-tip, 7 tilt axis
            // calibrated; a drill bucket drops width, giving 0 name, 1 type, 2 length, 3
            // calibrated, 4 drill straight-down calibrated.
            if (ZalriVia.UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
            {
                // Row 0 in every layout: the label text and the bucket name from the store.
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                BucketDetailsListBox.AddItemSecondColum(newBucketWizard_TemporaryStore.BucketName);
                // The type row appears only when storage reports a tilt sensor as included;
                // without it every later row moves up one, which is why SelectButton_Pressed has
                // separate switches for that case.
                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TypeOfBucket);
                    // The type value shows the text for Regular, tilt or drill; each check
                    // compares the store's BucketType directly.
                    if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.Regular)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeRegular);
                    }
                    else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeTilt);
                    }
                    else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeDrill);
                    }
                }
                
                // Dredger mode labels the front length and width rows with the digging length and
                // width texts; the values come from the same store fields as in the other modes.
                if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Length);
                }
                else
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                }

                // The front length is passed through ReturnStringWithThreeDecimals and the length
                // unit text is appended after it.
                BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthFront)
                    + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                // Drill buckets get no width row here; NextButton_Pressed saves a fixed width
                // string for them instead of a user-entered one.
                if (newBucketWizard_TemporaryStore.BucketType != TypeOfBucketEnum.drill)
                {
                    if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Digging_Width);
                    }
                    else
                    {
                        BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth);
                    }
                    BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.BucketWidth)
                        + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }

                // Calibrated shows the Yes or No text from BucketCalibration_Successful.
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Sensor_Calibrated);
                if (newBucketWizard_TemporaryStore.BucketCalibration_Successful)
                {
                    BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                }
                else
                {
                    BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                }

                // Tilt buckets add three rows after calibration: the two tilt lengths, formatted
                // like the other lengths, and whether the tilt rotation axis direction was
                // calibrated.
                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength);
                    BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt)
                        + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
                    BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip)
                        + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TiltRotationAxisDirectionCalibrated);

                    // Yes or No from TiltAxisCalibration_Successful, the flag NextButton_Pressed
                    // later writes with WriteTiltAxisCalibrated.
                    if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                    }
                    else
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                    }
                }
                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                {
                    // Drill buckets add one row after calibration, whose Yes or No also comes from
                    // TiltAxisCalibration_Successful.
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_DrillStraightDownCalibrated);

                    if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                    }
                    else
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                    }
                }
            }
            else if (ZalriVia.UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                // Harvester mode shows only name and front length, rows 0 and 1, and
                // SelectButton_Pressed handles only those two indices for it.
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                BucketDetailsListBox.AddItemSecondColum(newBucketWizard_TemporaryStore.BucketName);

                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthFront)
                    + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
            }
            else //EXCAVATOR
            {
                // Excavator layout adds a web length row before the front length. With a tilt
                // sensor and tilt bucket: 0 name, 1 type, 2 web, 3 front, 4 width, 5 calibrated, 6
                // tilt-to-bolt, 7 tilt-to-tip, 8 tilt axis calibrated; a drill bucket has 0 name,
                // 1 type, 2 web, 3 front, 4 calibrated, 5 drill straight-down calibrated; without
                // a tilt sensor a regular bucket has 0 name, 1 web, 2 front, 3 width, 4
                // calibrated.
                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.String_Name);
                BucketDetailsListBox.AddItemSecondColum(newBucketWizard_TemporaryStore.BucketName);
                // Same tilt-sensor condition as the first layout; without it the type row is
                // absent and the web row becomes row 1.
                if (mainMenuForm.ex.ReadTiltSensorIncluded())
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TypeOfBucket);
                    if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.Regular)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeRegular);
                    }
                    else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeTilt);
                    }
                    else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Bucket_BucketTypeDrill);
                    }
                }

                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWeb);
                // The web length passes the unit text as a second argument to
                // ReturnStringWithThreeDecimals, whereas the other length rows append the unit
                // after the call.
                BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthWeb, mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit));

                BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthFront);
                BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthFront)
                    + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                // Same width rule as the first layout: drill buckets skip it, which moves
                // calibration from row 5 to row 4.
                if (newBucketWizard_TemporaryStore.BucketType != TypeOfBucketEnum.drill)
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthWidth);
                    BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.BucketWidth)
                        + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
                }

                // Calibrated row; this is the index SelectButton_Pressed gates on the sensor
                // flags.
                BucketDetailsListBox.AddItem((mainMenuForm.allTextStrings.Sensor_Calibrated)); 
                if (newBucketWizard_TemporaryStore.BucketCalibration_Successful)
                {
                    BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                }
                else
                {
                    BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                }

                // Tilt rows follow calibration exactly as in the first layout, three rows from row
                // 6 on.
                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                {
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketBoltWLength);
                    BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt)
                        + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_LengthBucketTiltToBucketTipWLength);
                    BucketDetailsListBox.AddItemSecondColum(ZalriVia.UsefulStringMethods.ReturnStringWithThreeDecimals(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip)
                        + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_TiltRotationAxisDirectionCalibrated);

                    if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                    }
                    else
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                    }
                }
                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                {
                    // Drill buckets end with the straight-down calibration row at index 5.
                    BucketDetailsListBox.AddItem(mainMenuForm.allTextStrings.Bucket_DrillStraightDownCalibrated);

                    if (newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful)
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                    }
                    else
                    {
                        BucketDetailsListBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                    }
                }
            }

        }

        /// <summary>
        /// Creates the three buttons through buttonMet and hooks their Pressed events; the
        /// subscriptions made here are the ones DisposeAndClose removes.
        /// </summary>
        void ButtonSettings()
        {
            // The save-type button is this page's finish action: its handler commits the bucket in
            // NextButton_Pressed.
            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            NextButton.Pressed += NextButton_Pressed;
                        
            SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            // Edit button visibility follows the SelectButtonVisible graphic parameter; the
            // handler is subscribed either way.
            SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
            SelectButton.Pressed += SelectButton_Pressed;

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
            // The details button is created and subscribed but starts hidden.
            DetailsButton.Visible = false;
        }

        /// <summary>
        /// Commits the wizard: requests a backup, creates the bucket from the store, writes its
        /// type and type-specific values, makes it the current bucket, sets sensor six to match,
        /// stops sensor calibration, opens the form to return to and closes this page. The order
        /// matters: the reset inside the type branches has to run before the tilt lengths are
        /// written, and StoreCurrentBucket has to run before the current bucket is read back.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // The backup labelled Auto is requested before any bucket data is written in this
            // handler.
            BackupManager.CreateBackup("Auto");
            // Marks the system as having changes that should be backed up.
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            mainMenuForm.iSelectedIndexThatCountsBucket = 0; // return to 0 here since it will restart at 0 since a new bucket will be used.
            // Drill buckets have no width row, so the width string "2" is written into the shared
            // store before CreateNewBucket reads it.
            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
            {
                newBucketWizard_TemporaryStore.BucketWidth = "2";
            }

            // CreateNewBucket receives name, web length, front length, width, the calibration flag
            // and the two calibration angles in that order; every mode passes LengthWeb, including
            // the layouts that never show a web row.
            mainMenuForm.ex.CreateNewBucket(newBucketWizard_TemporaryStore.BucketName,
                                            newBucketWizard_TemporaryStore.LengthWeb, 
                                            newBucketWizard_TemporaryStore.LengthFront,
                                            newBucketWizard_TemporaryStore.BucketWidth,
                                            newBucketWizard_TemporaryStore.BucketCalibration_Successful,
                                            newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle,
                                            newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle);

            // The tilt sensor direction is written as not set for the new bucket whatever its
            // type.
            mainMenuForm.ex.WriteTiltSensorDirectionSet(newBucketWizard_TemporaryStore.BucketName, false);

            // The bucket type is written before the type branches and before ReadTypeOfBucket
            // below reads it back.
            mainMenuForm.ex.WriteTypeOfBucket(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.BucketType);

            // Tilt bucket: ResetAllBucketValuesWhenAddingNew first writes -10000 lengths and false
            // flags, then the store's tilt-to-bolt and tilt-to-tip lengths, the two sensor angles
            // and the tilt axis calibration result overwrite them. Swapping the order would leave
            // the -10000 lengths and false axis flag stored.
            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
            {
                ResetAllBucketValuesWhenAddingNew();
                // The tilt lengths are held as strings in the store and converted with
                // ZalriVia_ConvertClass.ToSingle before being written.
                mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(newBucketWizard_TemporaryStore.BucketName, ZalriVia.ZalriVia_ConvertClass.ToSingle(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketBolt));
                mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(newBucketWizard_TemporaryStore.BucketName, ZalriVia.ZalriVia_ConvertClass.ToSingle(newBucketWizard_TemporaryStore.LengthBucketTiltToBucketTip));
                mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt);
                mainMenuForm.ex.WriteArmSensorAngleBucketTilt(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt);
                mainMenuForm.ex.WriteTiltAxisCalibrated(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful);
                // Writes false for sensor 6; the same value is written again below once the saved
                // type has been read back.
                mainMenuForm.ex.WriteSensorDisabledOrEnabled(6, false);
            }
            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
            {
                // Drill bucket: the same sequence as the tilt branch, but both tilt lengths are
                // written as the fixed value 2 converted with ToSingle instead of values from the
                // store.
                ResetAllBucketValuesWhenAddingNew();
                mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(newBucketWizard_TemporaryStore.BucketName, ZalriVia.ZalriVia_ConvertClass.ToSingle("2")); //same length as interlink, so no rotation occurs during tilt calibration
                mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(newBucketWizard_TemporaryStore.BucketName, ZalriVia.ZalriVia_ConvertClass.ToSingle("2")); //same length as interlink, so no rotation occurs during tilt calibration
                // Sensor angles and the axis calibration flag still come from the store, as for a
                // tilt bucket.
                mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt);
                mainMenuForm.ex.WriteArmSensorAngleBucketTilt(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt);
                mainMenuForm.ex.WriteTiltAxisCalibrated(newBucketWizard_TemporaryStore.BucketName, newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful);
                mainMenuForm.ex.WriteSensorDisabledOrEnabled(6, false);
            }
            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.Regular)
            {
                // Regular buckets only get the reset, so their tilt lengths remain -10000 and the
                // tilt flags false. A type outside the three listed skips the reset entirely.
                ResetAllBucketValuesWhenAddingNew();
            }
            
            // Makes the new bucket current; the read-back below depends on this having been stored
            // first.
            mainMenuForm.ex.StoreCurrentBucket(newBucketWizard_TemporaryStore.BucketName);

            //MAKE SURE THAT SENSOR 6 IS STOPPED OR STARTED
            sCurrentBucket = mainMenuForm.ex.ReadCurrentBucket();
            // The type is read back from storage for the current bucket rather than taken from the
            // store, so sensor six follows what was actually saved.
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sCurrentBucket);
            // Tilt and drill write false for sensor 6 and set SensorSixIs to TiltBucketSensor; any
            // other type writes true and sets NOT_INSTALLED_SO_EXIT, so the serial port
            // supervisor's view of sensor six follows the saved type.
            if (typeOfBucket == TypeOfBucketEnum.tilt ||
                typeOfBucket == TypeOfBucketEnum.drill)
            {
                mainMenuForm.ex.WriteSensorDisabledOrEnabled(6, false);
                mainMenuForm.serialPortSupervisor.SensorSixIs = TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor;
            }
            else
            {
                mainMenuForm.ex.WriteSensorDisabledOrEnabled(6, true);
                mainMenuForm.serialPortSupervisor.SensorSixIs = TorlaLin.Sensor.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
            }

           
            // set calibrated to true for sensors with antennas
            if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode))
            {
                // For a doser with the antenna on the roof the bucket is marked calibrated
                // regardless of BucketCalibration_Successful, after CreateNewBucket has stored
                // that flag.
                mainMenuForm.ex.WriteBoolBucketCalibrated(newBucketWizard_TemporaryStore.BucketName, true);
            }

            // Called on both return paths, after all bucket data has been written and before the
            // next form is created.
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            
            // Where the wizard ends depends on the constructor: the default path opens a new
            // BucketSettingsForm; the digging-warnings path opens DiggingWarningsForm with
            // sDiggingWindowToEnter and the result of CheckExcavatorSettingsOKBeforeDigging,
            // computed now that the new bucket is stored.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    BucketSettingsForm bForm = new BucketSettingsForm(mainMenuForm);
                    bForm.Visible = true;
                    bForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                    DiggingWarningsForm digWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    // Any exception from showing or activating the warnings form is caught and
                    // ignored, so DisposeAndClose below still runs. Exceptions from the
                    // DiggingWarningsForm constructor itself are outside this try.
                    try
                    {
                        digWarningsForm.Visible = true;
                        digWarningsForm.Activate();
                    }
                    catch (Exception)
                    {
                    }
                    break;
            }
            // Closes this page last, after the next form has been made visible.
            DisposeAndClose();
        }
        /// <summary>
        /// Writes starting tilt values for the new bucket: placement NotSet, tilt sensor and tilt
        /// axis not calibrated, and -10000 for both tilt lengths. NextButton_Pressed calls it for
        /// each of the three known bucket types before any type-specific writes, so tilt and drill
        /// buckets end with their own values and regular buckets keep these.
        /// </summary>
        void ResetAllBucketValuesWhenAddingNew()
        {
            mainMenuForm.ex.WritePlacementTiltSensor(newBucketWizard_TemporaryStore.BucketName, PlacementTiltSensor.NotSet);
            mainMenuForm.ex.WriteTiltSensorCalibrated(newBucketWizard_TemporaryStore.BucketName, false);
            mainMenuForm.ex.WriteLengthBucketTiltToBucketBolt(newBucketWizard_TemporaryStore.BucketName, -10000);
            mainMenuForm.ex.WriteLengthBucketTiltToBucketTip(newBucketWizard_TemporaryStore.BucketName, -10000);
            mainMenuForm.ex.WriteTiltAxisCalibrated(newBucketWizard_TemporaryStore.BucketName, false);

        }

        /// <summary>
        /// The selected row as the regular-bucket row map numbers it. A drill bucket has no width
        /// row, so its rows from 3 on are shifted by one: 4 calibration, 5 drill straight-down
        /// calibration.
        /// </summary>
        private int SelectedRowOfRegularBucket => newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill && BucketDetailsListBox.SelectedIndex >= 3 ? BucketDetailsListBox.SelectedIndex + 1 : BucketDetailsListBox.SelectedIndex;

        /// <summary>
        /// Opens the wizard step that owns the selected row and closes this page, or shows a
        /// message form and stays open. The index is interpreted by mode, then by constructor, then
        /// by ReadTiltSensorIncluded and BucketType, and each branch's case numbers match the row
        /// order ListBoxSettings builds for that combination. An index with no matching case does
        /// nothing and leaves the page open, though the index has already been stored on
        /// mainMenuForm.
        /// </summary>
        void SelectButton_Pressed(object sender, EventArgs e)
        {
            // so that when user returns to this form it starts where the user left off
            mainMenuForm.iSelectedIndexThatCountsBucket = BucketDetailsListBox.SelectedIndex;

            // Modes accepted by IsWheeloaderOrDoserOrDredgerOrDrainPlow have no web row, so from
            // the front length on their indices run one lower than the excavator ones.
            if (ZalriVia.UsefulBoolMethods.IsWheeloaderOrDoserOrDredgerOrDrainPlow(mainMenuForm.SelectedMode))
            {
                // The default path opens each step with its plain constructor and requires all
                // three sensors for calibration.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        if (mainMenuForm.ex.ReadTiltSensorIncluded())
                        {
                            // Tilt buckets use the raw index with rows 0 to 7; other types go
                            // through SelectedRowOfRegularBucket so a drill bucket's missing width
                            // row lines up with the regular numbering.
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    // Each editable row opens its step with the shared store and
                                    // then closes this page; the step form is shown before the
                                    // close.
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    // Front length and width go through the GoTo helpers, which
                                    // pick the overload from ClassCreatedBy.
                                    case 2: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 3: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 4: //calibration
                                        // On this path calibration needs the bucket, arm and boom
                                        // sensors. If
                                        // bGiveOppurtunityForBucketSensorDirectlyOnBucket is set
                                        // and the stored placement equals the directly-on-bucket
                                        // value, the WhenDirectlyOnBucket calibration opens;
                                        // otherwise the regular bucket calibration.
                                        if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                        {
                                            // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                            // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                            {
                                                // The calibration form receives the store and the
                                                // current raw list index, so it is given the row
                                                // that was chosen.
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }
                                            else
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }

                                            // Closed only after one of the two calibration forms
                                            // has been shown.
                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            // With a required sensor missing,
                                            // BucketSensorMustBeAddedForm gets this page as its
                                            // first argument and DisposeAndClose is not called, so
                                            // the summary remains underneath.
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 5: //Length tilt bolt [TILT BUCKET]
                                        // Rows 5 and 6 open the tilt length steps with their plain
                                        // overloads and a false flag.
                                        TiltForms.LengthBucketTiltToBucketBoltForm LBTTBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LBTTBoltForm.Visible = true;
                                        LBTTBoltForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 6: //Length tilt tip [TILT BUCKET]
                                        TiltForms.LengthBucketTiltToBucketTipForm LBTTTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LBTTTipForm.Visible = true;
                                        LBTTTipForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 7: //Calibration of tilt rotation axis [TILT BUCKET]
                                        // Row 7 opens the same calibration form in
                                        // tilt-rotation-axis mode.
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                            else //BUCKET TYPE NOT TILT
                            {
                                // For a drill bucket, list rows 3 and 4 become 4 and 5 here, so
                                // list row 3 opens calibration and list row 4 the straight-down
                                // calibration, and the width case is not reached for a drill.
                                // Regular rows 0 to 4 pass through unchanged.
                                switch (SelectedRowOfRegularBucket)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    // In this layout row 1 opens TypeOfBucketForm for regular and
                                    // drill buckets alike, while the excavator drill branch shows
                                    // a cannot-be-changed message instead.
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 2: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 3: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 4: //calibration
                                        if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                        {
                                            // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                            // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }
                                            else
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    // Row 5 is only reached through the drill mapping and opens
                                    // the calibration form in the tilt-rotation-axis mode that
                                    // tilt buckets use too.
                                    case 5: //Calibration of drill straight down [DRILL BUCKET]
                                        // The raw list index is passed here, not the mapped row
                                        // number used by the switch.
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                        }
                        else//no TiltSensorIncluded
                        {
                            // Without a tilt sensor there is no type row, so the indices are 0
                            // name, 1 length, 2 width, 3 calibration, and rows beyond 3 have no
                            // case.
                            switch (BucketDetailsListBox.SelectedIndex)
                            {
                                case 0: //name
                                    NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                    bucketNameForm.Visible = true;
                                    bucketNameForm.Activate();

                                    DisposeAndClose();
                                    break;
                                case 1: //lengthfront
                                    GoToLengthFront();
                                    DisposeAndClose();
                                    break;
                                case 2: //bucketwidth
                                    GoToBucketWidht();
                                    DisposeAndClose();
                                    break;
                                case 3: //calibration
                                    // Same three-sensor gate and placement choice as in the
                                    // tilt-sensor branches above.
                                    if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                    {
                                        // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                        // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_CalibrateForm.Visible = true;
                                            newSensorWizard_CalibrateForm.Activate();
                                        }
                                        else
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_CalibrateForm.Visible = true;
                                            newSensorWizard_CalibrateForm.Activate();
                                        }

                                        DisposeAndClose();
                                    }
                                    else
                                    {
                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                        bucketSensorMustBeAddedForm.Visible = true;
                                        bucketSensorMustBeAddedForm.Activate();
                                    }
                                    break;
                            }//switch (BucketDetailsListBox.SelectedIndex)
                        }
                        break;
                    // Digging-warnings path: the same row numbers, but step forms are built with
                    // the overloads that take sDiggingWindowToEnter, and calibration requires only
                    // the bucket and arm sensors, with no directly-on-bucket placement check.
                    case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                        if (mainMenuForm.ex.ReadTiltSensorIncluded())
                        {
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        // The name step takes sDiggingWindowToEnter as its third
                                        // argument on this path.
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore,
                                                                                        "",
                                                                                        mainMenuForm);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 2: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 3: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 4: //calibration
                                        // Only bucket and arm presence are checked on this path;
                                        // the calibration form gets sDiggingWindowToEnter in place
                                        // of the first false flag used on the default path.
                                        if (bBucketSensorIncluded & bArmSensorIncluded)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_BucketCalibrateForm.Visible = true;
                                            newSensorWizard_BucketCalibrateForm.Activate();

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 5: //Length tilt bolt [TILT BUCKET]
                                        // The tilt length forms use the store-first overload with
                                        // sDiggingWindowToEnter and mainMenuForm last.
                                        TiltForms.LengthBucketTiltToBucketBoltForm LBTTBoltForm = new LengthBucketTiltToBucketBoltForm(newBucketWizard_TemporaryStore,
                                                                                                                                       sDiggingWindowToEnter,
                                                                                                                                       mainMenuForm);
                                        LBTTBoltForm.Visible = true;
                                        LBTTBoltForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 6: //Length tilt tip [TILT BUCKET]
                                        TiltForms.LengthBucketTiltToBucketTipForm LBTTTipForm = new LengthBucketTiltToBucketTipForm(newBucketWizard_TemporaryStore,
                                                                                                                                       sDiggingWindowToEnter,
                                                                                                                                       mainMenuForm);
                                        LBTTTipForm.Visible = true;
                                        LBTTTipForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 7: //Calibration of tilt rotation axis [TILT BUCKET]
                                        // Tilt-rotation-axis calibration, again with
                                        // sDiggingWindowToEnter in place of the first flag.
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                            else //BUCKET TYPE NOT TILT
                            {
                                // Same SelectedRowOfRegularBucket mapping as the default branch,
                                // so a drill's list rows 3 and 4 reach cases 4 and 5.
                                switch (SelectedRowOfRegularBucket)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore,
                                                                                        "",
                                                                                        mainMenuForm);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 2: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 3: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 4: //calibration
                                        if (bBucketSensorIncluded & bArmSensorIncluded)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_BucketCalibrateForm.Visible = true;
                                            newSensorWizard_BucketCalibrateForm.Activate();

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 5: //Calibration of drill straight down [DRILL BUCKET]
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                        }
                        else //NO TILT SENSOR INCLUDDED
                        {
                            // No tilt sensor: rows 0 to 3 as in the default branch, with the
                            // digging-window overloads and the two-sensor gate.
                            switch (BucketDetailsListBox.SelectedIndex)
                            {
                                case 0: //name
                                    NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                    bucketNameForm.Visible = true;
                                    bucketNameForm.Activate();

                                    DisposeAndClose();
                                    break;
                                case 1: //lengthfront
                                    GoToLengthFront();
                                    DisposeAndClose();
                                    break;
                                case 2: //bucketwidth
                                    GoToBucketWidht();
                                    DisposeAndClose();
                                    break;
                                case 3: //calibration
                                    if (bBucketSensorIncluded & bArmSensorIncluded)
                                    {
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_BucketCalibrateForm.Visible = true;
                                        newSensorWizard_BucketCalibrateForm.Activate();

                                        DisposeAndClose();
                                    }
                                    else
                                    {
                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                        bucketSensorMustBeAddedForm.Visible = true;
                                        bucketSensorMustBeAddedForm.Activate();
                                    }
                                    break;
                            }//switch (BucketDetailsListBox.SelectedIndex)
                        }
                        break;
                }//switch (ClassCreatedBy)
            }//if DOSER OR WHEELOADER
            else if (ZalriVia.UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode))
            {
                // Harvester mode has only rows 0 and 1, name and front length, so width and
                // calibration cannot be reached from this page.
                if (ClassCreatedBy == enumClassCreatedBy.Constructor1_Default)
                {
                    switch (BucketDetailsListBox.SelectedIndex)
                    {
                        case 0: //name
                            NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                            bucketNameForm.Visible = true;
                            bucketNameForm.Activate();

                            DisposeAndClose();
                            break;
                        case 1: //lengthfront
                            GoToLengthFront();
                            DisposeAndClose();
                            break;
                    }//switch (BucketDetailsListBox.SelectedIndex)
                }
                else //enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm
                {
                    // Same two rows on the digging-warnings path, with the name step given
                    // sDiggingWindowToEnter.
                    switch (BucketDetailsListBox.SelectedIndex)
                    {
                        case 0: //name
                            NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                            bucketNameForm.Visible = true;
                            bucketNameForm.Activate();

                            DisposeAndClose();
                            break;
                        case 1: //lengthfront
                            GoToLengthFront();
                            DisposeAndClose();
                            break;
                    }//switch (BucketDetailsListBox.SelectedIndex)
                }
            }
            else //EXCAVATOR
            {
                // Excavator layout: from the web row on every index is one higher than in the
                // other layout, e.g. calibration is row 5 for tilt and regular buckets and row 4
                // for a drill bucket, which has no width row. This branch uses a separate switch
                // per type on the raw index instead of SelectedRowOfRegularBucket.
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        if (mainMenuForm.ex.ReadTiltSensorIncluded())
                        {
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 2: //length web
                                        // Row 2 is the web length, the step that exists only in
                                        // the excavator layout.
                                        NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LWStep2Form.Visible = true;
                                        LWStep2Form.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 3: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 4: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 5: //calibration
                                        // Calibration uses the same three-sensor gate and
                                        // placement choice as the other default-path branches.
                                        if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                        {
                                            // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                            // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }
                                            else
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 6: //Length tilt bolt [TILT BUCKET]
                                        // Rows 6 and 7 open the tilt length steps, row 8 the
                                        // tilt-rotation-axis calibration.
                                        TiltForms.LengthBucketTiltToBucketBoltForm LBTTBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LBTTBoltForm.Visible = true;
                                        LBTTBoltForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 7: //Length tilt tip [TILT BUCKET]
                                        TiltForms.LengthBucketTiltToBucketTipForm LBTTTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LBTTTipForm.Visible = true;
                                        LBTTTipForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 8: //Calibration of tilt rotation axis [TILT BUCKET]
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                            {
                                // Drill rows: 0 name, 1 type, 2 web, 3 front, 4 calibration, 5
                                // straight-down calibration.
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        // The type of a drill bucket cannot be changed from here:
                                        // a TellThingsHaveBeenChosenForm shows the two
                                        // cannot-be-changed texts and this page is not closed.
                                        TellThingsHaveBeenChosenForm thingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_CannotBeChangedFirstPart, mainMenuForm.allTextStrings.Navigation_CannotBeChangedSecondPart);
                                        thingsHaveBeenChosenForm.Visible = true;
                                        thingsHaveBeenChosenForm.Activate();
                                        break;
                                    case 2: //length web
                                        NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LWStep2Form.Visible = true;
                                        LWStep2Form.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 3: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 4: //calibration
                                        if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                        {
                                            // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                            // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }
                                            else
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 5: //Calibration of tilt rotation axis [TILT BUCKET]
                                        // Row 5 opens the calibration form in tilt-rotation-axis
                                        // mode for the drill bucket.
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                            else //TYPE OF BUCKET NOT TILT OR DRILL
                            {
                                // Regular bucket rows 0 to 5; higher indices have no case.
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 2: //length web
                                        NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                        LWStep2Form.Visible = true;
                                        LWStep2Form.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 3: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 4: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 5: //calibration
                                        if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                        {
                                            // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                            // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                            if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }
                                            else
                                            {
                                                NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                                newSensorWizard_CalibrateForm.Visible = true;
                                                newSensorWizard_CalibrateForm.Activate();
                                            }

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                        }
                        else//no TiltSensorIncluded
                        {
                            // Without a tilt sensor the type row is gone: 0 name, 1 web, 2 front,
                            // 3 width, 4 calibration.
                            switch (BucketDetailsListBox.SelectedIndex)
                            {
                                case 0: //name
                                    NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                    bucketNameForm.Visible = true;
                                    bucketNameForm.Activate();

                                    DisposeAndClose();
                                    break;
                                case 1: //length web
                                    NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                                    LWStep2Form.Visible = true;
                                    LWStep2Form.Activate();

                                    DisposeAndClose();
                                    break;
                                case 2: //lengthfront
                                    GoToLengthFront();
                                    DisposeAndClose();
                                    break;
                                case 3: //bucketwidth
                                    GoToBucketWidht();
                                    DisposeAndClose();
                                    break;
                                case 4: //calibration
                                    if (bBucketSensorIncluded & bArmSensorIncluded & bBoomSensorIncluded)
                                    {
                                        // NOTE: For some customers, this test is buggy. They say the reading seems to be random (changes between two values). The only place that
                                        // this reading is used, is in the calibration so it may be the cause of the problem. Reading has never been tested.
                                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_CalibrateForm.Visible = true;
                                            newSensorWizard_CalibrateForm.Activate();
                                        }
                                        else
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_CalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, this.newBucketWizard_TemporaryStore, false, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_CalibrateForm.Visible = true;
                                            newSensorWizard_CalibrateForm.Activate();
                                        }

                                        DisposeAndClose();
                                    }
                                    else
                                    {
                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                        bucketSensorMustBeAddedForm.Visible = true;
                                        bucketSensorMustBeAddedForm.Activate();
                                    }
                                    break;
                            }//switch (BucketDetailsListBox.SelectedIndex)
                        }
                        break;
                    case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                        // Digging-warnings excavator path: the same row numbers as the default
                        // excavator branch, with calibration gated on the bucket and arm sensors
                        // only.
                        if (mainMenuForm.ex.ReadTiltSensorIncluded())
                        {
                            if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore,
                                                                                        "",
                                                                                        mainMenuForm);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 2: //length web
                                        // In the tilt and drill branches the web length form is
                                        // built with the store-first overload taking
                                        // sDiggingWindowToEnter, while the regular and no-tilt
                                        // branches use the overload that starts with mainMenuForm
                                        // and a false flag.
                                        NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                        LWStep2Form.Visible = true;
                                        LWStep2Form.Activate();


                                        DisposeAndClose();
                                        break;
                                    case 3: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 4: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    case 5: //calibration
                                        // Calibration row 5 for a tilt bucket checks only bucket
                                        // and arm presence.
                                        if (bBucketSensorIncluded & bArmSensorIncluded)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_BucketCalibrateForm.Visible = true;
                                            newSensorWizard_BucketCalibrateForm.Activate();

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 6: //Length tilt bolt [TILT BUCKET]
                                        TiltForms.LengthBucketTiltToBucketBoltForm LBTTBoltForm = new LengthBucketTiltToBucketBoltForm(newBucketWizard_TemporaryStore,
                                                                                                                                       sDiggingWindowToEnter,
                                                                                                                                       mainMenuForm);
                                        LBTTBoltForm.Visible = true;
                                        LBTTBoltForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 7: //Length tilt tip [TILT BUCKET]
                                        TiltForms.LengthBucketTiltToBucketTipForm LBTTTipForm = new LengthBucketTiltToBucketTipForm(newBucketWizard_TemporaryStore,
                                                                                                                                       sDiggingWindowToEnter,
                                                                                                                                       mainMenuForm);
                                        LBTTTipForm.Visible = true;
                                        LBTTTipForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 8: //Calibration of tilt rotation axis [TILT BUCKET]
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                            {
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        // As on the default path, the drill type is not editable
                                        // and this page stays open behind the message.
                                        TellThingsHaveBeenChosenForm thingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Navigation_CannotBeChangedFirstPart, mainMenuForm.allTextStrings.Navigation_CannotBeChangedSecondPart);
                                        thingsHaveBeenChosenForm.Visible = true;
                                        thingsHaveBeenChosenForm.Activate();
                                        break;
                                    case 2: //length web
                                        NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, mainMenuForm);
                                        LWStep2Form.Visible = true;
                                        LWStep2Form.Activate();

                                        DisposeAndClose();
                                        break;
                                    case 3: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 4: //calibration
                                        // Drill calibration sits at row 4 because the width row is
                                        // missing.
                                        if (bBucketSensorIncluded & bArmSensorIncluded)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_BucketCalibrateForm.Visible = true;
                                            newSensorWizard_BucketCalibrateForm.Activate();

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                    case 5: //Calibration of tilt rotation axis [TILT BUCKET]
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_TiltCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_TiltCalibrateForm.Visible = true;
                                        newSensorWizard_TiltCalibrateForm.Activate();

                                        DisposeAndClose();
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                            else //TYPE OF BUCKET NOT TILT OR DRILL
                            {
                                switch (BucketDetailsListBox.SelectedIndex)
                                {
                                    case 0: //name
                                        NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                        bucketNameForm.Visible = true;
                                        bucketNameForm.Activate();

                                        
                                        DisposeAndClose();
                                        break;
                                    case 1: //type of bucket
                                        TypeOfBucketForm TOBForm = new TypeOfBucketForm(newBucketWizard_TemporaryStore,
                                                                                        "",
                                                                                        mainMenuForm);
                                        TOBForm.Visible = true;
                                        TOBForm.Activate();

                                        
                                        DisposeAndClose();
                                        break;
                                    case 2: //length web
                                        // Regular bucket web length uses the mainMenuForm-first
                                        // overload with sDiggingWindowToEnter appended.
                                        NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                        LWStep2Form.Visible = true;
                                        LWStep2Form.Activate();


                                        DisposeAndClose();
                                        break;
                                    case 3: //lengthfront
                                        GoToLengthFront();
                                        DisposeAndClose();
                                        break;
                                    case 4: //bucketwidth
                                        GoToBucketWidht();
                                        DisposeAndClose();
                                        break;
                                    // Calibration row 5 for a regular bucket, gated on bucket and
                                    // arm sensors.
                                    case 5: //calibration
                                        if (bBucketSensorIncluded & bArmSensorIncluded)
                                        {
                                            NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                            newSensorWizard_BucketCalibrateForm.Visible = true;
                                            newSensorWizard_BucketCalibrateForm.Activate();

                                            DisposeAndClose();
                                        }
                                        else
                                        {
                                            BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                            bucketSensorMustBeAddedForm.Visible = true;
                                            bucketSensorMustBeAddedForm.Activate();
                                        }
                                        break;
                                }//switch (BucketDetailsListBox.SelectedIndex)
                            }
                        }
                        else //NO TILT SENSOR INCLUDDED
                        {
                            // No tilt sensor: 0 name, 1 web, 2 front, 3 width, 4 calibration.
                            switch (BucketDetailsListBox.SelectedIndex)
                            {
                                case 0: //name
                                    NewBucketWizard_Step1_BucketNameForm bucketNameForm = new NewBucketWizard_Step1_BucketNameForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                    bucketNameForm.Visible = true;
                                    bucketNameForm.Activate();

                                    
                                    DisposeAndClose();
                                    break;
                                case 1: //length web
                                    NewBucketWizard_Step2_LengthWebForm LWStep2Form = new NewBucketWizard_Step2_LengthWebForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    LWStep2Form.Visible = true;
                                    LWStep2Form.Activate();


                                    DisposeAndClose();
                                    break;
                                case 2: //lengthfront
                                    GoToLengthFront();
                                    DisposeAndClose();
                                    break;
                                case 3: //bucketwidth
                                    GoToBucketWidht();
                                    DisposeAndClose();
                                    break;
                                case 4: //calibration
                                    if (bBucketSensorIncluded & bArmSensorIncluded)
                                    {
                                        NewSensorWizard_Step4_CalibrateForm newSensorWizard_BucketCalibrateForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, sDiggingWindowToEnter, false, BucketDetailsListBox.SelectedIndex);
                                        newSensorWizard_BucketCalibrateForm.Visible = true;
                                        newSensorWizard_BucketCalibrateForm.Activate();

                                        DisposeAndClose();
                                    }
                                    else
                                    {
                                        BucketSensorMustBeAddedForm bucketSensorMustBeAddedForm = new BucketSensorMustBeAddedForm(this, mainMenuForm);
                                        bucketSensorMustBeAddedForm.Visible = true;
                                        bucketSensorMustBeAddedForm.Activate();
                                    }
                                    break;
                            }//switch (BucketDetailsListBox.SelectedIndex)
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the width step with the constructor matching ClassCreatedBy; each caller closes
        /// this page afterwards. Only the digging-warnings overload receives sDiggingWindowToEnter.
        /// </summary>
        void GoToBucketWidht()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewBucketWizard_Step4_WidthForm bucketWidthStep4Form = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                    bucketWidthStep4Form.Visible = true;
                    bucketWidthStep4Form.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                    NewBucketWizard_Step4_WidthForm bucketWidthStep4FormDiggingWarning = new NewBucketWizard_Step4_WidthForm(newBucketWizard_TemporaryStore,
                                                                                                                             sDiggingWindowToEnter,
                                                                                                                             mainMenuForm);
                    bucketWidthStep4FormDiggingWarning.Visible = true;
                    bucketWidthStep4FormDiggingWarning.Activate();
                    break;
            }
        }

        /// <summary>
        /// Opens the front length step with the constructor matching ClassCreatedBy; each caller
        /// closes this page afterwards. Every layout reaches it, including harvester mode, making
        /// it the one step shared by all row layouts.
        /// </summary>
        void GoToLengthFront()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    NewBucketWizard_Step3_LengthFrontForm bForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false);
                    bForm.Visible = true;
                    bForm.Activate();
                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromDiggingWarningsForm:
                    NewBucketWizard_Step3_LengthFrontForm bFormDiggingWarnings = new NewBucketWizard_Step3_LengthFrontForm(newBucketWizard_TemporaryStore,
                                                                                                                           "",
                                                                                                                           mainMenuForm);
                    bFormDiggingWarnings.Visible = true;
                    bFormDiggingWarnings.Activate();
                    break;
            }
        }

        /// <summary>
        /// Disables this page and opens the lengths details form, which receives this page and
        /// BucketCalibration_Successful. Enabled is set false here and is not set back anywhere in
        /// this class.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            BucketLengthsSummaryDetailsFrom inst = new BucketLengthsSummaryDetailsFrom(mainMenuForm, this, newBucketWizard_TemporaryStore.BucketCalibration_Successful);
            inst.Visible = true;
            inst.Activate();
        }

        /// <summary>
        /// Designer dispose pattern: components stays null in this class, so only base.Dispose does
        /// work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets 96-dpi DPI scaling, scrolling and a 638 by 455 client size between SuspendLayout
        /// and ResumeLayout(false); Name and Text are fixed strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewBucketWizard_SummaryLengths";
            this.Text = "NewBucketWizard_SummaryLengths";
            this.ResumeLayout(false);
        }
    }
}
