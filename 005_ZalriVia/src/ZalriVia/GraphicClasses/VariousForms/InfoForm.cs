/*
 * Shows the info for each GNSS antenna as a page of its own, with the antenna's name as the
 * heading and its bitmap on a grey background. The constructor turns the dictionary into a
 * SiteContent array in enumeration order. contentPosition, which starts at 0, is the only
 * navigation state. The up and down buttons move contentPosition with wrap-around and repaint
 * through DrawWindow. The back button writes contentPosition into the caller's list box as its
 * selected index, shows the parent form again and then runs DisposeAndClose, which frees the
 * buttons and every bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZalriVia.GnssPositioning;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.GraphicClasses.VariousForms
{
    internal partial class InfoForm : ZalriViaForm
    {
        #region fields
        ZalriViaForm zalriViaForm;
        PictureBoxButton backButton;
        PictureBoxButton upButton;
        PictureBoxButton downButton;
        /// <summary>
        /// One page per antenna. The array is filled once in the constructor and never resized, so
        /// its Length is the page count used for wrapping.
        /// </summary>
        SiteContent[] siteContent;
        int contentPosition;
        private OneColumnListBox listBox; 
        #endregion

        #region ctor


        internal InfoForm(MainMenuForm mainMenuFormIncoming, ZalriViaForm zalriViaForm, Dictionary<GnssAntenna,GnssAntennaInformation> gnssAntennaInformation, OneColumnListBox listBox)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.listBox = listBox;
            this.zalriViaForm = zalriViaForm;
            List<SiteContent> tempSiteContent = new List<SiteContent>();
            SiteContent tempItem;
            foreach (KeyValuePair<GnssAntenna, GnssAntennaInformation> item in gnssAntennaInformation)
            {
                tempItem = new SiteContent();
                tempItem.Heading = item.Value.Name;
                // The grey-background bitmap is created here, and this form owns it;
                // DisposeAndClose disposes each one.
                tempItem.Picture = mainMenuForm.gmc.graphBitmapMet.GetGreyBackGround(mainMenuForm.gmc.graphBitmapMet.GetAntennaBitmap(item.Key));
                tempSiteContent.Add(tempItem);

            }
            siteContent = tempSiteContent.ToArray();
            // This must run after siteContent is filled, because it calls DrawWindow, which reads
            // siteContent[contentPosition]. The dictionary therefore needs at least one entry.
            AddControlsAndCreateObjects();
        } 
        #endregion

        #region public methods
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            DrawWindow();
            backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            backButton.Pressed += new EventHandler(backButton_Pressed);
            upButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            upButton.Pressed += new EventHandler(upButton_Pressed);
            // Keeps the up and down buttons above the other controls on the window.
            upButton.BringToFront();
            downButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            downButton.Pressed += new EventHandler(downButton_Pressed);
            downButton.BringToFront();
        }

        void downButton_Pressed(object sender, EventArgs e)
        {
            // The position wraps forward. With 3 pages it goes 0, 1, 2 and then back to 0.
            contentPosition++;
            if (contentPosition >= siteContent.Length)
            {
                contentPosition = 0;
            }
            DrawWindow();
        }

        /// <summary>
        /// Repaints the whole page in order: background, antenna picture, page counter and heading.
        /// Each draw covers the one before it, and Refresh then pushes the result to the screen.
        /// </summary>
        private void DrawWindow()
        {
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(siteContent[contentPosition].Picture, Graphics_ZalriViaForm);
            // The counter is 1-based. Index 0 of 3 pages is drawn as "1/3" at a screen-adjusted
            // position near the top right.
            Graphics_ZalriViaForm.DrawString((Convert.ToString(contentPosition + 1) + "/" + siteContent.Length.ToString()), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(580f, true), SizeAndLocationClass.AdjustToScreenSize(30f, false));
            Graphics_ZalriViaForm.DrawString(siteContent[contentPosition].Heading, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);
            PictureBox_ZalriViaForm.Refresh();
        }

        void upButton_Pressed(object sender, EventArgs e)
        {
            // The position wraps backward. With 3 pages, 0 becomes -1 and is set to 2, the last
            // index.
            contentPosition--;
            if (contentPosition < 0)
            {
                contentPosition = siteContent.Length - 1;
            }
            DrawWindow();
        }

        void backButton_Pressed(object sender, EventArgs e)
        {
            // The current page index is used directly as the list box selection. It is set before
            // DisposeAndClose so the parent shows the antenna last viewed.
            listBox.SelectedIndex = contentPosition;
            zalriViaForm.Visible = true;
            zalriViaForm.Activate();
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            // Handlers are detached before the buttons are disposed. The -= works because a new
            // delegate for the same instance method compares equal to the one added.
            downButton.Pressed -= new EventHandler(downButton_Pressed);
            upButton.Pressed -= new EventHandler(upButton_Pressed);
            backButton.Pressed -= new EventHandler(backButton_Pressed);
            UseFulDisposeMethods.Dispose(backButton);
            UseFulDisposeMethods.Dispose(upButton);
            UseFulDisposeMethods.Dispose(downButton);
            for (int i = 0; i < siteContent.Length; i++)
            {
                // Frees every bitmap built in the constructor, so the form's pictures must not be
                // used after closing.
                siteContent[i].Picture.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        } 
        #endregion

        /// <summary>
        /// A value type holding one page's heading and picture.
        /// </summary>
        private struct SiteContent
        {
            string heading;
            Bitmap picture;
            internal string Heading
            {
                get { return heading; }
                set { heading = value; }
            }

            internal Bitmap Picture
            {
                get { return picture; }
                set { picture = value; }
            }
        }
    }
}
