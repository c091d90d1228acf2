/*
 * Lists stored reference coordinate sets and lets the operator pick one to pass on together with
 * an excavator set name. On creation it reads every stored coordinate check and keeps only those
 * not marked as excavator records. If any entries remain, it selects the first one. Use opens
 * ShowErrorInfoForm with the excavator set name, the chosen reference name and the fromDigWarn
 * flag, and Back reopens ExcavatorSetsForm with the same flag; either button closes this form
 * after opening the next one.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.Data_Base;
using CalriLio;
using IxraVo.Serialization;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.GPS_Tests
{
    /// <summary>
    /// lists all stored reference coordinate sets
    /// where the operator selects which one he wants to use.
    /// </summary>
    class ReferenceSetsForm : ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private PictureBoxButton BackButton;
        private OneColumnListBox listBox;
        private PictureBoxButton UseButton;
        private string sNameOfExcavatorSet;
        /// <summary>
        /// Passed on unchanged to whichever form is opened next.
        /// </summary>
        private bool fromDigWarn;

        // MEMBER STUFF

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

        /// <summary>
        /// Creates the components container that Dispose(bool) later frees.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Text = "ReferenceSetsForm";
        }

        // CONSTRUCTOR

#region CONSTRUCTOR

        /// <summary>
        /// constructor creating all visual objects needed for this menu.
        /// </summary>
        internal ReferenceSetsForm(
            MainMenuForm mainMenuFormIncoming,
            string sNameOfExcavatorSetIncoming,bool fromDigWarn)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.fromDigWarn = fromDigWarn;
            this.sNameOfExcavatorSet = sNameOfExcavatorSetIncoming;

            AddControlsAndCreateObjects();
        }

        #endregion

#region INHERITANCE FUNCTIONS
        /// <summary>
        /// here are all controls used in this menu added.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // set the standard window settings to define its look and behavior
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            listBox = new OneColumnListBox(
                this,
                mainMenuForm.allTextStrings.Digging_Reference + " " +
                    mainMenuForm.allTextStrings.Project_Coordinates,
                    mainMenuForm.allTextStrings.Project_NoProject,
                    mainMenuForm);

            // Names and records are read in two passes; the records array has the same length and
            // order as the names, so index i refers to the same entry in both.
            string[] arrayAllReferenceNames = mainMenuForm.ex.GetAllCoordinateCheckNames();

            InfoToStoreCoordinate[] infoToStoreCoordinateArray = new InfoToStoreCoordinate[arrayAllReferenceNames.Length];

            for (int i = 0; i < infoToStoreCoordinateArray.Length; i++)
            {
                infoToStoreCoordinateArray[i] = mainMenuForm.ex.ReadCoordinateCheck(arrayAllReferenceNames[i]);
            }

            for (int i = 0; i < arrayAllReferenceNames.Length; i++)
            {
                // Only entries whose type is not Excavator are listed, so the list can be empty
                // even when coordinate checks exist.
                if (infoToStoreCoordinateArray[i].rodOrExcavtor != RodOrExcavator.Excavator)
                {
                    listBox.AddItem(arrayAllReferenceNames[i]);
                }
            }
            // The first entry is preselected when there is one; only the empty case calls
            // DrawListBox directly here.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }

            #region BUTTON SETTINGS

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);

            #endregion
        }

        /// <summary>
        /// disposes all usefull graphics bitmaps etc. that have been used in this class
        /// so it can be reused or closed.
        /// </summary>
        internal override void DisposeAndClose()
        {
            #region DISPOSE USEFULL GRAPHICS STUFF
            UseFulDisposeMethods.Dispose(UseButton);
            UseFulDisposeMethods.Dispose(BackButton);
            UseFulDisposeMethods.Dispose(listBox);
            #endregion

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

#region EVENTS

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The next form is opened and activated before this one is disposed.
            new ExcavatorSetsForm(mainMenuForm, fromDigWarn) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Does nothing when the list is empty or nothing is selected, so ItemName is never
            // asked for a missing index.
            if (listBox.NumberOfItems == 0 || listBox.SelectedIndex < 0)
            {
                return;
            }

            // The reference is passed on by its listed name, together with an empty vector array.
            new ShowErrorInfoForm(mainMenuForm,sNameOfExcavatorSet,
                listBox.ItemName(listBox.SelectedIndex), fromDigWarn,new dVector3[0]) { Visible = true }.Activate();
            this.DisposeAndClose();
        }
        #endregion
    }
}
