/*
 * Shows the fields of one code list entry in a single multi-line label: category, description,
 * code, type and user comments, each after its localized caption. The text is built with a
 * StringBuilder and assigned to the label once. The label is placed at a scaled offset and sized
 * from the screen width and the Back button's position. Back sets DialogResult to OK and closes
 * the form without opening any other form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.Forms;
using ZalriVia.Forms.Digging;
using SingleCodeList = ZalriVia.Business.Entities.CodeList.SingleCodeList;
using static ZalriVia.Business.Entities.CodeList;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
    /// <summary>
    /// Shows the details of a code list entry.
    /// </summary>
    public class DocumentionInfoFormCodeList : ZalriViaForm
    {
        private LabelDP labelDPMessage;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Entry supplied by the caller; it is only read, to fill the label.
        /// </summary>
        private SingleCodeList singleCodeList;
        private IContainer components;

        public DocumentionInfoFormCodeList(MainMenuForm mainMenuFormIncoming, SingleCodeList singleCodeList)
        {
            InitializeComponent();
            this.singleCodeList = singleCodeList;
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            var stringBuilder = new StringBuilder();
            // Each field becomes one "Caption: value" line, and the lines are joined with "\n". A
            // null value leaves just the caption and colon, because concatenation treats null as
            // empty.
            stringBuilder.Append(mainMenuForm.allTextStrings.Documentation_Category + ": " +
                                 singleCodeList.Category);
            stringBuilder.Append("\n");
            stringBuilder.Append(mainMenuForm.allTextStrings.Documentation_Description + ": " +
                                 singleCodeList.Description);
            stringBuilder.Append("\n");
            stringBuilder.Append(mainMenuForm.allTextStrings.Documentation_EnterCode + ": " +
                                 singleCodeList.Code);
            stringBuilder.Append("\n");
            stringBuilder.Append(mainMenuForm.allTextStrings.String_Type + ": " +
                                 mainMenuForm.gmc.getStringsMethods.GetString(singleCodeList.TypeOfDocumentation)?.ToString());
            stringBuilder.Append("\n");
            stringBuilder.Append(mainMenuForm.allTextStrings.Documentation_Comment + ": " +
                                 singleCodeList.UserComments);

            // The button is created before the label because the label's height depends on the
            // button's Y position.
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            labelDPMessage = new LabelDP(this);
            // The point (20, 40) is scaled to the current screen by AdjustToScreenSize.
            labelDPMessage.Location = SizeAndLocationClass.AdjustToScreenSize(new Point(20, 40), false);
            // The width leaves the left offset as a margin on both sides, and the height ends a
            // scaled 10 above Back. Example: screen width 800 and X 20 give width 760; label Y 40
            // and Back Y 400 give 400 - 40 - 10 = 350 before scaling.
            labelDPMessage.Size = new Size(mainMenuForm.ComputerScreenResolution.Width -
                                           2 * labelDPMessage.Location.X,
                BackButton.Location.Y - labelDPMessage.Location.Y -
                SizeAndLocationClass.AdjustToScreenSize(10));

            labelDPMessage.Text = stringBuilder.ToString();
            // Brought to the front so no other control covers the text.
            labelDPMessage.BringToFront();
            labelDPMessage.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Set before closing, so the result is in place when the form goes away.
            DialogResult = DialogResult.OK;
            DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                // The handler is detached before the button is disposed.
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; the base class then does
            // its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.SuspendLayout();
            // 
            // DocumentionInfoFormCodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DocumentionInfoFormCodeList";
            this.Text = "DocumentionInfoFormCodeList";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
