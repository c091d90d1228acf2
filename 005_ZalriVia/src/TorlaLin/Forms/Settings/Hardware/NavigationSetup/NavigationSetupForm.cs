/*
 * Lists the stored navigation setups sorted by name, each with its correction signal source in a
 * second column, and lets the operator view, create, delete or make one the current setup. Use
 * stores the current setup and sets a flag that Back later reads. On Back with ZalriVia GNSS, when
 * that flag or the base-setup flag is set, receiver settings are pushed on a thread-pool worker
 * while the form shows a wait, and that worker ends the wait. Back then routes to the digging
 * view, an NTRIP error form or the position-system screen. Each button handler except Use ends
 * with DisposeAndClose.
 */
using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Enums;
using ZalriVia.MachineSensors;
using ZalriVia.SensorService.Portable;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.GPS.GPSSetup;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using System;
using System.Threading;
using System.Windows.Forms;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup
{
    public class NavigationSetupForm : ZalriViaForm
    {
        /// <summary>
        /// The three flags are stored before AddControlsAndCreateObjects runs, because that method
        /// reads fromDiggingForm to hide buttons.
        /// </summary>
        public NavigationSetupForm(MainMenuForm mainMenuFormIncoming, bool bFromDiggingWarningsFormIncoming, bool bFromSetupBaseIncoming, bool fromDiggingForm)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDiggingForm = fromDiggingForm;
            this.bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            this.bFromSetupBase = bFromSetupBaseIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the machine-mode tracking text and the two column headings straight onto the
            // form's graphics, before any controls are created.
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.mainMenuForm.gmc.drawStringMet.DrawDoubleHeadingTwoColumnListBox(this.Graphics_ZalriViaForm, this.mainMenuForm.allTextStrings.String_Name, this.mainMenuForm.allTextStrings.Navigation_Setup);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.ViewButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
            this.ViewButton.Pressed += this.ViewButton_Pressed;
            this.NewButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
            this.NewButton.Pressed += this.NewButton_Pressed;
            this.DeleteButton = this.mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(this.mainMenuForm, this);
            this.DeleteButton.Pressed += this.DeleteButton_Pressed;
            this.UseButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(this.mainMenuForm, this);
            this.UseButton.Pressed += this.UseButton_Pressed;
            // Both column headings are empty here because the headings were already drawn on the
            // form just above.
            this.listBox = new TwoColumnListBox(this, "", "", this.mainMenuForm);
            // Names are sorted with the default string comparison, so rows appear in alphabetical
            // order whatever order storage returns them in.
            string[] array = this.mainMenuForm.ex.GetAllNavigationSetupNames();
            Array.Sort<string>(array);
            for (int i = 0; i < array.Length; i++)
            {
                this.listBox.AddItem(array[i]);
                // The second column shows the correction source stored for that setup name, turned
                // into display text.
                this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.ReturnRefSignalString(this.mainMenuForm.ex.ReadCposOrBase(array[i]), this.mainMenuForm));
                // The row whose name equals the stored current setup becomes ChosenItem; with
                // duplicate names the last match wins. Example: names B, A, C sort to A, B, C, and
                // a current setup of C gives ChosenItem 2.
                if (array[i] == this.mainMenuForm.ex.ReadCurrentNavigationSetup())
                {
                    this.listBox.ChosenItem = i;
                }
            }
            // With no rows there is no index to select, so the list is only drawn; otherwise the
            // current setup's row becomes the selection.
            if (this.listBox.NumberOfItems == 0)
            {
                this.listBox.DrawListBox();
            }
            else
            {
                this.listBox.SelectedIndex = this.listBox.ChosenItem;
            }
            // Example: no rows hides Delete, Use and View; exactly one row keeps Delete and View
            // but hides Use; two or more keep all of them.
            if (this.listBox.NumberOfItems == 0)
            {
                this.DeleteButton.Visible = false;
                this.UseButton.Visible = false;
                this.ViewButton.Visible = false;
            }
            if (this.listBox.NumberOfItems < 2)
            {
                this.UseButton.Visible = false;
            }
            // When opened from the digging form only Back and, with two or more rows, Use stay
            // visible.
            if (this.fromDiggingForm)
            {
                this.DeleteButton.Visible = false;
                this.NewButton.Visible = false;
                this.ViewButton.Visible = false;
            }
            // The handler is attached after the initial selection is set, so that first selection
            // does not run it.
            this.listBox.SelectedIndexChanged += this.listBox_SelectedIndexChanged;
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // View is shown only while the selection is on the current setup's row. Example: with
            // ChosenItem 2, selecting row 0 hides View and selecting row 2 shows it again.
            if (this.listBox.ChosenItem == this.listBox.SelectedIndex && !this.fromDiggingForm)
            {
                this.ViewButton.Visible = true;
                return;
            }
            this.ViewButton.Visible = false;
        }

        /// <summary>
        /// Runs on a thread-pool thread queued by BackButton_Pressed. For brands other than
        /// ZalriVia GNSS it returns at once without calling StopWait.
        /// </summary>
        private void SetSettingsGPS(object obj)
        {
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
            {
                return;
            }
            this.mainMenuForm.GnssController.SetSettingsGPS(false, true);
            // StartWait disables the form once its wait has begun; stopping earlier would be undone.
            while (Enabled)
            { Thread.Sleep(100); }
            // For CPOS it polls the NTRIP client once a second, up to 30 times (about 30 seconds),
            // leaving early once access has finished. Only an OK status counts as success.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS)
            {
                for (int i = 0; i < 30; i++)
                {
                    if (UsefulBoolMethods.NTRIPACCESSFINISHED(this.mainMenuForm.GnssController.rover.NtripClientStatus))
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                bool flag = this.mainMenuForm.GnssController.rover.NtripClientStatus == ZalriVia.GnssPositioning.NtripClientStatus.OK;
                base.StopWait(flag, this.mainMenuForm.allTextStrings.Navigation_Setup + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
                return;
            }
            // For other correction sources the settings push is reported as a success without any
            // further check.
            base.StopWait(true, this.mainMenuForm.allTextStrings.Navigation_Setup + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled and stays open while the confirmation form is shown. The flag
            // set next makes BackButton_Pressed push receiver settings later.
            base.Enabled = false;
            this.bUSeButtonPressed = true;
            this.listBox.ChosenItem = this.listBox.SelectedIndex;
            // ChosenItem is updated first so that the stored name and the name shown in the
            // confirmation both come from the same row.
            this.mainMenuForm.ex.StoreCurrentNavigationSetup(this.listBox.ItemName(this.listBox.ChosenItem), this.mainMenuForm);
            new TellThingsHaveBeenChosenForm(this, this.mainMenuForm, this.listBox.ItemName(this.listBox.ChosenItem), this.mainMenuForm.allTextStrings.Navigation_Choose)
            {
                Visible = true
            }.Activate();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // The yes/no form gets the selected setup's name, and this form closes right after
            // opening it.
            new DeleteNavigationSetupYesNoForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex))
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // The brand decides which name form starts the new-setup wizard. Both variants get 0
            // and false, and this form closes once the chosen one is shown.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                new NavigationSetupZalriViaGNSS.ZalriViaGNSSNavigationSetupNameForm(this.mainMenuForm, 0, false)
                {
                    Visible = true
                }.Activate();
                this.DisposeAndClose();
                return;
            }
            new NavigationSetupNameForm(this.mainMenuForm, 0, false)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        private void ViewButton_Pressed(object sender, EventArgs e)
        {
            // The detail form depends on the brand and on the stored correction source of the
            // selected setup. A source other than Base or CPOS opens nothing, but the form still
            // closes.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                switch (this.mainMenuForm.ex.ReadCposOrBase(this.listBox.ItemName(this.listBox.SelectedIndex)))
                {
                case CorrectionSignalSource.Base:
                    new NavigationSetupZalriViaGNSS.ZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), 0, CorrectionSignalSource.Base, false, this.mainMenuForm.ex.ReadBaszenlaLorSettings(this.listBox.ItemName(this.listBox.SelectedIndex)), this.bFromDiggingWarningsForm)
                    {
                        Visible = true
                    }.Activate();
                    break;
                case CorrectionSignalSource.CPOS:
                {
                    // The source is read again and passed on; in this case it can only be CPOS.
                    NavigationSetupZalriViaGNSS.ZalriViaGNSSCellularSettingsForm zalriViaGNSSCellularSettingsForm = new NavigationSetupZalriViaGNSS.ZalriViaGNSSCellularSettingsForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), 0, this.mainMenuForm.ex.ReadCposOrBase(this.listBox.ItemName(this.listBox.SelectedIndex)), false, this.mainMenuForm.ex.ReadCelluarSettings(this.listBox.ItemName(this.listBox.SelectedIndex)), false);
                    // Any exception while showing the form is swallowed, so DisposeAndClose below
                    // still runs.
                    try
                    {
                        zalriViaGNSSCellularSettingsForm.Visible = true;
                        zalriViaGNSSCellularSettingsForm.Activate();
                    }
                    catch
                    {
                    }
                    break;
                }
                }
                this.DisposeAndClose();
                return;
            }
            switch (this.mainMenuForm.ex.ReadCposOrBase(this.listBox.ItemName(this.listBox.SelectedIndex)))
            {
            case CorrectionSignalSource.Base:
                new BaszenlaLorSettingsForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), 0, CorrectionSignalSource.Base, false, this.mainMenuForm.ex.ReadBaszenlaLorSettings(this.listBox.ItemName(this.listBox.SelectedIndex)), this.bFromDiggingWarningsForm)
                {
                    Visible = true
                }.Activate();
                break;
            case CorrectionSignalSource.CPOS:
            {
                // Same as the ZalriVia GNSS CPOS case, using the standard cellular settings form.
                CellularSettingsForm cellularSettingsForm = new CellularSettingsForm(this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), 0, this.mainMenuForm.ex.ReadCposOrBase(this.listBox.ItemName(this.listBox.SelectedIndex)), false, this.mainMenuForm.ex.ReadCelluarSettings(this.listBox.ItemName(this.listBox.SelectedIndex)), false);
                try
                {
                    cellularSettingsForm.Visible = true;
                    cellularSettingsForm.Activate();
                }
                catch
                {
                }
                break;
            }
            }
            this.DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Settings go to the receiver only for ZalriVia GNSS, and only if a setup was picked
            // here or the form was opened from base setup. The work runs off the UI thread while a
            // wait indicator is shown.
            if (UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm) && (this.bUSeButtonPressed || this.bFromSetupBase))
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.SetSettingsGPS));
                base.StartWait(this.mainMenuForm.allTextStrings.GPS_GPSSetup);
            }
            // Routing follows the correction source in the live position-system data, not the
            // source of the selected row.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS)
            {
                // When the form was opened from the digging form, Back returns straight to the
                // digging view instead of opening the position-system screen.
                if (this.fromDiggingForm)
                {
                    this.mainMenuForm.StartRightDiggingFrom(false);
                    this.DisposeAndClose();
                    return;
                }
                // The position-system form is built before the NTRIP check so that it can be
                // handed to the error router.
                EnterPositionSystemForm enterPositionSystemForm = new EnterPositionSystemForm(this.mainMenuForm, 0);
                if (UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm))
                {
                    // With network correction on ZalriVia GNSS, a non-OK NTRIP status sends the
                    // operator to the matching error form instead of the position-system screen.
                    if (this.mainMenuForm.GnssController.rover.NtripClientStatus != ZalriVia.GnssPositioning.NtripClientStatus.OK)
                    {
                        UsefulGoToMethods.GoToRightGeneralErrorForm(enterPositionSystemForm, this.mainMenuForm.GnssController.rover.NtripClientStatus);
                        this.DisposeAndClose();
                        return;
                    }
                    try
                    {
                        enterPositionSystemForm.Visible = true;
                        enterPositionSystemForm.Activate();
                    }
                    catch
                    {
                    }
                    this.DisposeAndClose();
                    return;
                }
                // For other brands the position-system form is shown without the exception guard
                // used in the other branches.
                enterPositionSystemForm.Visible = true;
                enterPositionSystemForm.Activate();
                this.DisposeAndClose();
                return;
            }
            else
            {
                if (this.fromDiggingForm)
                {
                    this.mainMenuForm.StartRightDiggingFrom(false);
                    this.DisposeAndClose();
                    return;
                }
                // With a non-CPOS source the NTRIP status is never checked; this form is shown,
                // with errors while showing it swallowed.
                EnterPositionSystemForm enterPositionSystemForm2 = new EnterPositionSystemForm(this.mainMenuForm, 0);
                try
                {
                    enterPositionSystemForm2.Visible = true;
                    enterPositionSystemForm2.Activate();
                }
                catch
                {
                }
                this.DisposeAndClose();
                return;
            }
        }

        /// <summary>
        /// Releases the buttons and their Pressed handlers, the picture box and the list box, then
        /// closes the form through CloseAndDispose. The handlers call this as their last step, so
        /// nothing of the form may be used after it.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.ViewButton != null)
            {
                this.ViewButton.Dispose();
            }
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.ViewButton != null)
            {
                this.ViewButton.Pressed -= this.ViewButton_Pressed;
            }
            if (this.NewButton != null)
            {
                this.NewButton.Pressed -= this.NewButton_Pressed;
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Pressed -= this.DeleteButton_Pressed;
            }
            if (this.UseButton != null)
            {
                this.UseButton.Pressed -= this.UseButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.ViewButton != null)
            {
                this.ViewButton.Dispose();
            }
            if (this.NewButton != null)
            {
                this.NewButton.Dispose();
            }
            if (this.DeleteButton != null)
            {
                this.DeleteButton.Dispose();
            }
            if (this.UseButton != null)
            {
                this.UseButton.Dispose();
            }
            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling at a 96 DPI baseline and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NavigationSetupForm";
            this.Text = "NavigationSetupForm";
            this.ResumeLayout(false);
        }

        private PictureBoxButton BackButton;

        /// <summary>
        /// Only passed on to the base settings form that View opens for the ZalriVia GNSS brand and
        /// for other brands.
        /// </summary>
        private readonly bool bFromDiggingWarningsForm;

        /// <summary>
        /// When true, Back pushes receiver settings for ZalriVia GNSS even if Use was never
        /// pressed.
        /// </summary>
        private readonly bool bFromSetupBase;

        /// <summary>
        /// Set by Use and read by Back to decide whether receiver settings must be pushed.
        /// </summary>
        private bool bUSeButtonPressed;

        private PictureBoxButton DeleteButton;

        /// <summary>
        /// When true, Back returns to the digging view, and Delete, New, View and View-on-selection
        /// stay hidden.
        /// </summary>
        private readonly bool fromDiggingForm;

        private TwoColumnListBox listBox;

        private PictureBoxButton NewButton;

        private PictureBoxButton UseButton;

        private PictureBoxButton ViewButton;

        private System.ComponentModel.IContainer components;
    }
}
