/*
 * Shows the stored joysticks with the side each is set to and lets the user add or delete them.
 * Adding compares attached DirectInput game controllers against the stored ids. One unknown device
 * goes straight to naming, several go to MoveJoystickForm to find out which is meant, and none
 * shows an error. Deleting works in place by clearing and refilling the list and recomputing which
 * buttons show. sAllJoysticks is the shared state: ListBoxSettings refreshes it, and SetButVis and
 * NewButton_Pressed rely on it being current.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;

using ZalriVia;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Enums;


namespace TorlaLin.Forms.Joystick
{
    public class JoyStickSettingsForm : ZalriViaForm
    {
        #region variables

        private PictureBoxButton NewSensorButton;

        private PictureBoxButton DeleteSensorButton;

        private PictureBoxButton SelectButton;

        private PictureBoxButton BackButton;

        private TwoColumnListBox listbox;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stored joystick names, replaced on every ListBoxSettings call; list rows follow the same
        /// order.
        /// </summary>
        private string[] sAllJoysticks = new string[0];
        #endregion

        #region constructor

        public JoyStickSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion
        #region voids

        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                listbox = new TwoColumnListBox(this, "",
                    mainMenuForm.allTextStrings.Navigation_No + " ", mainMenuForm);
                // ListBoxSettings must run before ButtonSettings because button visibility is
                // computed from the names it loads.
                ListBoxSettings();

                ButtonSettings();
            }
            catch (System.OutOfMemoryException ex)
            {
                // Out-of-memory recovery: warn the user, release the picture box and every button
                // created so far, force collection, then rebuild by calling itself.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                if (SelectButton != null)
                { SelectButton.Dispose();}
                if (NewSensorButton != null)
                { NewSensorButton.Dispose(); }
                if (DeleteSensorButton != null)
                { DeleteSensorButton.Dispose(); }
                if (BackButton != null)
                { BackButton.Dispose(); }
                GC.Collect(); GC.WaitForPendingFinalizers();
                string sPrint = ex.ToString();
                AddControlsAndCreateObjects();
            }
            catch (Exception ex)
            {
                // Other exceptions are swallowed.
                string sPrint = ex.ToString();
            }

        }
        /// <summary>
        /// Reads the stored names and fills the list. It only appends, so callers must empty the
        /// list first when refreshing.
        /// </summary>
        private void ListBoxSettings()
        {
            sAllJoysticks = mainMenuForm.ex.GetAllJoyStickNames();
            // With nothing stored, the empty list is drawn and no row is selected.
            if(sAllJoysticks.Length < 1)
            {
                listbox.DrawListBox();
                return;
            }

            for (int i = 0; i < sAllJoysticks.Length; i++)
            {
                listbox.AddItem(sAllJoysticks[i]);
                // Each name is read again to get its side for the second column.
                if(mainMenuForm.ex.ReadJoyStick(sAllJoysticks[i]).bLeft)
                {
                    listbox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Left);
                }
                else
                {
                    listbox.AddItemSecondColum(mainMenuForm.allTextStrings.Digging_Right);
                }
            }
            listbox.SelectedIndex = 0;
        }

        /// <summary>
        /// Null checks cover controls not yet created when setup failed; handlers are detached
        /// before the form closes.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null)
            { SelectButton.Dispose(); }
            if (NewSensorButton != null)
            { NewSensorButton.Dispose(); }
            if (DeleteSensorButton != null)
            { DeleteSensorButton.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (listbox != null)
            { listbox.Dispose(); }

            if (SelectButton != null)
            { SelectButton.Pressed -= new EventHandler(SelectButton_Pressed); }
            if (NewSensorButton != null)
            { NewSensorButton.Pressed -= new EventHandler(NewButton_Pressed); }
            if (DeleteSensorButton != null)
            { DeleteSensorButton.Pressed -= new EventHandler(DeleteButton_Pressed); }
            if (BackButton != null)
            { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            if (SelectButton != null)
            { SelectButton.Dispose(); }
            if (NewSensorButton != null)
            { NewSensorButton.Dispose(); }
            if (DeleteSensorButton != null)
            { DeleteSensorButton.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (listbox != null)
            { listbox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void ButtonSettings()
        {
            SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
            SelectButton.BringToFront();

            NewSensorButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewSensorButton.Pressed += new EventHandler(NewButton_Pressed);

            DeleteSensorButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteSensorButton.Pressed += new EventHandler(DeleteButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            SetButVis();
        }
        /// <summary>
        /// Derives button visibility from the current name count: two or more stored hides New, and
        /// none stored hides Delete. Select ends hidden in every case. Example: with one stored,
        /// both New and Delete show.
        /// </summary>
        private void SetButVis()
        {
            if(sAllJoysticks.Length > 1)
            {
                NewSensorButton.Visible = false;
            }
            else
            {
                NewSensorButton.Visible = true;
            }

            if(sAllJoysticks.Length < 1)
            {
                DeleteSensorButton.Visible = false;
                SelectButton.Visible = false;
            } 
            SelectButton.Visible = false;
        }

        private void SelectButton_Pressed(Object sender, EventArgs e)
        {
                
        }

        private void NewButton_Pressed(Object sender, EventArgs e)
        {
            // Only attached game controllers are enumerated.
            DeviceList devicelist = Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly);
            int iN = 0;
            string sInstanceGuid = "";
            // Stored ids are gathered so each attached device can be checked against them.
            string[] savedId = new string[sAllJoysticks.Length];
            for (int i = 0; i < savedId.Length; i++)
            {
                savedId[i] = mainMenuForm.ex.ReadJoyStick(sAllJoysticks[i]).sId;
            }

            // The enumerator is advanced before each read of Current, once per counted device.
            for (int i = 0; i < devicelist.Count; i++)
            {
                devicelist.MoveNext();
                DeviceInstance di = (DeviceInstance) devicelist.Current;
                // A device counts as new when its InstanceGuid string matches no stored id.
                // sInstanceGuid keeps the last such device, which is the only one when iN is 1.
                if(!UsefulBoolMethods.ArrayContains(savedId, di.InstanceGuid.ToString()))
                {
                    sInstanceGuid = di.InstanceGuid.ToString();
                    iN++;
                }
            }
            // Example: with two stored joysticks, both attached, plus one more attached, iN is 1
            // and naming starts with that device's id. Two unknown devices need the user to move
            // one instead.
            if(iN > 1)
            {
                new MoveJoystickForm(mainMenuForm){ Visible = true }.Activate();
                DisposeAndClose();
                return;
            }
            else if(iN == 1)
            {
                new JoyStickNameForm(mainMenuForm, sInstanceGuid) { Visible = true }.Activate();
                DisposeAndClose();
                return;
            }
            else
            {
                // With no new device, this form is hidden and the error form is opened with this
                // form passed to it.
                Visible = false;
                Activate();
                new GeneralErrorForm(this, ErrorState.NoNewJoysticksFound) { Visible = true }.Activate();
            }
        }

        private void DeleteButton_Pressed(Object sender, EventArgs e)
        {
            // The list is cleared before ListBoxSettings because that method only appends.
            // SetButVis then runs on the refreshed names, so Delete hides once the last joystick
            // is gone, and the form is enabled again.
            this.Enabled = false;
            mainMenuForm.ex.DeleteJoyStick(listbox.ItemName(listbox.SelectedIndex));
            listbox.RemoveAllItems();
            ListBoxSettings();
            SetButVis();
            this.Enabled = true;
        }

        private void BackButton_Pressed(Object sender, EventArgs e)
        {
            this.Enabled = false;
            // Returns to the hardware settings form.
            new HardwareSettingsForm(mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Standard designer disposal of the components container.
        /// </summary>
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "JoyStickSettingsForm";
            this.Text = "JoyStickSettingsForm";
            this.ResumeLayout(false);
        }
    }
}
