/*
 * Shows a paged summary of the settings for a chosen digging project, one illustration and one
 * instruction per page. The constructor stores the project type, the reference method and whether
 * the laser and compass are part of the setup. AddControlsAndCreateObjects then counts the pages,
 * creates the buttons, takes a copy of the form's background and draws the first page. Up and Down
 * move a wrapping page index and call DrawText, which repaints the background, picks the bitmap
 * and text for the project and page, and adds an "n/total" counter. When the laser is not
 * included, DrawText shifts the index by one so the reference-mode page is skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Digging.DetailWindows
{
    public partial class DiggingSettingsSummaryDetailsFrom : ZalriViaForm
    {
        #region Attributes

        /// <summary>
        /// Zero-based index of the page shown. It starts at 0, so the first page appears on open,
        /// and the wrapping in the Up and Down handlers keeps it in 0..iPicturesToDisplayTotal-1.
        /// When the laser is not included, it is one less than the case number DrawText switches
        /// on.
        /// </summary>
        int iNumberToDisplay;
        /// <summary>
        /// Number of pages for this project. It is set once in AddControlsAndCreateObjects from the
        /// project type and the laser and compass flags. It is the wrap limit for Up and Down and
        /// the denominator of the page counter.
        /// </summary>
        int iPicturesToDisplayTotal;

        /// <summary>
        /// Steps the page index back. The Down button steps it forward. Both wrap around at the
        /// ends.
        /// </summary>
        PictureBoxButton UpButton;
        PictureBoxButton DownButton;
        
        /// <summary>
        /// Hands input back to CallingZalriViaForm and closes this window.
        /// </summary>
        PictureBoxButton BackButton;

        /// <summary>
        /// Illustration for the current page. DrawText replaces it on each page change, and
        /// DrawDetailWindowPicture draws it after the text.
        /// </summary>
        Bitmap MessageBitmap;

        /// <summary>
        /// The window that opened this one. BackButton_Pressed enables it again before this window
        /// closes.
        /// </summary>
        ZalriViaForm CallingZalriViaForm;


        /// <summary>
        /// Instruction text for the current page. It is built in DrawText from strings in
        /// mainMenuForm.allTextStrings, sometimes joined with " = ".
        /// </summary>
        string sMessage;
        Font TextFont;
        Brush TextBrush;

        /// <summary>
        /// Copy of the form bitmap, taken before any page text is drawn. DrawText paints it first
        /// on every redraw, so the text and picture of the previous page are covered before the new
        /// page goes on.
        /// </summary>
        Bitmap ConstantBackGroundToDrawOn;
        /// <summary>
        /// Together with bLaserIncluded, this sets the page count. The last page of every project
        /// except PlaneDigging, the excavator direction or heading page, is only within range when
        /// this is true.
        /// </summary>
        bool bCompassIncluded;
        /// <summary>
        /// When false, every project has one page fewer, and DrawText shifts the index so that case
        /// 0, the reference-mode page, is never reached.
        /// </summary>
        bool bLaserIncluded;

        /// <summary>
        /// Selects which set of pages DrawText uses and how many pages AddControlsAndCreateObjects
        /// counts.
        /// </summary>
        ZalriVia.Possible_Projects_OneDTwoD topLevelDigging;

        /// <summary>
        /// Selects laser or bucket-tip illustrations and strings on the reference-mode page (case
        /// 0) and the digging-height page (case 2).
        /// </summary>
        public enum enumReferenceMode { RefLaser, RefBucket};

        enumReferenceMode ReferenceMode;
        #endregion

        #region Constructor
        /// <summary>
        /// The fields are assigned before SetStandardWindowSettings and AddControlsAndCreateObjects
        /// run, because both read them. The window settings are reached through mainMenuForm.gmc.
        /// The page count and the first page depend on topLevelDigging, the laser and compass flags
        /// and ReferenceMode.
        /// </summary>
        public DiggingSettingsSummaryDetailsFrom(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
            ZalriViaForm zalriViaFormIncoming, bool bLaserIncludedIncoming, ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeIncoming
            , bool bReferenceMethodLaser, bool bCompassIncludedIncoming)
        {
            InitializeComponent();

            // A true bReferenceMethodLaser gives RefLaser and false gives RefBucket. DrawText
            // switches on this enum, not on the incoming bool.
            if (bReferenceMethodLaser) { ReferenceMode = enumReferenceMode.RefLaser; }
            else { ReferenceMode = enumReferenceMode.RefBucket; }

            mainMenuForm = mainMenuFormIncoming;
            bCompassIncluded = bCompassIncludedIncoming;
            bLaserIncluded = bLaserIncludedIncoming;
            topLevelDigging = topLevelDiggingModeIncoming;
            CallingZalriViaForm = zalriViaFormIncoming;
            
            //StandardForm Set of Window Props
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //Add Controls Buttons, Labels and Objects to be used.
            AddControlsAndCreateObjects();
        }
        #endregion

        /// <summary>
        /// The text font is a regular 22-point font scaled through AdjustToScreenSize, and the
        /// brush is a solid white one. Both must exist before DrawText draws sMessage, which is why
        /// this runs before the first redraw. DisposeAndClose releases the brush.
        /// </summary>
        private void SetFontsPensAndBrushes()
        {
            TextFont = ZalriVia.
                SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_22f);

            TextBrush = new SolidBrush(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.
                ColorDP.ZalriViaWhite);
        }


        #region Methods

        /// <summary>
        /// Builds the window in a fixed order: page count, starting bitmap and message, font and
        /// brush, buttons, labels, background copy, then the first DrawText. Each step reads only
        /// what the earlier ones set.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region Set Size of TotalPictureToDisplay

                // A project's page count is its base count, plus one when the laser is included
                // (the reference-mode page), plus one when the compass is included (the direction
                // page). PlaneDigging ignores the compass. For example, TrenchDigging without the
                // laser but with the compass gives 6 + 1 = 7. A project value not listed here
                // leaves the count at its default of 0.
                switch (topLevelDigging)
                {
                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:

                        if (bLaserIncluded)
                        { iPicturesToDisplayTotal = 3; }
                        else
                        { iPicturesToDisplayTotal = 2; }
                        break;

                    // Single grade has 3 pages with neither extra and 5 with both, matching
                    // DrawText cases 0 to 4.
                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:

                        if (bLaserIncluded)
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 5; }
                            else
                            { iPicturesToDisplayTotal = 4; }
                        }
                        else
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 4; }
                            else
                            { iPicturesToDisplayTotal = 3; }
                        }
                        break;
                        
                    // Dual grade counts one page more than single grade for each flag combination,
                    // matching DrawText cases 0 to 5.
                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:

                        if (bLaserIncluded)
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 6; }
                            else
                            { iPicturesToDisplayTotal = 5; }
                        }
                        else
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 5; }
                            else
                            { iPicturesToDisplayTotal = 4; }
                        }
                        break;

                    // Trench has the most pages, up to 8 (cases 0 to 7), because it adds trench
                    // width, wall grade and trench direction.
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:

                        if (bLaserIncluded)
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 8; }
                            else
                            { iPicturesToDisplayTotal = 7; }
                        }
                        else
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 7; }
                            else
                            { iPicturesToDisplayTotal = 6; }
                        }
                        
                        break;

                    // Profile uses the same counts as dual grade, up to 6 pages, cases 0 to 5.
                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:

                        if (bLaserIncluded)
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 6; }
                            else
                            { iPicturesToDisplayTotal = 5; }
                        }
                        else
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 5; }
                            else
                            { iPicturesToDisplayTotal = 4; }
                        }
                        break;
                    // Canal and wall share one count, up to 7 pages, matching cases 0 to 6 in both
                    // of their DrawText branches.
                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:

                        if (bLaserIncluded)
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 7; }
                            else
                            { iPicturesToDisplayTotal = 6; }
                        }
                        else
                        {
                            if (bCompassIncluded)
                            { iPicturesToDisplayTotal = 6; }
                            else
                            { iPicturesToDisplayTotal = 5; }
                        }
                        break;
                }
                #endregion

                // Starting illustration. DrawText replaces it whenever the project and index match
                // a case, so it only stays on screen if none does.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();

                // Empty until DrawText sets the text of the first page.
                sMessage = "";

                // The font and brush are created before the buttons and labels because DrawText,
                // at the end of this method, draws text with them.
                SetFontsPensAndBrushes();
                ButtonSettings();
                LabelSettings();

                // Clone returns object, hence the cast. The copy is taken just before the first
                // DrawText, so it holds the form's background with no page text or picture on it.
                ConstantBackGroundToDrawOn = ( Bitmap)(this.Bitmap_ZalriViaForm.Clone());
                DrawText();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException the user is told and shown the current managed memory
                // total. A full collection then runs before the whole setup restarts from the top,
                // recomputing the page count and requesting the buttons again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Collect followed by WaitForPendingFinalizers lets finalizable objects, such as
                // GDI+ bitmaps, release their memory before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// The buttons come from the shared factory under mainMenuForm.gmc.buttonMet. Each Pressed
        /// handler attached here is detached by name in DisposeAndClose.
        /// </summary>
        void ButtonSettings()
        {
            #region Regular Button

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);


            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            UpButton.Pressed += new EventHandler(UpButton_Pressed);
            // Up and Down are brought to the front of the z-order so no other control on the form
            // covers them.
            UpButton.BringToFront();

            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            DownButton.Pressed += new EventHandler(DownButton_Pressed);
            DownButton.BringToFront();

            #endregion

        }

        /// <summary>
        /// Releases the buttons, picture box, bitmaps, brush and background copy, detaches the
        /// three Pressed handlers, and finally passes the form to CloseAndDispose. The null checks
        /// let this run even if setup stopped before some fields were created.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region Dispose And Unregister Objects
            if (UpButton != null)
            { UpButton.Dispose(); }

            if (DownButton != null)
            { DownButton.Dispose(); }


            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }

            
            
            if (BackButton != null)
            { BackButton.Dispose(); }

            if (MessageBitmap != null)
            { MessageBitmap.Dispose(); }

            if (TextBrush != null)
            { TextBrush.Dispose(); }

            if (ConstantBackGroundToDrawOn != null)
            { ConstantBackGroundToDrawOn.Dispose(); }
            #endregion Dispose And Unregister Objects

            #region Unregister
            // Removing a handler that was never attached does nothing in C#, so these lines do not
            // depend on setup having reached ButtonSettings.
            if (BackButton != null)
            { BackButton.Pressed -= BackButton_Pressed; }

            if (UpButton != null)
            { UpButton.Pressed -= UpButton_Pressed; }

            if (DownButton != null)
            { DownButton.Pressed -= DownButton_Pressed; }


            if (UpButton != null)
            { UpButton.Dispose(); }

            if (DownButton != null)
            { DownButton.Dispose(); }


            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }

            if (BackButton != null)
            { BackButton.Dispose(); }

            if (MessageBitmap != null)
            { MessageBitmap.Dispose(); }

            if (TextBrush != null)
            { TextBrush.Dispose(); }

            if (ConstantBackGroundToDrawOn != null)
            { ConstantBackGroundToDrawOn.Dispose(); }



            #endregion
            // Closing and disposing the form comes last, after every resource the fields hold has
            // been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// This window is disabled first so it takes no further presses. The calling form is
        /// enabled again before this one is torn down, so input has somewhere to go once it closes.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            #region Disabled Previous Window
            this.Enabled = false;
            CallingZalriViaForm.Enabled = true;
            #endregion

            this.DisposeAndClose();
        }

        /// <summary>
        /// Moves one page back and redraws. From the first page it wraps to the last: with 3 pages,
        /// index 0 becomes 2.
        /// </summary>
        void UpButton_Pressed(object sender, EventArgs e)
        {
            
            if (iNumberToDisplay > 0)
            { iNumberToDisplay--; }
            else
            { iNumberToDisplay = iPicturesToDisplayTotal - 1; }

            DrawText();
        }

        void DownButton_Pressed(object sender, EventArgs e)
        {
            // Moves one page forward and redraws. From the last page it wraps to 0: with 3 pages,
            // index 2 becomes 0. Because the test is >= rather than ==, an index already past the
            // end is also pulled back to 0.
            if (iNumberToDisplay >= iPicturesToDisplayTotal-1)
            { iNumberToDisplay = 0; }
            else
            { iNumberToDisplay ++; }
                
            DrawText();
        }

        void LabelSettings()
        {

        }

        /// <summary>
        /// Redraws the whole page. It clears the graphics, paints the background copy, picks the
        /// illustration and message for topLevelDigging and the page index, then draws the message,
        /// the "n/total" counter and the picture, and refreshes the picture box so the result
        /// shows.
        /// </summary>
        void DrawText()
        {
            Graphics_ZalriViaForm.Clear(Color.Green);
            // Painting the untouched background copy erases the previous page before the new text
            // and picture are drawn on top.
            Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0, 0);

            //This Part helps to increase the iNumberToDisplay by 1 
            //in case the laser is not a part of the reference option, making sense to the user.
            if (bLaserIncluded == false) { iNumberToDisplay++; }

            // Without the laser, the index was just raised by one. Displayed page 0 therefore
            // lands on case 1, the tolerance page, and case 0 is never reached. For PlaneDigging
            // with 2 pages, indices 0 and 1 select cases 1 and 2. The index is lowered again after
            // this switch, so the stored value and the counter stay in user terms.
            switch (topLevelDigging)
            {
                // Plane pages are reference mode, tolerance and digging height. There is no
                // direction page, so the compass flag does not change this branch.
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                switch (iNumberToDisplay)
                {
                    // Reference-mode page, reached only when the laser is included. Its text is
                    // the mode label, " = ", then the laser or bucket label.
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    // The tolerance page uses the same illustration and prompt in every project.
                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    // Digging-height page. Both the illustration and the height prompt follow
                    // ReferenceMode.
                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket;
                                break;
                        }
                        break;
                }
                
                    
                    break;

                    // Single grade adds the Z grade page (case 3) and the excavator
                    // slope-direction page (case 4). Case 4 is only in range when the compass is
                    // included.
                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                switch (iNumberToDisplay)
                {
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                // In bucket mode, single grade and the projects after it use the
                                // grade bucket-tip illustration instead of the horizontal-plane
                                // one used by PlaneDigging.
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                // Single and dual grade reuse the plane height prompts in both
                                // modes. Only the bucket-mode illustration differs from
                                // PlaneDigging.
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket;
                                break;
                        }
                        break;

                    case 3:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;

                        break;

                    // Last single grade page, in range only with the compass. With both the laser
                    // and the compass, the counter reads 5/5 here.
                    case 4:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightSingleSlopeDirection;
                        break;

                }
                break;

                    // Dual grade follows single grade but inserts an X grade page at case 4, which
                    // moves the slope-direction page to case 5.
                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                switch (iNumberToDisplay)
                {
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Plane_Bucket;
                                break;
                        }
                        break;

                    case 3:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;

                        break;

                    case 4:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_RollMinus_Illustration_237x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX;

                        break;

                    // Direction page, in range only with the compass. For example, without the
                    // laser but with the compass, the total is 5: displayed index 4 selects case
                    // 5, and the counter reads 5/5.
                    case 5:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightSingleSlopeDirection;
                        break;

                }
                break;

                    // Trench keeps the Z and X grade pages and adds trench width (case 5), wall
                    // grade (case 6) and trench direction (case 7).
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                switch (iNumberToDisplay)
                {
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    // The trench height page uses trench-specific illustrations and prompts in
                    // both modes, unlike grade digging.
                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Trench_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Trench_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Trench_Bucket;
                                break;
                        }
                        break;

                    case 3:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;

                        break;

                    case 4:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.ReferencePlane_RollMinus_Illustration_237x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX;

                        break;

                    case 5:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.TrenchWidth_Illustration_280x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterTrenchWidth;

                        break;

                    case 6:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.TrenchWall_Illustration_340x255();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterTrenchWallGrade;

                        break;

                    // Trench direction page, in range only with the compass. With both the laser
                    // and the compass, the counter reads 8/8 here.
                    case 7:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.TrenchDirection_640x277();
                        sMessage = mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightTrenchDirection;

                        break;
                }
                
                    
                    break;
                    
                    // Profile replaces the X grade page with a profile-top height page (case 4)
                    // and ends on the heading page (case 5).
                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                switch (iNumberToDisplay)
                {
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    // In laser mode the illustration stays the horizontal-plane one, while bucket
                    // mode switches to the profile illustration. The prompts are profile-specific
                    // in both modes.
                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Profile_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Profile_Bucket;
                                break;
                        }
                        break;

                    case 3:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;

                        break;

                    case 4:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterHeightProfileTop;

                        break;

                    case 5:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.RefHeading_CanalAndProfile_640x233();
                        sMessage = mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;

                        break;
                }

                    break;
                    // Canal pages are Z grade with the profile angle illustration, canal floor
                    // length (case 4), canal floor height (case 5) and the heading page (case 6),
                    // which profile and wall share.
                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                switch (iNumberToDisplay)
                {
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    // The canal height page has its own prompts in both modes, and its own
                    // illustration in bucket mode.
                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Canal_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Canal_Bucket;
                                break;
                        }
                        break;

                    case 3:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;

                        break;

                    case 4:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Canal_BottomLength_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterLengthCanalFloor;

                        break;

                    case 5:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor;

                        break;

                    case 6:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.RefHeading_CanalAndProfile_640x233();
                        sMessage = mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;

                        break;
                }

                    break;
                    // Wall uses canal's page layout. Wall floor length and height prompts and
                    // different illustrations appear in cases 4 and 5.
                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                switch (iNumberToDisplay)
                {
                    case 0:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceLaser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Grade_DepthBucketTip_Illustration_280x250();
                                 sMessage = mainMenuForm.allTextStrings.Digging_ReferenceMode + " = " +
                                    mainMenuForm.allTextStrings.Digging_ReferenceBucket;
                                break;
                        }
                        break;

                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Tolerance_Illustration_328x310();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingTolerance;

                        break;

                    case 2:
                        switch (ReferenceMode)
                        {
                            case enumReferenceMode.RefLaser:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.HorizontalPlane_DepthLaser_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Laser;
                                break;
                            case enumReferenceMode.RefBucket:
                                MessageBitmap = ZalriVia.Presentation.Components.
                                ImageFileRetriever.Wall_DepthBucketTip_Illustration_280x250();
                                sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingHeight_Wall_Bucket;
                                break;
                        }
                        break;

                    case 3:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ;

                        break;

                    case 4:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Canal_Upper_Illustration_480x360();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor;

                        break;

                    case 5:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250();
                        sMessage = mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor;

                        break;
                    // The heading page is the same as in canal and profile and is reached only
                    // when the compass is included.
                    case 6:
                        MessageBitmap = ZalriVia.Presentation.Components.
                        ImageFileRetriever.RefHeading_CanalAndProfile_640x233();
                        sMessage = mainMenuForm.allTextStrings.Digging_TellToSetExcavatorInRightProfileDirection;

                        break;
                }

                // If topLevelDigging or the index matches no case, MessageBitmap and sMessage keep
                // their previous values and are drawn again unchanged.
                break;
            }
            
            //This Part resets number of iNumberToDisplay
            //in case the laser is not a part of the reference option, making sense to the user.
            if (bLaserIncluded == false) { iNumberToDisplay--; }

            
            // The message is drawn at a fixed top offset of 40, with its left offset taken from
            // mainMenuForm.graphicParameters.
            Graphics_ZalriViaForm.DrawString(sMessage, TextFont, 
                TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);

            // The counter shows the stored index plus one over the total, after the laser offset
            // has been undone. For example, PlaneDigging without the laser at index 1 shows "2/2"
            // while case 2 was drawn. It uses a 16-point font scaled to the screen, at x 580, y
            // 30.
            Graphics_ZalriViaForm.DrawString(ZalriVia.ZalriVia_ConvertClass.ToString(iNumberToDisplay +1) + "/" +
                iPicturesToDisplayTotal.ToString(), ZalriVia.
                SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_16f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),580, 30);



            // The picture is drawn after both strings. Its placement on the form graphics is left
            // to DrawDetailWindowPicture.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, this.Graphics_ZalriViaForm);
            // Refresh makes the picture box repaint, so the changes drawn on the form graphics
            // become visible.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        #endregion
    }
}
