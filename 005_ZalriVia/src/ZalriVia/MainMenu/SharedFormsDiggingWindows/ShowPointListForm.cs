using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using ZalriVia.DrawingClasses;
using ZalriVia.Forms;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    /// <summary>
    /// Lists the points of the background map, nearest to the bucket first, over the digging
    /// window. Use hands the chosen point to the method the digging window asked for (pick a
    /// point, pick the first point of a new line, or finish the new line) and shows the digging
    /// window again; Back shows it unchanged.
    /// </summary>
    public class ShowPointListForm : ZalriViaForm
    {
        /// <summary>
        /// What the chosen point is used for.
        /// </summary>
        public enum MethodToCall
        {
            SelectNearestPointFinish,
            ToDoWhenSelectFirstPointCreateLine,
            SelectNearestPointCreateLineFinish
        }

        private readonly DiggingFormBase diggingForm;
        private readonly int[][] indicesInZalriViaBackGroundMapStruct;
        private readonly MethodToCall methodToCall;
        private readonly DrawImageClass drawImageClass;
        private readonly string[] namesOfPoints;

        private PictureBoxButton BackButton;
        private PictureBoxButton UseButton;
        private OneColumnListBox listBox;
        private IContainer components;

        /// <param name="indicesIncoming">For each listed point: its line in
        /// mainMenuForm.zalriViaBackGroundMapStruct and its index in that line, in the order of
        /// namesIncoming (from GPS_GetInfoClass.GetListSortedOnNearestPoint).</param>
        public ShowPointListForm(DiggingFormBase diggingFormIncoming, int[][] indicesIncoming, MethodToCall methodToCallIncoming, DrawImageClass drawImageClassIncoming, string[] namesIncoming)
            : base(diggingFormIncoming.mainMenuForm)
        {
            this.InitializeComponent();
            this.diggingForm = diggingFormIncoming;
            this.indicesInZalriViaBackGroundMapStruct = indicesIncoming;
            this.methodToCall = methodToCallIncoming;
            this.drawImageClass = drawImageClassIncoming;
            this.namesOfPoints = namesIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.UseButton.Pressed += new EventHandler(this.UseButton_Pressed);
            this.listBox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.Navigation_Choose, this.mainMenuForm.allTextStrings.BackGroundMap_NoBackGroundMap, this.mainMenuForm);
            if (this.namesOfPoints.Length != 0)
            {
                for (int i = 0; i < this.namesOfPoints.Length; i++)
                {
                    this.listBox.AddItem(this.namesOfPoints[i]);
                }
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                this.listBox.DrawListBox();
                this.UseButton.Visible = false;
            }
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            int[] chosen = this.indicesInZalriViaBackGroundMapStruct[this.listBox.SelectedIndex];
            switch (this.methodToCall)
            {
                case MethodToCall.SelectNearestPointFinish:
                    this.drawImageClass.gpsGetInfo.SelectNearestPointFinish(chosen[0], chosen[1]);
                    this.drawImageClass.gpsGetInfo.ReDrawGround();
                    this.diggingForm.DrawToScreen();
                    break;
                case MethodToCall.ToDoWhenSelectFirstPointCreateLine:
                    this.drawImageClass.gpsGetInfo.SelectNearestPointFinish(chosen[0], chosen[1]);
                    this.diggingForm.ToDoWhenSelectFirstPointCreateLine();
                    break;
                case MethodToCall.SelectNearestPointCreateLineFinish:
                    this.drawImageClass.gpsGetInfo.SelectNearestPointCreateLineFinish(chosen[0], chosen[1]);
                    this.drawImageClass.gpsGetInfo.ReDrawGround();
                    this.diggingForm.DrawToScreen();
                    break;
            }
            this.ShowDiggingFormAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.ShowDiggingFormAndClose();
        }

        private void ShowDiggingFormAndClose()
        {
            this.diggingForm.Visible = true;
            this.diggingForm.Activate();
            this.DisposeAndClose();
        }

        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
                this.BackButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= new EventHandler(this.UseButton_Pressed);
                this.UseButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(638, 455);
            base.Name = "ShowPointListForm";
            this.Text = "ShowPointListForm";
            base.ResumeLayout(false);
        }
    }
}
