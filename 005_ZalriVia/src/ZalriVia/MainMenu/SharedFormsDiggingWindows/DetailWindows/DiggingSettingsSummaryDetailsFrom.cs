/*
 * Shows a paged summary of the settings a digging project asks for, one illustration and one
 * instruction line per page, with Up and Down buttons that step through the pages in a loop and a
 * Back button that returns to the calling form. The constructor records the project type, the
 * reference method and the laser and compass flags. AddControlsAndCreateObjects then works out how
 * many pages apply, builds the font and buttons, snapshots the form's bitmap as a fixed background
 * and draws the first page. Every redraw goes through DrawText, which restores that background,
 * picks the bitmap and text for the current page index and repaints the picture box. The index
 * iNumberToDisplay is the state the buttons and DrawText share. Without a laser the reference-mode
 * page is skipped by offsetting that index, and for every project but plane digging the compass
 * flag decides whether the final excavator-direction page falls inside the page count.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using TalraZo.Serialization;
    using CalriLio;

    /// <summary>
    /// Form built on ZalriViaForm that draws its text and pictures straight into the
    /// Bitmap_ZalriViaForm and Graphics_ZalriViaForm it uses from its base, then shows the result
    /// through PictureBox_ZalriViaForm.
    /// </summary>
    internal class DiggingSettingsSummaryDetailsFrom : ZalriViaForm
    {
        /// <summary>
        /// Reference method chosen from the constructor's bReferenceMethodLaser flag; it picks the
        /// illustration and text of case 0, the reference page, and case 2, the digging height
        /// page, in every project.
        /// </summary>
        private enum enumReferenceMode { RefLaser, RefBucket };

        /// <summary>
        /// Zero-based index of the page shown, kept in the range 0 to iPicturesToDisplayTotal - 1
        /// by the Up and Down handlers. It starts at the default of zero, so the window opens on
        /// the first page. When no laser is included, DrawText adds one to it while choosing a case
        /// and takes the one back before drawing the counter.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Number of pages for the chosen project and flags, set once in
        /// AddControlsAndCreateObjects; it stays 0 if topLevelDigging matches none of the listed
        /// project types.
        /// </summary>
        private int iPicturesToDisplayTotal;

        /// <summary>
        /// Created in ButtonSettings; their Pressed events are the only places where the page index
        /// changes or the window closes.
        /// </summary>
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;

        /// <summary>
        /// Illustration for the current page, reassigned by DrawText on every page change and drawn
        /// by DrawDetailWindowPicture. Its first value, set in AddControlsAndCreateObjects, stays
        /// only if no case in DrawText matches.
        /// </summary>
        private Bitmap MessageBitmap;

        /// <summary>
        /// Form that opened this window; the Back handler re-enables it before this window closes.
        /// </summary>
        private ZalriViaForm CallingZalriViaForm;

        /// <summary>
        /// Instruction text of the current page, built from mainMenuForm.allTextStrings; it starts
        /// empty, and the empty text is what gets drawn if no case sets a message.
        /// </summary>
        private String sMessage;

        /// <summary>
        /// Screen-scaled 22-point regular font and a white brush for the instruction text, both
        /// created in SetFontsPensAndBrushes.
        /// </summary>
        private Font TextFont;
        private Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap taken once, after the buttons are set up and before any text is
        /// drawn. Each DrawText paints it back, so earlier text and pictures do not pile up.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Compass flag. For every project but plane digging it adds one page, the last case of
        /// that project, which asks to point the excavator in the right direction.
        /// </summary>
        private bool bCompassIncluded;
        /// <summary>
        /// Laser flag. It adds the reference-mode page, case 0, to every project. Without it
        /// DrawText shifts the index by one so that case 0 is never reached.
        /// </summary>
        private bool bLaserIncluded;

        /// <summary>
        /// Project type; it chooses both the page count and the set of cases DrawText draws from.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDigging;

        private enumReferenceMode ReferenceMode;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A true bReferenceMethodLaser selects RefLaser and a false one selects RefBucket.
        /// zalriViaFormIncoming is the form that Back re-enables.
        /// </summary>
        internal DiggingSettingsSummaryDetailsFrom(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaFormIncoming, bool bLaserIncludedIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeIncoming, bool bReferenceMethodLaser, bool bCompassIncludedIncoming)
        {
            // Applies the designer layout before any field is set or anything is drawn.
            this.InitializeComponent();

            if (bReferenceMethodLaser)
                this.ReferenceMode = enumReferenceMode.RefLaser;
            else
                this.ReferenceMode = enumReferenceMode.RefBucket;

            // mainMenuForm must be assigned before the calls below, which reach the window,
            // button, text and graphics helpers through it.
            this.mainMenuForm = mainMenuFormIncoming;
            this.bCompassIncluded = bCompassIncludedIncoming;
            this.bLaserIncluded = bLaserIncludedIncoming;

            this.topLevelDigging = topLevelDiggingModeIncoming;

            this.CallingZalriViaForm = zalriViaFormIncoming;

            // Standard window settings are applied before the controls and the background snapshot
            // are created in the next call.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Runs last, because the page count it computes depends on topLevelDigging and on both
            // flags set above.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Called from AddControlsAndCreateObjects before the first DrawText, which needs both the
        /// font and the brush.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            this.TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
            this.TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }

        /// <summary>
        /// Sets up everything the window draws, in an order that matters: the page count, then the
        /// starting bitmap and text, the font and brush, the buttons, and finally the background
        /// snapshot and the first draw.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Page count per project is a base number of pages that are always shown, plus one
                // when a laser is included and, except for plane digging, one more when a compass
                // is included. Example: trench digging has six base pages, so laser plus compass
                // gives 8 and neither gives 6. Each full count equals the highest case number in
                // DrawText's switch for that project plus one.
                switch (this.topLevelDigging)
                {
                    // Plane digging has no direction page, so the compass flag is not consulted: 3
                    // pages with a laser, 2 without.
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        if (this.bLaserIncluded)
                            this.iPicturesToDisplayTotal = 3;
                        else
                            this.iPicturesToDisplayTotal = 2;
                        break;
                    // Base of 3 pages, which are cases 1 to 3 (tolerance, height and Z grade); the
                    // laser adds case 0 and the compass adds case 4, for up to 5.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        if (this.bLaserIncluded)
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 5;
                            else
                                this.iPicturesToDisplayTotal = 4;
                        }
                        else
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 4;
                            else
                                this.iPicturesToDisplayTotal = 3;
                        }
                        break;
                    // Base of 4 pages, which are cases 1 to 4 (tolerance, height, Z grade and X
                    // grade); the compass adds case 5, the direction page.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        if (this.bLaserIncluded)
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 6;
                            else
                                this.iPicturesToDisplayTotal = 5;
                        }
                        else
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 5;
                            else
                                this.iPicturesToDisplayTotal = 4;
                        }
                        break;
                    // Base of 6 pages, which are cases 1 to 6 (adding trench width and wall grade
                    // to the grades); the compass adds case 7, the trench direction page.
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        if (this.bLaserIncluded)
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 8;
                            else
                                this.iPicturesToDisplayTotal = 7;
                        }
                        else
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 7;
                            else
                                this.iPicturesToDisplayTotal = 6;
                        }
                        break;
                    // Base of 4 pages, which are cases 1 to 4, ending with the profile top height;
                    // the compass adds case 5.
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        if (this.bLaserIncluded)
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 6;
                            else
                                this.iPicturesToDisplayTotal = 5;
                        }
                        else
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 5;
                            else
                                this.iPicturesToDisplayTotal = 4;
                        }
                        break;
                    // Canal and wall digging share their counts. The base of 5 covers cases 1 to 5
                    // (tolerance, height, grade, floor length and floor height), and the compass
                    // adds case 6.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                    case Possible_Projects_OneDTwoD.WallDigging:
                        if (this.bLaserIncluded)
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 7;
                            else
                                this.iPicturesToDisplayTotal = 6;
                        }
                        else
                        {
                            if (this.bCompassIncluded)
                                this.iPicturesToDisplayTotal = 6;
                            else
                                this.iPicturesToDisplayTotal = 5;
                        }
                        break;
                }

                #region bitmap
                // Starting illustration. DrawText replaces it right away for any listed project,
                // so it stays on screen only when the project type matches no case.
                this.MessageBitmap = CalriLio.PNGImageNamed.VerifyProcedure_1a_540x395();
                #endregion
                this.sMessage = "";
                // The font and brush must exist before the first DrawText below.
                this.SetFontsPensAndBrushes();
                // Buttons and labels are set up before the background snapshot is taken.
                this.ButtonSettings();
                this.LabelSettings();

                // Clone makes an independent copy of the form bitmap, so text drawn later into
                // Bitmap_ZalriViaForm does not change the stored background; the copy is disposed
                // in DisposeAndClose.
                this.ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();
                // Draws page index 0 of the count computed above.
                this.DrawText();
            }
            catch (OutOfMemoryException ex)
            {
                // On running out of memory the user sees two message boxes, the second giving the
                // managed heap size before collection. A full collection and a wait for finalizers
                // follow, and then the whole setup runs again from the start by calling this
                // method, including the page count and button creation.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Gets the Back, Up and Down buttons from the shared button helper and hooks their Pressed
        /// events; DisposeAndClose removes the same handlers.
        /// </summary>
        private void ButtonSettings()
        {
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.UpButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);

            this.UpButton.Pressed += new EventHandler(this.UpButton_Pressed);
            // BringToFront puts each arrow button at the top of the form's z-order, so other
            // controls on the form do not cover it.
            this.UpButton.BringToFront();
            this.DownButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);

            this.DownButton.Pressed += new EventHandler(this.DownButton_Pressed);
            this.DownButton.BringToFront();
        }

        /// <summary>
        /// Releases the buttons, the picture box, the illustration, the brush and the background
        /// copy, removes the three Pressed handlers, and closes the form through
        /// UseFulDisposeMethods.CloseAndDispose. Each step checks for null, so the method can also
        /// run when setup stopped before a field was assigned.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (null != this.UpButton) this.UpButton.Dispose();
            if (null != this.DownButton) this.DownButton.Dispose();
            if (null != this.PictureBox_ZalriViaForm) this.PictureBox_ZalriViaForm.Dispose();
            if (null != this.BackButton) this.BackButton.Dispose();
            if (null != this.MessageBitmap) this.MessageBitmap.Dispose();
            if (null != this.TextBrush) this.TextBrush.Dispose();
            if (null != this.ConstantBackGroundToDrawOn) this.ConstantBackGroundToDrawOn.Dispose();

            // Removing with a new delegate works because delegates are equal when their target and
            // method match, so this detaches the handler added in ButtonSettings.
            if (null != this.BackButton) this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            if (null != this.UpButton) this.UpButton.Pressed -= new EventHandler(this.UpButton_Pressed);
            if (null != this.DownButton) this.DownButton.Pressed -= new EventHandler(this.DownButton_Pressed);

            if (null != this.UpButton) this.UpButton.Dispose();
            if (null != this.DownButton) this.DownButton.Dispose();
            if (null != this.PictureBox_ZalriViaForm) this.PictureBox_ZalriViaForm.Dispose();
            if (null != this.BackButton) this.BackButton.Dispose();
            if (null != this.MessageBitmap) this.MessageBitmap.Dispose();
            if (null != this.TextBrush) this.TextBrush.Dispose();
            if (null != this.ConstantBackGroundToDrawOn) this.ConstantBackGroundToDrawOn.Dispose();

            // Closing and disposing the form comes last, after its own resources are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disables this window first so that no further press reaches it while it closes, then
        /// re-enables the calling form so it takes input again.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            this.CallingZalriViaForm.Enabled = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Steps one page back and wraps from the first page to the last. With 5 pages, index 0
        /// becomes 4 and is shown as 5/5.
        /// </summary>
        private void UpButton_Pressed(object sender, EventArgs e)
        {
            if (this.iNumberToDisplay > 0)
                this.iNumberToDisplay -= 1;
            else
                this.iNumberToDisplay = this.iPicturesToDisplayTotal - 1;

            this.DrawText();
        }

        /// <summary>
        /// Steps one page forward and wraps after the last page. With 5 pages, index 4 becomes 0.
        /// The &gt;= test also sends any index at or past the last page back to 0.
        /// </summary>
        private void DownButton_Pressed(object sender, EventArgs e)
        {
            if (this.iNumberToDisplay >= this.iPicturesToDisplayTotal - 1)
                this.iNumberToDisplay = 0;
            else
                this.iNumberToDisplay += 1;

            this.DrawText();
        }

        /// <summary>
        /// Has no body; the instruction text and the page counter are drawn into the bitmap by
        /// DrawText rather than shown in labels.
        /// </summary>
        private void LabelSettings()
        {
        }

        /// <summary>
        /// Repaints the whole page from iNumberToDisplay, topLevelDigging and ReferenceMode. It
        /// lays down the background, picks the case's illustration and text, draws the text and
        /// page counter, draws the picture and refreshes the picture box. It is called once during
        /// setup and after each Up or Down press.
        /// </summary>
        private void DrawText()
        {
            // Clearing and redrawing the stored background erases the previous page's text and
            // picture before the new ones go on.
            this.Graphics_ZalriViaForm.Clear(Color.Green);
            this.Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

            // Without a laser the reference-mode page, case 0, is not counted, so the shown index
            // is shifted by one onto the case numbers. Index 0 becomes case 1, the tolerance page,
            // and with 3 pages index 2 becomes case 3. The shift is undone after the switch.
            if (!this.bLaserIncluded)
                this.iNumberToDisplay += 1;

            // Each project has its own case list. Case 0 is the reference-mode page and case 2 the
            // digging height, both chosen by ReferenceMode, and case 1 is the tolerance page for
            // every project. If no case matches, MessageBitmap and sMessage keep their previous
            // values.
            switch (this.topLevelDigging)
            {
                // Plane digging uses only cases 0 to 2. In bucket mode it uses the
                // horizontal-plane bucket-tip picture where the other projects use the grade one.
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    switch (this.iNumberToDisplay)	//PlaneDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    // The reference page text is the reference-mode label and the
                                    // chosen method joined by an equals sign with a space on each
                                    // side.
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250();
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            // The tolerance page uses the same picture and text in every project.
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket;
                                    break;
                            }
                            break;
                    }
                    break;
                // Single grade: case 3 asks for the Z grade, and case 4, reached only when a
                // compass is counted, asks to set the single-slope direction.
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    switch (this.iNumberToDisplay)	//SingleGradeDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket;
                                    break;
                            }
                            break;
                        case 3:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
                            break;
                        case 4:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightSingleSlopeDirection;
                            break;
                    }
                    break;
                // Dual grade adds the X grade as case 4 and moves the direction page to case 5.
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    switch (this.iNumberToDisplay)//DualGradeDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket;
                                    break;
                            }
                            break;
                        case 3:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
                            break;
                        case 4:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_RollMinus_Illustration_237x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX;
                            break;
                        case 5:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightSingleSlopeDirection;
                            break;
                    }
                    break;
                // Trench: case 2 uses trench-specific height texts and pictures, cases 5 and 6 ask
                // for the trench width and the wall grade, and case 7 is the trench direction
                // page.
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    switch (this.iNumberToDisplay)//TrenchDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Trench_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Trench_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Bucket;
                                    break;
                            }
                            break;
                        case 3:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
                            break;
                        case 4:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_RollMinus_Illustration_237x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX;
                            break;

                        case 5:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.TrenchWidth_Illustration_280x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterTrenchWidth;
                            break;
                        case 6:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.TrenchWall_Illustration_340x255();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterTrenchWallGrade;
                            break;
                        case 7:
                            #region bitmap
                            // The direction page uses a wider picture than the other pages;
                            // DrawDetailWindowPicture places it on the form.
                            this.MessageBitmap = CalriLio.PNGImageNamed.TrenchDirection_640x277();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightTrenchDirection;
                            break;
                    }
                    break;
                // Profile: case 3 pairs the Z grade text with a profile-angle picture instead of
                // the pitch picture, and case 4 asks for the profile top height.
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    switch (this.iNumberToDisplay)//ProfileDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Profile_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Bucket;
                                    break;
                            }
                            break;
                        case 3:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
                            break;

                        case 4:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterHeightProfileTop;
                            break;
                        case 5:
                            #region bitmap
                            // This direction picture and text are shared by profile, canal and
                            // wall digging.
                            this.MessageBitmap = CalriLio.PNGImageNamed.RefHeading_CanalAndProfile_640x233();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;
                            break;
                    }
                    break;
                // Canal: case 4 asks for the floor length and case 5 for the floor height, before
                // the shared direction page in case 6.
                case Possible_Projects_OneDTwoD.CanalDigging:
                    switch (this.iNumberToDisplay)	//CanalDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Canal_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Bucket;
                                    break;
                            }
                            break;
                        case 3:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
                            break;
                        case 4:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterLengthCanalFloor;
                            break;
                        case 5:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor;
                            break;
                        case 6:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.RefHeading_CanalAndProfile_640x233();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;
                            break;
                    }
                    break;
                // Wall follows the canal layout, with wall-specific height, floor length and floor
                // height texts and their own pictures.
                case Possible_Projects_OneDTwoD.WallDigging:
                    switch (this.iNumberToDisplay)	//WallDigging
                    {
                        case 0:
                            #region bitmap
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Grade_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " + this.mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                    break;
                            }
                            #endregion
                            break;
                        case 1:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Tolerance_Illustration_328x310();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;
                            break;
                        case 2:
                            switch (this.ReferenceMode)
                            {
                                case enumReferenceMode.RefLaser:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.HorizontalPlane_DepthLaser_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Laser;
                                    break;
                                case enumReferenceMode.RefBucket:
                                    #region bitmap
                                    this.MessageBitmap = CalriLio.PNGImageNamed.Wall_DepthBucketTip_Illustration_280x250();
                                    #endregion
                                    this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Bucket;
                                    break;
                            }
                            break;
                        case 3:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;
                            break;
                        case 4:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_Upper_Illustration_480x360();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor;
                            break;
                        case 5:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.Profile_UpperVertDist_Illustration_340x250();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor;
                            break;
                        case 6:
                            #region bitmap
                            this.MessageBitmap = CalriLio.PNGImageNamed.RefHeading_CanalAndProfile_640x233();
                            #endregion
                            this.sMessage = this.mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;
                            break;
                    }
                    break;
            }

            // Undoes the shift made before the switch, so the stored index stays in the 0 to
            // iPicturesToDisplayTotal - 1 range the buttons work with.
            if (!this.bLaserIncluded)
                this.iNumberToDisplay -= 1;

            // The instruction text is drawn at the configured distance from the side, at y = 40.
            this.Graphics_ZalriViaForm.DrawString(this.sMessage, this.TextFont, this.TextBrush, this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
            // The page counter is one-based, so index 2 of 5 pages reads 3/5. A new brush in the
            // configured tracking-label color and a screen-adjusted 16-point font are made on each
            // call.
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(this.iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

            // The illustration is drawn last onto the same graphics, and Refresh then repaints the
            // picture box so the changed bitmap appears.
            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer components container only when called with disposing true, then
        /// passes the call on to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with a 638x455 client area, DPI auto-scaling and auto-scroll; the
        /// constructor runs it first.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingSettingsSummaryDetailsFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingSettingsSummaryDetailsFrom";
            this.Text = "DiggingSettingsSummaryDetailsFrom";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
