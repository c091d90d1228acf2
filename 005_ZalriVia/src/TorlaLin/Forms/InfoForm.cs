/*
 * Pages through one detail screen per GNSS antenna, built from the dictionary passed to the
 * constructor. Each entry becomes a SiteContent holding the antenna name and its bitmap on a grey
 * background. contentPosition selects which page DrawWindow paints, along with an "n/total"
 * counter. Up and down move the position with wrap-around and redraw. Back writes the current
 * position into the caller's list box as its selection, re-shows the calling form, and disposes
 * this form together with every page bitmap.
 */
namespace TorlaLin.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using ZalriVia;
    using ZalriVia.GnssPositioning;
    using ZalriVia.SensorModule;
    using ZalriVia.SensorService.Client.EmbeddedLinux;
    using TorlaLin.Controls;
    using TorlaLin.DrawingClasses.GraphicClasses;
    using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
    using TorlaLin.Forms.MainMenu;

    using Microsoft.Win32;

    /// <summary>
    /// Summary description for InfoForm.
    /// </summary>
    public class InfoForm : ZalriViaForm
    {
        /// <summary>
        /// One page: heading text plus the picture for the detail window. Because it is a struct,
        /// copies hold the same Bitmap reference, so disposing Picture through siteContent releases
        /// the bitmap created in the constructor.
        /// </summary>
        private struct SiteContent
        {
            private string heading;
            private Bitmap picture;

            public string Heading
            {
                get { return this.heading; }

                set { this.heading = value; }
            }

            public Bitmap Picture
            {
                get { return this.picture; }

                set { this.picture = value; }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The form that opened this one; it is made visible and activated again when Back is
        /// pressed.
        /// </summary>
        private ZalriViaForm zalriViaForm;

        private PictureBoxButton backButton, upButton, downButton;

        /// <summary>
        /// Pages follow the dictionary's enumeration order. contentPosition is written to
        /// listBox.SelectedIndex on Back, so a page index matches a list box row only if both use
        /// that same order.
        /// </summary>
        private SiteContent[] siteContent;

        /// <summary>
        /// Index of the page shown. It starts at 0, and the up and down handlers keep it within
        /// 0..siteContent.Length - 1.
        /// </summary>
        private int contentPosition;

        private OneColumnListBox listBox;

        public InfoForm(
            MainMenuForm mainMenuFormIncoming,
            ZalriViaForm zalriViaForm,
            Dictionary<GnssAntenna, GnssAntennaInformation> gnssAntennaInformation,
            OneColumnListBox listBox)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;

            this.listBox = listBox;

            this.zalriViaForm = zalriViaForm;

            var siteContentList = new List<SiteContent>();

            // Needs at least one entry. With an empty dictionary siteContent is empty, and
            // DrawWindow's indexing throws IndexOutOfRangeException on the first draw.
            foreach (var item in gnssAntennaInformation)
            {
                var sc = new SiteContent();

                sc.Heading = item.Value.Name;
                sc.Picture =
                    this.mainMenuForm.gmc.graphBitmapMet.GetGreyBackGround(
                        this.mainMenuForm.gmc.graphBitmapMet.GetAntennaBitmap(item.Key));

                siteContentList.Add(sc);
            }

            // The array must be filled before AddControlsAndCreateObjects, because that method
            // draws the first page.
            this.siteContent = siteContentList.ToArray();

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The page is drawn before the buttons are created; up and down are then brought to
            // the front over it.
            this.DrawWindow();

            this.backButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.backButton.Pressed += this.backButton_Pressed;

            this.upButton = this.mainMenuForm.gmc.buttonMet.GetRegularUpButton(this.mainMenuForm, this);
            this.upButton.Pressed += this.upButton_Pressed;
            this.upButton.BringToFront();

            this.downButton = this.mainMenuForm.gmc.buttonMet.GetRegularDownButton(this.mainMenuForm, this);
            this.downButton.Pressed += this.downButton_Pressed;
            this.downButton.BringToFront();
        }

        /// <summary>
        /// Moves to the next page, wrapping from last to first: with 3 pages, position 2 becomes 3,
        /// which is reset to 0.
        /// </summary>
        private void downButton_Pressed(object sender, EventArgs e)
        {
            this.contentPosition++;

            if (this.contentPosition >= this.siteContent.Length)
            {
                this.contentPosition = 0;
            }

            this.DrawWindow();
        }

        /// <summary>
        /// Repaints the whole page. The background goes first to cover the previous page, then the
        /// picture, the counter and the heading, and a final Refresh shows the result.
        /// </summary>
        private void DrawWindow()
        {
            this.mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

            this.mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(
                this.siteContent[this.contentPosition].Picture,
                this.Graphics_ZalriViaForm);

            // The counter is 1-based, so position 0 of 3 pages reads "1/3".
            this.Graphics_ZalriViaForm.DrawString(
                Convert.ToString(this.contentPosition + 1) + "/" + this.siteContent.Length,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(580f, true),
                SizeAndLocationClass.AdjustToScreenSize(30f));

            this.Graphics_ZalriViaForm.DrawString(
                this.siteContent[this.contentPosition].Heading,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f),
                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                40f);

            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Moves to the previous page, wrapping from first to last: with 3 pages, position 0
        /// becomes -1, which is reset to 2.
        /// </summary>
        private void upButton_Pressed(object sender, EventArgs e)
        {
            this.contentPosition--;

            if (this.contentPosition < 0)
            {
                this.contentPosition = this.siteContent.Length - 1;
            }

            this.DrawWindow();
        }

        /// <summary>
        /// The list box selection is set before this form is disposed, so the caller shows the page
        /// last viewed.
        /// </summary>
        private void backButton_Pressed(object sender, EventArgs e)
        {
            this.listBox.SelectedIndex = this.contentPosition;

            this.zalriViaForm.Visible = true;
            this.zalriViaForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Detaches and disposes the three buttons, then disposes each page bitmap made in the
        /// constructor, and finally hands the form to CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            this.downButton.Pressed -= this.downButton_Pressed;
            this.upButton.Pressed -= this.upButton_Pressed;
            this.backButton.Pressed -= this.backButton_Pressed;

            UseFulDisposeMethods.Dispose(this.backButton);
            UseFulDisposeMethods.Dispose(this.upButton);
            UseFulDisposeMethods.Dispose(this.downButton);

            for (int i = 0; i < this.siteContent.Length; i++)
            {
                this.siteContent[i].Picture.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            //
            // Infoform
            //
            this.Text = "InfoForm";
        }

        #endregion
    }
}
