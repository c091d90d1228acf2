/*
 * Shows a list of radio channels, lets the user pick one, and hands the pick to
 * YesNoRadioChannelSwitchForm; Back instead returns to AdvancedSensorSettingsForm or reports an
 * abort to the serial port supervisor. On construction the current channel is read from the six
 * configured sensors and the previously used channel is read as well. Both values must be in place
 * before ListBoxSettings builds the list, because a sensor mismatch changes the list's layout and
 * the index-to-channel mapping that UseRadioChannelButton_Pressed applies later. Three display
 * states are shared by ButtonSettings and LabelSettings: choosing, switch under way, and switch
 * complete. These are chosen by bRadioChannelSwitchOnGoing and bChangeRFChannelComplete. Which
 * constructor ran decides where each button leads and whether a timer keeps pulling the form to
 * the front.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
namespace ZalriVia.MainMenu.Settings.SensorSettings.RadioChannel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.Settings.Hardware.SensorSettings.AdvancedSettings;
    using ZalriVia.Sensor.SerialPortIO;

    /// <summary>
    /// The prepare radio channel switch form.
    /// </summary>
    internal class PrepareRadioChannelSwitchForm : ZalriViaForm
    {
        /// <summary>
        /// When true, UseRadioChannelButton_Pressed writes the mapped channel to the console. Being
        /// static, the switch is shared by every instance of this form.
        /// </summary>
        private static bool bDEBUG;

        /// <summary>
        /// Records which constructor built the form. UseRadioChannelButton_Pressed and
        /// BackButton_Pressed switch on it to choose the next form and the exit path.
        /// </summary>
        private enum enumClassCreatedBy
        {
            /// <summary>
            /// Set by the one-argument constructor. Back opens AdvancedSensorSettingsForm, and Use
            /// opens YesNoRadioChannelSwitchForm through its two-argument constructor.
            /// </summary>
            Constructor1_Default, 
            /// <summary>
            /// Set by the two-argument constructor. Back reports Abort to the serial port
            /// supervisor, and Use opens YesNoRadioChannelSwitchForm through its three-argument
            /// constructor.
            /// </summary>
            Constructor2_PromptingUser
        }

        /// <summary>
        /// Created on demand by ButtonSettings through GetRegularUseButton, and only in the
        /// choosing state. Its Pressed handler is attached once, at creation.
        /// </summary>
        private PictureBoxButton UseRadioChannelButton;

        /// <summary>
        /// Created by ButtonSettings in either the choosing or the complete state whenever it is
        /// not already in Controls. While a switch is under way it is hidden.
        /// </summary>
        private PictureBoxButton BackButton;

        /// <summary>
        /// When true and the switch is not yet complete, both buttons are hidden and LabelSettings
        /// replaces the screen with the wait message.
        /// </summary>
        private bool bRadioChannelSwitchOnGoing;

        /// <summary>
        /// Assigned once in a constructor and only read afterwards, by the two button handlers.
        /// </summary>
        private PrepareRadioChannelSwitchForm.enumClassCreatedBy ClassCreatedBy;

        /// <summary>
        /// Its item order must match the mappings in UseRadioChannelButton_Pressed. In the mismatch
        /// layout, item 0 is the error line and the channels start at index 1; otherwise channel n
        /// sits at index n-1.
        /// </summary>
        private OneColumnListBox AvailableRadioChannelsListBox;

        /// <summary>
        /// Filled by UseRadioChannelButton_Pressed from SelectedIndex and passed on to the
        /// confirmation form. An index with no matching case leaves the previous value in place.
        /// </summary>
        private enumRadioChannelNumber selectedRadioChannelNumber;

        /// <summary>
        /// Result of ReadCurrentRFchannel. ERROR_RF_Mismatch_Btw_Sensors switches the list to the
        /// layout with a leading error line; any other value preselects that channel.
        /// </summary>
        private enumRadioChannelNumber Current_RadioChannel;

        /// <summary>
        /// Read only to tag channels 1 to 6 as last used, and only in the mismatch layout.
        /// </summary>
        private enumRadioChannelNumber Previous_RadioChannel;

        /// <summary>
        /// True only for the prompting constructor. It decides whether the five-second re-raise
        /// timer is created and whether the button handlers stop it.
        /// </summary>
        private bool bAutomaticallyBringThisFormToFront;

        /// <summary>
        /// Exists only when bAutomaticallyBringThisFormToFront is true; otherwise it stays null.
        /// </summary>
        private Timer windowsFormsTimer;

        /// <summary>
        /// When true, LabelSettings shows the outcome text and ButtonSettings offers only the Back
        /// button.
        /// </summary>
        private bool bChangeRFChannelComplete;

        /// <summary>
        /// Chooses between the success and the failure text. It is read only once
        /// bChangeRFChannelComplete is true.
        /// </summary>
        private bool bChangeRFChannelSuccessful;

        /// <summary>
        /// Designer container, disposed in Dispose(bool) when it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Default entry, without the re-raise timer; Back from here returns to the advanced sensor
        /// settings.
        /// </summary>
        internal PrepareRadioChannelSwitchForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            // mainMenuForm and both flags must be set before AddControlsAndCreateObjects, because
            // that method reads all of them.
            this.mainMenuForm = mainMenuFormIncoming;
            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            this.bAutomaticallyBringThisFormToFront = false;

            // Runs last: it reads the sensors, then builds the buttons, the label and the list.
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// The value of bDummyBool is never read; passing it only selects this overload, which
        /// marks the form as prompting the user.
        /// </summary>
        internal PrepareRadioChannelSwitchForm(MainMenuForm mainMenuFormIncoming, bool bDummyBool)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.ClassCreatedBy = enumClassCreatedBy.Constructor2_PromptingUser;
            // Makes AddControlsAndCreateObjects start the timer that keeps the form in front.
            this.bAutomaticallyBringThisFormToFront = true;

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Fixed order: optional timer, current and previous channel, window settings, buttons,
        /// label, list. On OutOfMemoryException it shows two message boxes, disposes the picture
        /// box and any existing buttons, forces a collection, and then runs the whole sequence
        /// again from the top.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                if (this.bAutomaticallyBringThisFormToFront)
                {
                    // Only the prompting path gets the timer. Enabling it starts ticks every 5000
                    // ms, that is every five seconds, until a button handler disables it.
                    this.windowsFormsTimer = new Timer();
                    this.windowsFormsTimer.Tick += this.windowsFormsTimer_Tick;
                    this.windowsFormsTimer.Interval = 5000;
                    this.windowsFormsTimer.Enabled = true;
                }

                // Passes the six sensor identities held by serialPortSupervisor. The code below
                // treats ERROR_RF_Mismatch_Btw_Sensors as one possible result, alongside CH1_0x1A
                // to CH16_0x0B.
                this.Current_RadioChannel =
                    this.mainMenuForm.ex.ReadCurrentRFchannel(
                        this.mainMenuForm.serialPortSupervisor._SensorOneIs,
                        this.mainMenuForm.serialPortSupervisor._SensorTwoIs, 
                        this.mainMenuForm.serialPortSupervisor._SensorThreeIs,
                        this.mainMenuForm.serialPortSupervisor._SensorFourIs, 
                        this.mainMenuForm.serialPortSupervisor._SensorFiveIs,
                        this.mainMenuForm.serialPortSupervisor._SensorSixIs);
                // Used only to mark the last-used entry in the mismatch layout.
                this.Previous_RadioChannel = this.mainMenuForm.ex.ReadPreviouslyUsedRFchannel();
                // Applied before anything is drawn, so buttons and text land on a form that
                // already has its standard window settings.
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // At construction both state flags are false, so this creates the Back and Use
                // buttons and attaches their handlers.
                this.ButtonSettings();
                // At construction both state flags are false, so this draws only the mode tracking
                // text.
                this.LabelSettings();
                // Must follow the two channel reads, since both the layout and the preselected row
                // depend on them.
                this.ListBoxSettings();
            }
            catch (OutOfMemoryException exception)
            {
                // Lets the user know that a retry follows and reports the managed heap size before
                // collection.
                MessageBox.Show(
                    "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() ="
                                + GC.GetTotalMemory(false));
                // Releases the form's picture box and the buttons so their memory can be reclaimed
                // before the retry.
                this.PictureBox_ZalriViaForm.Dispose();

                if (this.UseRadioChannelButton != null) this.UseRadioChannelButton.Dispose();
                if (this.BackButton != null) this.BackButton.Dispose();

                GC.Collect();
                GC.WaitForPendingFinalizers();

                exception.ToString();

                // Retries the full setup. Each retry repeats the channel reads and the control
                // creation from the start.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Called by both button handlers after the next form has been shown. It disposes the child
        /// controls, detaches the timer and button handlers, and then closes and disposes the form
        /// itself.
        /// </summary>
        public override void DisposeAndClose()
        {
            // clean up and dispose of objects ---------------------------------
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.UseRadioChannelButton != null) this.UseRadioChannelButton.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.AvailableRadioChannelsListBox != null) this.AvailableRadioChannelsListBox.Dispose();


            // remove event handlers -------------------------------------------
            if (this.windowsFormsTimer != null)
                this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;

            if (this.BackButton != null) this.BackButton.Pressed -= this.BackButton_Pressed;
            if (this.UseRadioChannelButton != null)
                this.UseRadioChannelButton.Pressed -= this.UseRadioChannelButton_Pressed;
            if (this.BackButton != null) this.BackButton.Pressed -= this.BackButton_Pressed;

            // close and dispose this form -------------------------------------
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.UseRadioChannelButton != null) this.UseRadioChannelButton.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.AvailableRadioChannelsListBox != null) this.AvailableRadioChannelsListBox.Dispose();

            // Last step; from here on the form must not be used.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Fires every five seconds while the timer is enabled. It raises, shows and focuses the
        /// form so it stays in front while the user is being prompted; either button handler
        /// disables the timer and detaches this handler.
        /// </summary>
        private void windowsFormsTimer_Tick(object sender, EventArgs e)
        {
            this.BringToFront();
            this.Visible = true;
            this.Show();
            this.Focus();
        }

        /// <summary>
        /// Draws one of three states on Graphics_ZalriViaForm. Choosing: mode tracking text at the
        /// form's Location plus the tracking offsets. Switch under way: black background and the
        /// wait message. Complete: black background and the success or failure message. The wait
        /// and outcome texts use a 20-point font in a rectangle from (50,50) with full-screen label
        /// size, scaled to the screen.
        /// </summary>
        private void LabelSettings()
        {
            if (this.bChangeRFChannelComplete == false)
            {
                // Clears old content so the wait message is not drawn over the choosing view.
                if (this.bRadioChannelSwitchOnGoing)
                        this.Graphics_ZalriViaForm.Clear(Color.Black);

                // Only in the choosing state; the position is the form's screen Location shifted
                // by FormTrackingLabelDistanceFromSide and FormTrackingLabelDistanceFromTop.
                if (this.bRadioChannelSwitchOnGoing == false)
                        this.Graphics_ZalriViaForm.DrawString(
                            this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                if (this.bRadioChannelSwitchOnGoing)
                {
                    this.Graphics_ZalriViaForm.DrawString(
                        this.mainMenuForm.allTextStrings.Sensor_WaitWhileChangingRadioChannel, 
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                        SizeAndLocationClass.AdjustToScreenSize(
                            new RectangleF(50, 50, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth, 
                                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                    // Invalidate makes the picture box repaint, so the new drawing becomes
                    // visible.
                    this.PictureBox_ZalriViaForm.Invalidate();
                }
            }
            else
            {
                // Outcome view: everything drawn before is wiped first.
                this.Graphics_ZalriViaForm.Clear(Color.Black);

                // For example, a complete and successful switch shows Radio_RFchangeSuccessful; a
                // complete but failed switch shows Radio_RFchangeFailedTryAgain instead.
                if (this.bChangeRFChannelSuccessful)
                    this.Graphics_ZalriViaForm.DrawString(
                        this.mainMenuForm.allTextStrings.Radio_RFchangeSuccessful, 
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                        new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                        SizeAndLocationClass.AdjustToScreenSize(
                            new RectangleF(50, 50, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
                else
                    this.Graphics_ZalriViaForm.DrawString(
                        this.mainMenuForm.allTextStrings.Radio_RFchangeFailedTryAgain,
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), 
                        new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 
                        SizeAndLocationClass.AdjustToScreenSize(
                            new RectangleF(50, 50, this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                this.PictureBox_ZalriViaForm.Invalidate();
            }
        }

        /// <summary>
        /// Builds the list in one of two layouts. With a sensor mismatch it holds the error line
        /// followed by channels 1 to 3, 6 or 16, giving 4, 7 or 17 items, and row 0 is selected.
        /// Otherwise it holds channels 1 to 3, 6 or 16, and the row of the current channel is
        /// preselected. The result is drawn at the end.
        /// </summary>
        private void ListBoxSettings()
        {
            this.AvailableRadioChannelsListBox = new OneColumnListBox(
                this, 
                this.mainMenuForm.allTextStrings.Radio_RadioChannels + ":", 
                string.Empty, 
                this.mainMenuForm);

            // Mismatch layout: the leading error row shifts every channel down by one index.
            if (this.Current_RadioChannel == enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)
            {
                this.AvailableRadioChannelsListBox.AddItem(
                    this.mainMenuForm.allTextStrings.Radio_ErrorDifferentFreq);

                // The last-used suffix is appended to the channel that matches
                // Previous_RadioChannel. For example, Previous_RadioChannel CH2_0x19 makes row 2
                // read channel 2 followed by the last-used text.
                if (this.Previous_RadioChannel == enumRadioChannelNumber.CH1_0x1A)
                    this.AvailableRadioChannelsListBox.AddItem(
                        this.mainMenuForm.allTextStrings.Radio_Channel + " 1  (" + this.mainMenuForm.allTextStrings.Radio_LastUsed + ")");
                else
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 1");

                if (this.Previous_RadioChannel == enumRadioChannelNumber.CH2_0x19)
                    this.AvailableRadioChannelsListBox.AddItem(
                        this.mainMenuForm.allTextStrings.Radio_Channel + " 2  (" + this.mainMenuForm.allTextStrings.Radio_LastUsed + ")");
                else
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 2");

                if (this.Previous_RadioChannel == enumRadioChannelNumber.CH3_0x18)
                    this.AvailableRadioChannelsListBox.AddItem(
                        this.mainMenuForm.allTextStrings.Radio_Channel + " 3  (" + this.mainMenuForm.allTextStrings.Radio_LastUsed + ")");
                else
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 3");


                // Channels 4 to 6 are added for both the six and the sixteen type. Channels 7 to
                // 16 are added only for sixteen, and they carry no last-used suffix.
                if (MainMenuForm.typeOfRadioChannel == TorlaLin.Enums.TypeOfRadioChannelSwitch.six
                    || MainMenuForm.typeOfRadioChannel == TorlaLin.Enums.TypeOfRadioChannelSwitch.sixteen)
                {
                    if (this.Previous_RadioChannel == enumRadioChannelNumber.CH4_0x17)
                        this.AvailableRadioChannelsListBox.AddItem(
                            this.mainMenuForm.allTextStrings.Radio_Channel + " 4  (" + this.mainMenuForm.allTextStrings.Radio_LastUsed + ")");
                    else
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 4");

                    if (this.Previous_RadioChannel == enumRadioChannelNumber.CH5_0x16)
                        this.AvailableRadioChannelsListBox.AddItem(
                            this.mainMenuForm.allTextStrings.Radio_Channel + " 5  (" + this.mainMenuForm.allTextStrings.Radio_LastUsed + ")");
                    else
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 5");

                    if (this.Previous_RadioChannel == enumRadioChannelNumber.CH6_0x15)
                        this.AvailableRadioChannelsListBox.AddItem(
                            this.mainMenuForm.allTextStrings.Radio_Channel + " 6  (" + this.mainMenuForm.allTextStrings.Radio_LastUsed + ")");
                    else
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 6");

                    if (MainMenuForm.typeOfRadioChannel == TorlaLin.Enums.TypeOfRadioChannelSwitch.sixteen)
                    {
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 7");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 8");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 9");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 10");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 11");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 12");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 13");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 14");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 15");
                        this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 16");
                    }
                }

                // Preselects the error row. If Use is pressed without a new choice,
                // selectedRadioChannelNumber stays ERROR_RF_Mismatch_Btw_Sensors and no
                // confirmation form opens.
                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                this.AvailableRadioChannelsListBox.ChosenItem = 0;
            }
            else
            {
                // Normal layout: channel n goes to index n-1, and channels 1 to 3 are always
                // present.
                this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 1");
                this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 2");
                this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 3");

                if (MainMenuForm.typeOfRadioChannel == TorlaLin.Enums.TypeOfRadioChannelSwitch.six)
                {
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 4");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 5");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 6");
                }
                else if (MainMenuForm.typeOfRadioChannel == TorlaLin.Enums.TypeOfRadioChannelSwitch.sixteen)
                {
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 4");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 5");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 6");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 7");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 8");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 9");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 10");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 11");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 12");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 13");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 14");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 15");
                    this.AvailableRadioChannelsListBox.AddItem(this.mainMenuForm.allTextStrings.Radio_Channel + " 16");
                }

                // Preselects the current channel's row within the configured range. For example,
                // with type sixteen and CH5_0x16 the selection is index 4, the fifth row. With
                // type three, a current channel such as CH4_0x17 has no row, so the default case
                // selects index 0.
                switch (MainMenuForm.typeOfRadioChannel)
                {
                    case TorlaLin.Enums.TypeOfRadioChannelSwitch.sixteen:
                        switch (this.Current_RadioChannel)
                        {
                            case enumRadioChannelNumber.CH1_0x1A:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                                this.AvailableRadioChannelsListBox.ChosenItem = 0;
                                break;
                            case enumRadioChannelNumber.CH2_0x19:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 1;
                                this.AvailableRadioChannelsListBox.ChosenItem = 1;
                                break;
                            case enumRadioChannelNumber.CH3_0x18:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 2;
                                this.AvailableRadioChannelsListBox.ChosenItem = 2;
                                break;
                            case enumRadioChannelNumber.CH4_0x17:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 3;
                                this.AvailableRadioChannelsListBox.ChosenItem = 3;
                                break;
                            case enumRadioChannelNumber.CH5_0x16:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 4;
                                this.AvailableRadioChannelsListBox.ChosenItem = 4;
                                break;
                            case enumRadioChannelNumber.CH6_0x15:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 5;
                                this.AvailableRadioChannelsListBox.ChosenItem = 5;
                                break;
                            case enumRadioChannelNumber.CH7_0x14:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 6;
                                this.AvailableRadioChannelsListBox.ChosenItem = 6;
                                break;
                            case enumRadioChannelNumber.CH8_0x13:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 7;
                                this.AvailableRadioChannelsListBox.ChosenItem = 7;
                                break;
                            case enumRadioChannelNumber.CH9_0x12:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 8;
                                this.AvailableRadioChannelsListBox.ChosenItem = 8;
                                break;
                            case enumRadioChannelNumber.CH10_0x11:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 9;
                                this.AvailableRadioChannelsListBox.ChosenItem = 9;
                                break;
                            case enumRadioChannelNumber.CH11_0x10:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 10;
                                this.AvailableRadioChannelsListBox.ChosenItem = 10;
                                break;
                            case enumRadioChannelNumber.CH12_0x0F:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 11;
                                this.AvailableRadioChannelsListBox.ChosenItem = 11;
                                break;
                            case enumRadioChannelNumber.CH13_0x0E:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 12;
                                this.AvailableRadioChannelsListBox.ChosenItem = 12;
                                break;
                            case enumRadioChannelNumber.CH14_0x0D:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 13;
                                this.AvailableRadioChannelsListBox.ChosenItem = 13;
                                break;
                            case enumRadioChannelNumber.CH15_0x0C:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 14;
                                this.AvailableRadioChannelsListBox.ChosenItem = 14;
                                break;
                            case enumRadioChannelNumber.CH16_0x0B:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 15;
                                this.AvailableRadioChannelsListBox.ChosenItem = 15;
                                break;
                            default:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                                this.AvailableRadioChannelsListBox.ChosenItem = 0;
                                break;
                        }

                        break;
                    case TorlaLin.Enums.TypeOfRadioChannelSwitch.six:
                        switch (this.Current_RadioChannel)
                        {
                            case enumRadioChannelNumber.CH1_0x1A:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                                this.AvailableRadioChannelsListBox.ChosenItem = 0;
                                break;
                            case enumRadioChannelNumber.CH2_0x19:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 1;
                                this.AvailableRadioChannelsListBox.ChosenItem = 1;
                                break;
                            case enumRadioChannelNumber.CH3_0x18:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 2;
                                this.AvailableRadioChannelsListBox.ChosenItem = 2;
                                break;
                            case enumRadioChannelNumber.CH4_0x17:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 3;
                                this.AvailableRadioChannelsListBox.ChosenItem = 3;
                                break;
                            case enumRadioChannelNumber.CH5_0x16:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 4;
                                this.AvailableRadioChannelsListBox.ChosenItem = 4;
                                break;
                            case enumRadioChannelNumber.CH6_0x15:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 5;
                                this.AvailableRadioChannelsListBox.ChosenItem = 5;
                                break;
                            default:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                                this.AvailableRadioChannelsListBox.ChosenItem = 0;
                                break;
                        }

                        break;
                    case TorlaLin.Enums.TypeOfRadioChannelSwitch.three:
                        switch (this.Current_RadioChannel)
                        {
                            case enumRadioChannelNumber.CH1_0x1A:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                                this.AvailableRadioChannelsListBox.ChosenItem = 0;
                                break;
                            case enumRadioChannelNumber.CH2_0x19:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 1;
                                this.AvailableRadioChannelsListBox.ChosenItem = 1;
                                break;
                            case enumRadioChannelNumber.CH3_0x18:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 2;
                                this.AvailableRadioChannelsListBox.ChosenItem = 2;
                                break;
                            default:
                                this.AvailableRadioChannelsListBox.SelectedIndex = 0;
                                this.AvailableRadioChannelsListBox.ChosenItem = 0;
                                break;
                        }

                        break;
                }
            }

            // Drawn only after the items and the selection are set, so the first drawing already
            // shows the highlighted row.
            this.AvailableRadioChannelsListBox.DrawListBox();
        }

        /// <summary>
        /// Matches the three states of LabelSettings. Choosing shows Back and Use, switch under way
        /// hides both, and complete shows only Back. The Controls.Contains test decides between
        /// showing or hiding an existing button and creating it through gmc.buttonMet. Handlers are
        /// attached only in the creation branches.
        /// </summary>
        private void ButtonSettings()
        {
            if (this.bChangeRFChannelComplete == false)
            {
                if (this.bRadioChannelSwitchOnGoing)
                {
                    // While the switch is under way, the buttons are hidden and sent behind the
                    // other controls.
                    if (this.Controls.Contains(this.BackButton))
                    {
                        this.BackButton.Visible = false;
                        this.BackButton.SendToBack();
                    }

                    if (this.Controls.Contains(this.UseRadioChannelButton))
                    {
                        this.UseRadioChannelButton.Visible = false;
                        this.UseRadioChannelButton.SendToBack();
                    }
                }
                else
                {
                    if (this.Controls.Contains(this.BackButton))
                    {
                        this.BackButton.Visible = true;
                        this.BackButton.BringToFront();
                    }
                    else
                    {
                        // The button is created only when Controls does not contain it; the form
                        // itself is passed to the factory, and the Pressed handler is attached
                        // here.
                        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                        this.BackButton.Pressed += this.BackButton_Pressed;
                        this.BackButton.BringToFront();
                    }

                    if (this.Controls.Contains(this.UseRadioChannelButton))
                    {
                        this.UseRadioChannelButton.Visible = true;
                        this.UseRadioChannelButton.BringToFront();
                    }
                    else
                    {
                        this.UseRadioChannelButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(
                            this.mainMenuForm, this);
                        this.UseRadioChannelButton.Pressed += this.UseRadioChannelButton_Pressed;
                        this.UseRadioChannelButton.BringToFront();
                    }
                }
            }
            else
            {
                // Complete state: Back is the only exit offered, and the Use button is left
                // untouched.
                if (this.Controls.Contains(this.BackButton))
                {
                    this.BackButton.Visible = true;
                    this.BackButton.BringToFront();
                }
                else
                {
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += this.BackButton_Pressed;
                    this.BackButton.BringToFront();
                }
            }
        }

        /// <summary>
        /// Stops the re-raise timer when it is running, then maps SelectedIndex to a channel
        /// according to the layout built by ListBoxSettings. For any real channel it opens the
        /// confirmation form through the overload that matches ClassCreatedBy and closes this form.
        /// For the error row it does nothing, and the form stays open.
        /// </summary>
        private void UseRadioChannelButton_Pressed(object sender, EventArgs e)
        {
            // Stopping the timer keeps this form from pulling itself in front of the confirmation
            // form.
            if (this.bAutomaticallyBringThisFormToFront)
            {
                this.windowsFormsTimer.Enabled = false;
                if (this.windowsFormsTimer != null) this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
            }

            // Mismatch layout: index 0 is the error row and index n is channel n; for example,
            // index 3 maps to CH3_0x18.
            if (this.Current_RadioChannel == enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)
                switch (this.AvailableRadioChannelsListBox.SelectedIndex)
                {
                    case 0:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors;
                        break;
                    case 1:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH1_0x1A;
                        break;
                    case 2:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH2_0x19;
                        break;
                    case 3:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH3_0x18;
                        break;
                    case 4:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH4_0x17;
                        break;
                    case 5:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH5_0x16;
                        break;
                    case 6:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH6_0x15;
                        break;
                    case 7:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH7_0x14;
                        break;
                    case 8:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH8_0x13;
                        break;
                    case 9:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH9_0x12;
                        break;
                    case 10:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH10_0x11;
                        break;
                    case 11:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH11_0x10;
                        break;
                    case 12:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH12_0x0F;
                        break;
                    case 13:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH13_0x0E;
                        break;
                    case 14:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH14_0x0D;
                        break;
                    case 15:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH15_0x0C;
                        break;
                    case 16:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH16_0x0B;
                        break;
                }

            // The two conditions are mutually exclusive, so only one mapping runs. Normal layout:
            // index n maps to channel n+1; for example, index 4 maps to CH5_0x16 and index 15 maps
            // to CH16_0x0B.
            if (this.Current_RadioChannel != enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)
                switch (this.AvailableRadioChannelsListBox.SelectedIndex)
                {
                    case 0:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH1_0x1A;
                        break;
                    case 1:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH2_0x19;
                        break;
                    case 2:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH3_0x18;
                        break;
                    case 3:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH4_0x17;
                        break;
                    case 4:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH5_0x16;
                        break;
                    case 5:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH6_0x15;
                        break;
                    case 6:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH7_0x14;
                        break;
                    case 7:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH8_0x13;
                        break;
                    case 8:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH9_0x12;
                        break;
                    case 9:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH10_0x11;
                        break;
                    case 10:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH11_0x10;
                        break;
                    case 11:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH12_0x0F;
                        break;
                    case 12:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH13_0x0E;
                        break;
                    case 13:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH14_0x0D;
                        break;
                    case 14:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH15_0x0C;
                        break;
                    case 15:
                        this.selectedRadioChannelNumber = enumRadioChannelNumber.CH16_0x0B;
                        break;
                }

            if (bDEBUG)
                Console.WriteLine(
                    "\nPrepareRadioChannelSwitchForm.UseRadioChannelButton_Pressed(): selectedRadioChannelNumber = "
                    + this.selectedRadioChannelNumber);

            // Only a real channel moves on to confirmation; the error row leaves the user on this
            // form.
            if (this.selectedRadioChannelNumber != enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors)
                switch (this.ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        // The new form is made visible and activated before this one is disposed,
                        // so a form stays on screen throughout.
                        YesNoRadioChannelSwitchForm YesNoRadioChannelSwitchForm = new YesNoRadioChannelSwitchForm(
                            this.mainMenuForm, this.selectedRadioChannelNumber);

                        YesNoRadioChannelSwitchForm.Visible = true;
                        YesNoRadioChannelSwitchForm.Activate();
                        this.DisposeAndClose();

                        break;

                    case enumClassCreatedBy.Constructor2_PromptingUser:
                        // The prompting path uses the three-argument overload and passes false.
                        YesNoRadioChannelSwitchForm YesNoRadioChannelSwitchFormSpecial = new YesNoRadioChannelSwitchForm(
                            this.mainMenuForm, this.selectedRadioChannelNumber, false);

                        YesNoRadioChannelSwitchFormSpecial.Visible = true;
                        YesNoRadioChannelSwitchFormSpecial.Activate();
                        this.DisposeAndClose();
                        break;
                }
        }

        /// <summary>
        /// Stops the timer when it is running, then leaves in the way ClassCreatedBy calls for.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (this.bAutomaticallyBringThisFormToFront)
            {
                this.windowsFormsTimer.Enabled = false;
                if (this.windowsFormsTimer != null) this.windowsFormsTimer.Tick -= this.windowsFormsTimer_Tick;
            }

            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Default path: goes back to the advanced sensor settings and passes 4.
                    AdvancedSensorSettingsForm advancedSensorSettingsForm = new AdvancedSensorSettingsForm(
                        this.mainMenuForm, 4);

                    advancedSensorSettingsForm.Visible = true;
                    advancedSensorSettingsForm.Activate();
                    this.DisposeAndClose();
                    break;

                case enumClassCreatedBy.Constructor2_PromptingUser:
                    // Prompting path: reports enumRF_Switch_Failed_UserDecidedTo.Abort to the
                    // serial port supervisor, then closes without opening another form.
                    this.mainMenuForm.serialPortSupervisor.RF_Switch_Status(
                        enumRF_Switch_Failed_UserDecidedTo.Abort);
                    this.DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Standard WinForms disposal: when disposing is true the designer container is released,
        /// and then the base form disposes itself.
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
        /// Designer layout: DPI scaling based on 96 dpi, autoscroll on, and a client area of 638 by
        /// 455. Layout is suspended while these are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "PrepareRadioChannelSwitchForm";
            this.Text = "PrepareRadioChannelSwitchForm";
            this.ResumeLayout(false);
        }
    }
}
