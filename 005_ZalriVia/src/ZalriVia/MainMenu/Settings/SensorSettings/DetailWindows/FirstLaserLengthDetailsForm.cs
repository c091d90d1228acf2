/*
 * Detail help window that shows one of four pictures with a message, stepped through by Up and
 * Down buttons that wrap at both ends. Setup loads fonts and buttons, copies the form bitmap once
 * as a fixed background, and draws the first page. DrawText then repaints each page from that
 * copy, adding the message, an "n/4" counter, the picture and the tracking text. Back re-enables
 * the form that opened this one and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;                                            //för Label, TextBox, Button and StartuUpForm
using System.Windows.Forms;                                             //för Label, TextBox, Button and StartuUpForm
using ZalriVia.Startup;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows
{       internal class FirstLaserLengthDetailsForm : ZalriViaForm                                              //Huvudklassen som ärver allt från Formklassen
        {       System.ComponentModel.IContainer components = null;

                /// <summary>
                /// Index of the page shown, starting at 0. Up and Down keep it between 0 and
                /// iPicturesToDisplayTotal - 1.
                /// </summary>
                int iNumberToDisplay;
                /// <summary>
                /// Set to 4 in setup, matching the switch cases 0 to 3 in DrawText. An index with
                /// no case there keeps the previous picture and message.
                /// </summary>
                int iPicturesToDisplayTotal;

                PictureBoxButton                UpButton;
                PictureBoxButton                DownButton;
                PictureBoxButton                BackButton;
                
                /// <summary>
                /// Picture for the current page. DrawText reassigns it on every redraw;
                /// DisposeAndClose disposes the last one.
                /// </summary>
                Bitmap                          MessageBitmap;                          

                /// <summary>
                /// Form that opened this window; BackButton_Pressed sets it Enabled again.
                /// </summary>
                ZalriVia.GraphicClasses.ZalriViaForm CallingZalriViaForm;                

                /// <summary>
                /// Every page case in DrawText assigns the same text string to this.
                /// </summary>
                string                          sMessage;

                Font                            TextFont;
                Brush                           TextBrush;

                Bitmap                          ConstantBackGroundToDrawOn;                     //the constant background drawed in every window so that it can be copied to all forms as one

                /// <summary>
                /// Text supplied by the caller and drawn at the form's tracking-label position on
                /// every page.
                /// </summary>
                string                          sTracking;

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer components are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {       if (disposing && (components != null))
                {       components.Dispose();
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
                // FirstLaserLengthDetailsForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoScroll = true;
                this.ClientSize = new System.Drawing.Size(638, 455);
                this.Name = "FirstLaserLengthDetailsForm";
                this.Text = "FirstLaserLengthDetailsForm";
                this.ResumeLayout(false);
        }
        #endregion

        #region constructor
        /// <summary>
        /// mainMenuForm must be set before SetStandardWindowSettings and
        /// AddControlsAndCreateObjects, because both read it.
        /// </summary>
        internal FirstLaserLengthDetailsForm(MainMenuForm mainMenuForm, ZalriVia.GraphicClasses.ZalriViaForm zalriViaForm, string sTracking)
        {       InitializeComponent();                                                                                  //needed to call the constructor for the form

                this.mainMenuForm=mainMenuForm;
                this.sTracking=sTracking;
                this.CallingZalriViaForm=zalriViaForm;

                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                AddControlsAndCreateObjects();
        }
        #endregion

        /// <summary>
        /// The font is scaled to the screen size. The brush is kept in a field so DisposeAndClose
        /// can dispose it.
        /// </summary>
        void SetFontsPensAndBrushes()
        {       TextFont=SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_22f);
                TextBrush=new SolidBrush(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite);
        }

        #region private void AddControlsAndCreateObjects()
        /// <summary>
        /// The order matters. DrawText needs TextFont, TextBrush and ConstantBackGroundToDrawOn, so
        /// fonts, buttons and the background copy are all prepared before the first DrawText call.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {       try
                {       
                        iPicturesToDisplayTotal=4;
                        // DrawText replaces this picture with the one for the current index before
                        // anything is drawn.
                        MessageBitmap=CalriLio.PNGImageNamed.FirstLaserLengt540x395();
                        sMessage=mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;                                                               //a string che used in the TextFile messages that do not have one, (to be the same accross all the window as a default

                        SetFontsPensAndBrushes();

                        ButtonSettings();
                        LabelSettings();

                        // The copy is taken once, after setup and before any page is drawn. Each
                        // redraw therefore starts from this state and not from the previous page.
                        ConstantBackGroundToDrawOn=(Bitmap)Bitmap_ZalriViaForm.Clone();

                        DrawText();
                }
                catch(OutOfMemoryException)
                {       System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                        // After the memory report, a forced collection and a wait for finalizers,
                        // the whole setup is run again from the start.
                        System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        AddControlsAndCreateObjects();                                                  //recursively restart the program
                }
        }
        #endregion
        #region void ButtonSettings()
        void ButtonSettings()
        {       BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);

                UpButton=mainMenuForm.gmc.buttonMet.GetRegularUpButton(mainMenuForm, this);
                UpButton.Pressed += new EventHandler(UpButton_Pressed);
                // Up and Down are brought to the front so they sit above the other controls on the
                // form.
                UpButton.BringToFront();

                DownButton=mainMenuForm.gmc.buttonMet.GetRegularDownButton(mainMenuForm, this);
                DownButton.Pressed+=new EventHandler(DownButton_Pressed);
                DownButton.BringToFront();
        }
        #endregion

        #region DisposeAndClose
        internal override void DisposeAndClose()
        {       if(UpButton!=null)
                {       UpButton.Dispose();
                }
                if(DownButton!=null)
                {       DownButton.Dispose();
                }
                
                if(PictureBox_ZalriViaForm!=null)
                {       PictureBox_ZalriViaForm.Dispose();
                }
                if(BackButton!=null)
                {       BackButton.Dispose();
                }
                if(MessageBitmap!=null)
                {       MessageBitmap.Dispose();
                }
                if(TextBrush!=null)
                {       TextBrush.Dispose();
                }
                if(ConstantBackGroundToDrawOn!=null)
                {       ConstantBackGroundToDrawOn.Dispose();
                }



                if(BackButton!=null)
                {       BackButton.Pressed-=new EventHandler(BackButton_Pressed);
                }
                if(UpButton!=null)
                {       UpButton.Pressed-=new EventHandler(UpButton_Pressed);
                }
                if(DownButton!=null)
                {       DownButton.Pressed-=new EventHandler(DownButton_Pressed);
                }
                if(UpButton!=null)
                {       UpButton.Dispose();
                }
                if(DownButton!=null)
                {       DownButton.Dispose();
                }

                if(PictureBox_ZalriViaForm!=null)
                {       PictureBox_ZalriViaForm.Dispose();
                }
                if(BackButton!=null)
                {       BackButton.Dispose();
                }
                if(MessageBitmap!=null)
                {       MessageBitmap.Dispose();
                }
                if(TextBrush!=null)
                {       TextBrush.Dispose();
                }
                if(ConstantBackGroundToDrawOn!=null)
                {       ConstantBackGroundToDrawOn.Dispose();
                }
                // The form itself is closed and disposed last, after its buttons, bitmaps and
                // brush.
                UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region BackButton_Pressed
        /// <summary>
        /// This form is disabled first, so it takes no more presses while the calling form is
        /// re-enabled and this one closes.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {       this.Enabled=false;
                CallingZalriViaForm.Enabled=true;
                DisposeAndClose();
        }
        #endregion

        #region UpButtonEvent
        /// <summary>
        /// Steps back one page, wrapping from the first to the last. With 4 pages, index 0 becomes
        /// 3 and index 2 becomes 1.
        /// </summary>
        void UpButton_Pressed(object sender, EventArgs e)
        {       if(iNumberToDisplay>0)
                {       iNumberToDisplay--;
                }
                else
                {       iNumberToDisplay=iPicturesToDisplayTotal-1;
                }

                DrawText();
        }
        #endregion
        #region void DownButtonEvent(object sender, EventArgs e)
        /// <summary>
        /// Steps forward one page, wrapping from the last to the first. With 4 pages, index 3
        /// becomes 0 and index 1 becomes 2.
        /// </summary>
        void DownButton_Pressed(object sender, EventArgs e)
        {       if(iNumberToDisplay>=iPicturesToDisplayTotal-1)
                {       iNumberToDisplay=0;
                }
                else
                {       iNumberToDisplay++;
                }

                DrawText();
        }
        #endregion

        #region LabelsSettings
        void LabelSettings()
        {
        }
        #endregion

        #region private void DrawText()
        /// <summary>
        /// Each page is rebuilt from scratch. The green clear shows only where the background copy
        /// does not cover, and the copy hides the previous page's picture and text.
        /// </summary>
        private void DrawText()
        {       Graphics_ZalriViaForm.Clear(Color.Green);
                Graphics_ZalriViaForm.DrawImage(ConstantBackGroundToDrawOn,0,0);

                switch(iNumberToDisplay)
                {       case 0:
                                MessageBitmap=CalriLio.PNGImageNamed.Length_BucketBolt_LaserSensor_Pluss_428x400();
                                sMessage=mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;
                        break;
                                case 1:
                                MessageBitmap=CalriLio.PNGImageNamed.FirstLaserLengt540x395_BracketCloseUp();
                                sMessage=mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;
                        break;
                        case 2:
                                MessageBitmap=CalriLio.PNGImageNamed.FirstLaserLengt540x395_BracketCloseUp_WithSensor();
                                sMessage=mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;
                        break;
                        case 3:
                                MessageBitmap=CalriLio.PNGImageNamed.DetailBBCB_BB_540x395();
                                sMessage=mainMenuForm.allTextStrings.Sensor_ArmLaserSensorPostito__FirstLength;
                        break;
                }

                Graphics_ZalriViaForm.DrawString(sMessage, TextFont, TextBrush,   mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 40);
                // The counter is one-based: index 2 with 4 pages shows "3/4".
                Graphics_ZalriViaForm.DrawString(ZalriVia_ConvertClass.ToString(iNumberToDisplay+1) + "/" + iPicturesToDisplayTotal.ToString(), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), 580, 30);

                mainMenuForm.gmc.graphBitmapMet.DrawDetailWindowPicture(MessageBitmap, Graphics_ZalriViaForm);

                // The tracking text is placed relative to the form's Location, offset by the
                // tracking-label distances.
                Graphics_ZalriViaForm.DrawString(sTracking, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);




                // Refresh makes the picture box repaint, so the newly drawn page appears on
                // screen.
                PictureBox_ZalriViaForm.Refresh();
        }
        #endregion
}}
