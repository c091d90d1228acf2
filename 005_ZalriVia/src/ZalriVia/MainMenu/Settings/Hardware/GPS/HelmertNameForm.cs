/*
 * Asks the user for a name for a new Helmert transformation through an on-screen keyboard, then
 * moves the wizard on. The constructor stores the main menu form and builds the window, keyboard,
 * back button and next button. The next handler leaves an empty name alone, shows an error form
 * when the name matches an existing Helmert name, and otherwise opens the ellipsoid type form with
 * the name and closes itself. The back handler returns to the Helmert form, and DisposeAndClose
 * unhooks both button handlers before disposing the buttons and keyboard.
 */
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    partial class HelmertNameForm : ZalriViaForm
    {
        ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        ZalriVia.GraphicClasses.KeyBoard keyBoard;

        internal HelmertNameForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects, which reads gmc and
            // allTextStrings through it.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking
                (mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            keyBoard = new KeyBoard(this, mainMenuForm.allTextStrings.String_Name, mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
            NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
        }

        void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabling the form blocks further presses while the check runs; in this handler only
            // the empty-name branch turns it back on.
            Enabled = false;
            if (keyBoard.Text != "")
            {
                //Tjek if name is already taken
                string[] TransformationNames = mainMenuForm.ex.GetAllHelmertNames();

                bool bTakenName = false;

                for (int i = 0; i < TransformationNames.Length; i++)
                {
                    // The comparison is exact and case-sensitive, so "Net1" and "net1" count as
                    // different names.
                    if (keyBoard.Text == TransformationNames[i])
                    {
                        bTakenName = true;
                        break;
                    }
                }

                if (bTakenName)
                {
                    // This form is passed to the error form and stays open behind it, still
                    // disabled.
                    Form nextForm = new ZalriVia.MainMenu.GeneralErrorForm(this, ErrorState.ProjectNameAlreadyExists);
                    nextForm.Visible = true;
                    nextForm.Activate();
                }
                else
                {
                    // The typed name goes to the ellipsoid form, and the new form is shown before
                    // this one is disposed.
                    Form nextForm = new MainMenu.Settings.Hardware.GPS.TYpeOfEllipsoideForm(mainMenuForm, true, keyBoard.Text);
                    nextForm.Visible = true;
                    nextForm.Activate();
                    DisposeAndClose();
                }
            }
            else
            {
                Enabled = true;
            }
        }

        void BackButton_Pressed(object sender, System.EventArgs e)
        {
            Form nextForm = new HelmertForm(mainMenuForm);
            nextForm.Visible = true;
            nextForm.Activate();
            DisposeAndClose();               
        }

        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                // Removing a freshly created delegate still detaches the handler, because delegate
                // removal matches on target and method rather than on the instance.
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);            
            }



            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (keyBoard != null)
            {
                keyBoard.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
