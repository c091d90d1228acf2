/*
 * A paged help form that shows a picture and a caption for profile or canal digging, with a laser
 * or non-laser set of images chosen by a flag. The constructor records the type, starting page,
 * previous form and list box, then calls AddControlsAndCreateObjects. That creates Back, Up and
 * Down buttons, takes a snapshot of the form bitmap as a clean background and draws the first
 * page. Up and Down step the page index, and DrawText wraps it into range before redrawing the
 * background, caption, page counter and picture. Back copies the final page index into the list
 * box's selection and re-shows the previous form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Drawing;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu
{
	class Standard_InfoWPictureForm : ZalriViaForm
    {
        /// <summary>
        /// Holds the current page's picture. It is disposed and replaced each time a page is drawn.
        /// </summary>
        private Bitmap MessageBitmap;
        private TorlaLin.Forms.ZalriViaForm previousFOrm;
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        private Font TextFont;
        private System.Drawing.Brush TextBrush;
        /// <summary>
        /// A copy of the form bitmap taken before any page text is drawn. Each redraw paints this
        /// copy first so the previous page's caption, counter and picture disappear.
        /// </summary>
        private Bitmap ConstantBackGroundToDrawOn;

        /// <summary>
        /// Zero-based page index. On Back it also becomes the list box's SelectedIndex.
        /// </summary>
        private int iNumberToDisplay;
        /// <summary>
        /// Set to 2 for both ProfileDigging and CanalDigging. For any other type it stays 0, so
        /// DrawText forces the index to 0 and SetBitmapAndString loads no picture.
        /// </summary>
        private int iNumberOfItems;

        private bool bLaser;

        private OneColumnListBox listBoxToSetSelWhenReturn;

        private Possible_Projects_OneDTwoD typeOfInfo;

        private System.ComponentModel.IContainer components;

        internal Standard_InfoWPictureForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm PreviousFormIncoming, Possible_Projects_OneDTwoD typeOfInnfoIncoming, int iNumberToDisplayIncoming, OneColumnListBox listBoxToSetSelWhenReturnIncoming, bool bLaserIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.bLaser = bLaserIncoming;
            switch (typeOfInnfoIncoming)
            {
                case (Possible_Projects_OneDTwoD.ProfileDigging):
                    iNumberOfItems = 2;
                    break;

                case (Possible_Projects_OneDTwoD.CanalDigging):
                    iNumberOfItems = 2;
                    break;
            }

            // The incoming index is not checked here; DrawText wraps it. With 2 items, 5 becomes 0
            // and -3 becomes 1.
            this.iNumberToDisplay = iNumberToDisplayIncoming;
            this.typeOfInfo = typeOfInnfoIncoming;

            this.previousFOrm = PreviousFormIncoming;

            this.listBoxToSetSelWhenReturn = listBoxToSetSelWhenReturnIncoming;


            // Must come after typeOfInfo, bLaser and iNumberOfItems are set, because the first
            // DrawText call reads all three.
            AddControlsAndCreateObjects();
        }

        private void SetFontsPensAndBrushes()
        {
            // The font comes from the shared FontClass and is not disposed here. The brush is
            // created here and disposed in DisposeAndClose.
            TextFont = FontClass.Font_Regular_30f;
            TextBrush = new System.Drawing.SolidBrush(ColorDP.ZalriViaWhite);
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);
                UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
                UpButton.Pressed += new EventHandler(UpButton_Pressed);
                DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
                DownButton.Pressed += new EventHandler(DownButton_Pressed);

                SetFontsPensAndBrushes();
                // Cloned after the window settings and buttons are applied. The cast is needed
                // because Clone returns object.
                ConstantBackGroundToDrawOn = (Bitmap)Bitmap_ZalriViaForm.Clone();

                DrawText();
            }
            catch (OutOfMemoryException ooe)
            {
                // On OutOfMemoryException it reports memory use, forces a collection and the
                // pending finalizers, and calls this method again; each further failure recurses
                // one call deeper.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                ooe.ToString();


                //recursive start
                AddControlsAndCreateObjects();

            }
        }

        /// <summary>
        /// Disposes the buttons, picture box, page bitmap, brush and background copy, detaches the
        /// three handlers, repeats the disposals and then closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (UpButton != null)
            {
                UpButton.Dispose();
            }
            if (DownButton != null)
            {
                DownButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }


            if (this.BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (UpButton != null)
            {
                UpButton.Pressed -= new EventHandler(UpButton_Pressed);
            }
            if (DownButton != null)
            {
                DownButton.Pressed -= new EventHandler(DownButton_Pressed);
            }

            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }


            if (UpButton != null)
            {
                UpButton.Dispose();
            }
            if (DownButton != null)
            {
                DownButton.Dispose();
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (TextBrush != null)
            {
                TextBrush.Dispose();
            }
            if (ConstantBackGroundToDrawOn != null)
            {
                ConstantBackGroundToDrawOn.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Selects the list entry that matches the page the user ended on, not the page the
            // form opened with.
            this.listBoxToSetSelWhenReturn.SelectedIndex = iNumberToDisplay;
            this.previousFOrm.Visible = true;
            this.previousFOrm.Activate();
            this.previousFOrm.Enabled = true;

            DisposeAndClose();
        }


        private void UpButton_Pressed(object sender, EventArgs e)
        {
            // No bound check happens here. DrawText wraps the index, so Up on the last of 2 pages
            // goes from 1 to 2 and is then reset to 0.
            iNumberToDisplay = iNumberToDisplay + 1;
            DrawText();
        }

        private void DownButton_Pressed(object sender, EventArgs e)
        {
            // Down on the first page goes from 0 to -1, which DrawText turns into iNumberOfItems -
            // 1.
            iNumberToDisplay = iNumberToDisplay - 1;
            DrawText();
        }

        private void DrawText()
        {
            // Wraps in both directions. With 2 items, -1 becomes 1 and 2 becomes 0.
            if (iNumberToDisplay < 0)
            {
                iNumberToDisplay = this.iNumberOfItems - 1;
            }
            else if (iNumberToDisplay > this.iNumberOfItems - 1)
            {
                iNumberToDisplay = 0;
            }

            // Clearing and then repainting the snapshot removes everything drawn for the previous
            // page.
            Graphics_ZalriViaForm.Clear(Color.Green);
            Graphics_ZalriViaForm.DrawImage(this.ConstantBackGroundToDrawOn, 0, 0);

            // Must run before DrawPicture, because this call sets MessageBitmap.
            SetBitmapAndString();
            // Shows the page one-based, so index 1 of 2 prints "2/2". The position 580, 30 is
            // fixed and unscaled, while the font is screen-adjusted.
            this.Graphics_ZalriViaForm.DrawString(Convert.ToString(iNumberToDisplay + 1) + "/" + this.iNumberOfItems.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)580f, (float)30f);
            this.DrawPicture();
        }

        private void SetBitmapAndString()
        {
            // The previous page's bitmap is released before a new one is loaded, so only one
            // picture is held at a time.
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
                MessageBitmap = null;
            }
            // The picture is chosen by project type, then by the laser flag, then by page. Page 0
            // always carries the excavator-side caption and page 1 the far-side caption.
            switch (typeOfInfo)
            {
                case (Possible_Projects_OneDTwoD.ProfileDigging):
                    if (bLaser == true)
                    {
                        switch (iNumberToDisplay)
                        {
                            case (0):
                                // Each assignment replaces the bitmap from the previous page,
                                // which was disposed above.
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_Ref_DistanceToEdge_540x395();
                                DrawString(mainMenuForm.allTextStrings.Digging_ExcavatorSideOfCanal);
                                break;

                            case (1):
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_Ref_DistanceToEdge_FarSide_540x395();
                                DrawString(mainMenuForm.allTextStrings.Digging_OtherSideOfCanal);
                                break;
                        }
                    }
                    else
                    {
                        switch (iNumberToDisplay)
                        {
                            case (0):
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_ContourHeight_BucketTipOnFlag_540x395();
                                DrawString(mainMenuForm.allTextStrings.Digging_ExcavatorSideOfCanal);
                                break;

                            case (1):
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_FarSide_ContourHeight_540x395_BucketTipOnFlag();
                                DrawString(mainMenuForm.allTextStrings.Digging_OtherSideOfCanal);
                                break;
                        }
                    }
                    break;

                case (Possible_Projects_OneDTwoD.CanalDigging):
                    if (bLaser == true)
                    {
                        switch (iNumberToDisplay)
                        {
                            case (0):
                                MessageBitmap = CalriLio.PNGImageNamed.Canal_Ref_DistanceToEdge_540x395();
                                DrawString(mainMenuForm.allTextStrings.Digging_ExcavatorSideOfCanal);
                                break;

                            case (1):
                                MessageBitmap = CalriLio.PNGImageNamed.Canal_Ref_DistanceToEdge_FarSide_540x395();
                                DrawString(mainMenuForm.allTextStrings.Digging_OtherSideOfCanal);
                                break;
                        }
                    }
                    else
                    {
                        switch (iNumberToDisplay)
                        {
                            case (0):
                                MessageBitmap = CalriLio.PNGImageNamed.Canal_ContourHeight_BucketTipOnFlag_540x395();
                                DrawString(mainMenuForm.allTextStrings.Digging_ExcavatorSideOfCanal);
                                break;

                            case (1):
                                MessageBitmap = CalriLio.PNGImageNamed.Canal_FarSide_ContourHeight_540x395_BucketTipOnFlag();
                                DrawString(mainMenuForm.allTextStrings.Digging_OtherSideOfCanal);
                                break;
                        }
                    }
                    break;

            }
        }

        private void DrawPicture()
        {
            // Draws the page picture into the form's graphics. The picture box is then refreshed
            // so the updated bitmap appears on screen.
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }

        private void DrawString(string sIncoming)
        {
            // The caption uses the 30 pt font at the configured side distance and a fixed,
            // unscaled y of 40.
            Graphics_ZalriViaForm.DrawString(sIncoming, TextFont, TextBrush, mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Standard_InfoWPictureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "Standard_InfoWPictureForm";
            this.Text = "Standard_InfoWPictureForm";
            this.ResumeLayout(false);
        }
    }
}
