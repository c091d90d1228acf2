using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;


using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using ZalriVia.Sensor.SerialPortIO;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachineDetails
{
    /// <summary>
    /// Summary description for MachineLengthsSummaryDetailsFrom.
    /// </summary>
    internal class MachineLengthsSummaryDetailsFrom : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;

        // Variables for this form's method
        private int iNumberToDisplay;
        private int iPicturesToDisplayTotal;

        #region my variables
        #region mylocal variable
        private PictureBoxButton UpButton;
        private PictureBoxButton DownButton;
        private PictureBoxButton BackButton;
        
        private Bitmap MessageBitmap;
        private ZalriViaForm CallingZalriViaForm;

        private string sMessage;

        private System.Drawing.Font TextFont;
        private System.Drawing.Brush TextBrush;

        // holds everything except the machine bitmap 
        private Bitmap   ConstantBackGroundToDrawOn;

        private bool bArticBoom;
        #endregion
        #endregion 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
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
            // MachineLengthsSummaryDetailsFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "MachineLengthsSummaryDetailsFrom";
            this.Text = "MachineLengthsSummaryDetailsFrom";
            this.ResumeLayout(false);

        }



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        internal MachineLengthsSummaryDetailsFrom(MainMenuForm mainMenuFormIncoming,

                                                    ZalriViaForm zalriViaFormIncoming,
                                                    bool bArticBoomIncoming)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // bring in the main menu form
            mainMenuForm = mainMenuFormIncoming;
            bArticBoom = bArticBoomIncoming;

            // bring in the form that called this one
            CallingZalriViaForm = zalriViaFormIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // add buttons,  and so on
            AddControlsAndCreateObjects();
        }
        private void SetFontsPensAndBrushes()
        {
            TextFont = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
         
            TextBrush = new SolidBrush(ColorDP.ZalriViaWhite);
        }
        /// <summary>
        /// This method under try/catch handles buttons and labels.
        /// Called by constructor.
        /// If repainting, paint component function solves this for us,
        /// if we are done with functions, call dispose(), the method that 
        /// otherwise would handle delete for us.  
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {

                // for up/down button ++/-- purposes
                if (bArticBoom)
                {
                    iPicturesToDisplayTotal = 11;
                }
                else
                {
                    iPicturesToDisplayTotal = 10;
                }
                
                

                // start showing some picture
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.VerifyProcedure_1a_540x395();

                // just a default message
                sMessage = "";

                // fonts, pens, brushes
                SetFontsPensAndBrushes();
                

                


                // fill in some methods
                ButtonSettings();

                

                LabelSettings();

                ConstantBackGroundToDrawOn = (Bitmap)this.Bitmap_ZalriViaForm.Clone();

                DrawText();

            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Do garbage collection.
                System.GC.Collect();

                // Wait for all finalizers to complete before continuing.
                // Without this call to GC.WaitForPendingFinalizers, the
                // worker loop below might execute at the same time as the 
                // finalizers.
                // With this call, the worker loop executes only after all
                // finalizers have been called.
                System.GC.WaitForPendingFinalizers();

                e.ToString();
                AddControlsAndCreateObjects();
            }
        }


        
        #region my methods
        /// <summary>
        /// Sets up the buttons for this form.
        /// </summary>
        private void ButtonSettings()
        {
            // back button
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

            // up button
            UpButton = mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
            this.UpButton.Pressed += new System.EventHandler(this.UpButton_Pressed);
            this.UpButton.BringToFront();

            // down button
            DownButton = mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
            this.DownButton.Pressed += new System.EventHandler(this.DownButton_Pressed);
            this.DownButton.BringToFront(); 
          

         
        }



        /// <summary>
        /// Disposes the buttons, bitmaps and brushes and closes the form.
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
          
            // need to removeeventhandler here.
            if (BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (UpButton != null)
            {
                this.UpButton.Pressed -= new System.EventHandler(this.UpButton_Pressed);
            }
            if (DownButton != null)
            {
                this.DownButton.Pressed -= new System.EventHandler(this.DownButton_Pressed);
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
           

            UseFulDisposeMethods.CloseAndDispose(this);
        }



        /// <summary>
        /// Closes the form and since this is a dialog, returns to the calling form.
        /// </summary>
        /// <param name="sender">Object.</param>
        /// <param name="e">Event arguments.</param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // close this window and return to the calling window.
            this.Enabled = false;
            this.CallingZalriViaForm.Enabled = true;
            DisposeAndClose();
        }



        private void UpButton_Pressed(object sender, System.EventArgs e)
        {
            if (iNumberToDisplay > 0)
            {
                iNumberToDisplay--;
            }
            else
            {
                iNumberToDisplay = iPicturesToDisplayTotal-1;
            }
            DrawText();
        }

        private void DownButton_Pressed(object sender, System.EventArgs e)
        {
            if (iNumberToDisplay >= iPicturesToDisplayTotal-1)
            {
                iNumberToDisplay = 0;
            }
            else
            {
                iNumberToDisplay++;
            }
            DrawText();
        }


        /// <summary>
        /// Label settings.
        /// </summary>
        private void LabelSettings()
        {
            
        }
      


          
        private void DrawText()
        {
            // reset letters
            this.Graphics_ZalriViaForm.Clear(Color.Green);
            // re-draw back ground
            this.Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn, 0,0);

            #region bootm
            // picture 1 (bootm options)

            Bitmap previousBitmap = MessageBitmap;
            if (bArticBoom)
            {
                // Fill in all the lines...
                switch (iNumberToDisplay)
                {
                    case 0:
                        // pin - pin bitmap &  text
                        MessageBitmap = PNGImageNamed.BoomLength_Illustration_SideView_355x249();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoom;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Excavator_NoArm_540x400();
                        sMessage =  mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom;
                        break;
                    // articulated boom additional  
                    case 2:
                        MessageBitmap = PNGImageNamed.ArticBoomLength_Illustration_347x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthArticBoom;
                        break;

                    // DIF artic boom
                    case 3:
                        // and arm length
                        MessageBitmap = PNGImageNamed.ArmLength_Illustration_252x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthArm;
                        break;
                    case 4:
                        // control arm length
                        MessageBitmap = PNGImageNamed.ControlArmLength_Illustration_263x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthCtrl;
                        break;
                    case 5:
                        //verify distances between them
                        MessageBitmap = PNGImageNamed.LowerArmBoltToContBolt_BothBolts_540x395();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm;
                        break;
                    case 6:
                        MessageBitmap = PNGImageNamed.NewUpperArmBoltToCtrlArm_252x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm;
                        break;
                    case 7:
                        // alwo a link length
                        MessageBitmap = PNGImageNamed.LinkArmLength_Illustration_263x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthLink;
                        break;
                    case 8:
                        // boom off heights
                        MessageBitmap = PNGImageNamed.BoomOffset_Right_Illustration_280x263();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
                        break;
                    case 9:
                        // boom off height
                        MessageBitmap = PNGImageNamed.HeightToBoomPin_Illustration_355x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                        break;
                    case 10:
                        MessageBitmap = PNGImageNamed.BoomOffset_Forward_Illustration_300x259();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z;
                        break;
                    
                    default:
                        break;
                }
            }
            else
            {
                // Fill in all the lines...
                switch (iNumberToDisplay)
                {
                    case 0:
                        // pin - pin bitmap &  text
                        MessageBitmap = PNGImageNamed.BoomLength_Illustration_SideView_355x249();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoom;
                        break;
                    case 1:
                        MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Excavator_NoArm_540x400();
                        sMessage =  mainMenuForm.allTextStrings.MachineWizard_TypeOfBoom;
                        break;

                    // DIF artic boom
                    case 2:
                        // and arm length
                        MessageBitmap = PNGImageNamed.ArmLength_Illustration_252x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthArm;
                        break;
                    case 3:
                        // control arm length
                        MessageBitmap = PNGImageNamed.ControlArmLength_Illustration_263x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthCtrl;
                        break;
                    case 4:
                        //verify distances between them
                        MessageBitmap = PNGImageNamed.LowerArmBoltToContBolt_BothBolts_540x395();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthLowerArmBoltToCtrlArm;
                        break;
                    case 5:
                        MessageBitmap = PNGImageNamed.NewUpperArmBoltToCtrlArm_252x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthUpperArmBoltToCtrlArm;
                        break;
                    case 6:
                        // alwo a link length
                        MessageBitmap = PNGImageNamed.LinkArmLength_Illustration_263x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthLink;
                        break;
                    case 7:
                        // boom off heights
                        MessageBitmap = PNGImageNamed.BoomOffset_Right_Illustration_280x263();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoomOff_X;
                        break;
                    case 8:
                        // boom off height
                        MessageBitmap = PNGImageNamed.HeightToBoomPin_Illustration_355x270();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoomOff_Y;
                        break;
                    case 9:
                        MessageBitmap = PNGImageNamed.BoomOffset_Forward_Illustration_300x259();
                        sMessage =  mainMenuForm.allTextStrings.Machine_LengthBoomOff_Z;
                        break;
                        
                    default:
                        break;
                }
            }

            #endregion bootm

            if (previousBitmap != null && previousBitmap != MessageBitmap)
            {
                previousBitmap.Dispose();
            }

            // Draw the chosen lines...
            this.Graphics_ZalriViaForm.DrawString(this.sMessage,
            this.TextFont,
            TextBrush,
            mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40f);


            // draw which picture of how many is shown
            this.Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay + 1) + "/" + this.iPicturesToDisplayTotal.ToString(),
                                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                    new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                    580f,
                                                    30f);

            mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

            this.PictureBox_ZalriViaForm.Refresh();

        }
        
        #endregion
    }
}
