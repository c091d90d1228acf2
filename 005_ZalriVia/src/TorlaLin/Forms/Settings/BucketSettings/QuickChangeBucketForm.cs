/*
 * Shows the buckets stored for the current excavator in a one-column list and lets the user pick
 * the bucket in use, open a bucket's adjustment settings, or go back. The constructor runs
 * InitializeComponent and then AddControlsAndCreateObjects, which draws the mode label, fills the
 * list and only then creates the buttons. ButtonSettings subscribes to the list's selection event,
 * so the list must already exist at that point. List rows are added in the same order as
 * sBucketNames, so the list's SelectedIndex is used directly as an index into that array. Adjust
 * and Back close this form through DisposeAndClose, while choosing a bucket disables it and opens
 * a confirmation form.
 */
namespace TorlaLin.Forms.Settings.BucketSettings
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime;
  using System.Windows.Forms;
  using ZalriVia;
  using TorlaLin.Controls;
  using TorlaLin.DrawingClasses.GraphicClasses;
  using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
  using TorlaLin.Enums;
  using TorlaLin.Forms.MainMenu;
  using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
  using TorlaLin.Text;

  public class QuickChangeBucketForm : ZalriViaForm
  {
    /// <summary>
    /// When true, ListBoxSettings writes the bucket count, the current bucket and every bucket name
    /// to the console.
    /// </summary>
    private static bool bDEBUG;

    /// <summary>
    /// Filled by reference from GetAllBucketNames; row i of listBox shows sBucketNames[i], possibly
    /// with a coordinate-control suffix, while this array keeps the plain name used for storing and
    /// lookups.
    /// </summary>
    private string[] sBucketNames;

    /// <summary>
    /// Compared with the temporary excavator name to choose the list header.
    /// </summary>
    private string sExcavatorOwningBucket;

    /// <summary>
    /// Matched against sBucketNames to mark the chosen row, and re-read after a new bucket is
    /// stored.
    /// </summary>
    private string sCurrentBucket;

    private int iNumberOfExistingBuckets;

    private int iMaxAllowableNumberOfBuckets;

    private PictureBoxButton BackButton;

    /// <summary>
    /// Created only when more than one bucket exists, so code that touches it checks for null or
    /// for membership in Controls.
    /// </summary>
    private PictureBoxButton UseBucketButton;

    private OneColumnListBox listBox;

    /// <summary>
    /// Visible only while the selected row is the row marked as the current bucket.
    /// </summary>
    private PictureBoxButton adjustBucketButton;

    /// <summary>
    /// Designer container, disposed in Dispose(bool).
    /// </summary>
    private IContainer components;

    public QuickChangeBucketForm(MainMenuForm mainMenuFormIncoming)
    {
      this.InitializeComponent();
      this.mainMenuForm = mainMenuFormIncoming;

      this.AddControlsAndCreateObjects();
    }

    /// <summary>
    /// Resets the name array and current bucket before reading them again, so a retry starts from
    /// empty state.
    /// </summary>
    public override void AddControlsAndCreateObjects()
    {
      try
      {
        // Read first because ListBoxSettings builds its header from this name.
        this.sExcavatorOwningBucket = this.mainMenuForm.ex.GetCurrentExcavatorName;

        this.sBucketNames = new String[0];
        this.sCurrentBucket = "";

        this.iMaxAllowableNumberOfBuckets = this.mainMenuForm.ex.MaxAllowableNumberOfBuckets;

        this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
        this.LabelSettings();
        this.ListBoxSettings();
        // Must follow ListBoxSettings, because it attaches a handler to listBox and so needs the
        // list to exist. It also means the handler is attached after the initial selection has
        // been set.
        this.ButtonSettings();
      }
      catch (OutOfMemoryException err)
      {
        MessageBox.Show(
          "OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

        MessageBox.Show(
          "TotalMemory usage [bytes] prior to GC.Collect() ="
          + GC.GetTotalMemory(false).ToString());

        // Releases the controls created so far so that the collection below can reclaim them
        // before the setup runs again.
        this.PictureBox_ZalriViaForm.Dispose();
        this.BackButton.Dispose();

        if (this.UseBucketButton != null)
        {
          this.UseBucketButton.Dispose();
        }

        if (this.adjustBucketButton != null)
        {
          this.adjustBucketButton.Dispose();
        }

        // Collect all generations of memory.
        GC.Collect();
        GC.WaitForPendingFinalizers();

        err.ToString();
        // Retries the whole setup by calling this method again after the collection.
        this.AddControlsAndCreateObjects();
      }
    }

    private void AvailableBucketsListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      bool showApprovedCoordControlledButton;

      // ChosenItem is the row that matches the stored current bucket. If names are A and B with B
      // current, ChosenItem is 1, so selecting row 1 shows the adjust button and selecting row 0
      // hides it.
      if (this.listBox.SelectedIndex == this.listBox.ChosenItem)
      {
        showApprovedCoordControlledButton = true;
      }
      else
      {
        showApprovedCoordControlledButton = false;
      }

      this.adjustBucketButton.Visible = showApprovedCoordControlledButton;
    }

    public override void DisposeAndClose()
    {
      // Each control is null-checked because some may never have been created; for example,
      // UseBucketButton exists only when more than one bucket is stored.
      if (this.PictureBox_ZalriViaForm != null)
      {
        this.PictureBox_ZalriViaForm.Dispose();
      }

      if (this.BackButton != null)
      {
        this.BackButton.Dispose();
      }

      if (this.UseBucketButton != null)
      {
        this.UseBucketButton.Dispose();
      }

      if (this.adjustBucketButton != null)
      {
        this.adjustBucketButton.Dispose();
      }

      if (this.listBox != null)
      {
        this.listBox.Dispose();
      }

      if (this.UseBucketButton != null)
      {
        this.UseBucketButton.Pressed -= this.UseBucketButton_Pressed;
      }

      if (this.adjustBucketButton != null)
      {
        this.adjustBucketButton.Pressed -= this.adjustBucketButton_Pressed;
      }

      if (this.BackButton != null)
      {
        this.BackButton.Pressed -= this.BackButton_Pressed;
      }

      if (this.PictureBox_ZalriViaForm != null)
      {
        this.PictureBox_ZalriViaForm.Dispose();
      }

      if (this.BackButton != null)
      {
        this.BackButton.Dispose();
      }

      if (this.UseBucketButton != null)
      {
        this.UseBucketButton.Dispose();
      }

      if (this.adjustBucketButton != null)
      {
        this.adjustBucketButton.Dispose();
      }

      if (this.listBox != null)
      {
        this.listBox.Dispose();
      }

      // Closes and disposes the form itself once its controls are released.
      UseFulDisposeMethods.CloseAndDispose(this);
    }

    private void LabelSettings()
    {
      // Draws the current machine's mode text straight onto the form's graphics, offset from the
      // form location by the tracking-label distances, in a font scaled to the screen size.
      this.Graphics_ZalriViaForm.DrawString(
        this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm),
        ZalriVia.SizeAndLocationClass.AdjustToScreenSize(
          TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
        new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
        this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
        this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
    }

    private void ButtonSettings()
    {
      if (this.mainMenuForm.ex.NumberOfBuckets() > 1)
      {
        // A button already present from an earlier call is shown again instead of being created a
        // second time with a second Pressed subscription.
        if (this.Controls.Contains(this.UseBucketButton))
        {
          this.UseBucketButton.Visible = true;
          this.UseBucketButton.BringToFront();
        }
        else
        {
          this.UseBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularUseButton(
            this.mainMenuForm, this);
          this.UseBucketButton.Pressed += this.UseBucketButton_Pressed;
          this.UseBucketButton.BringToFront();
        }
      }
      else if (this.Controls.Contains(this.UseBucketButton))
      {
        this.UseBucketButton.Visible = false;
      }

      // The adjust and back buttons are created on every call, whatever the bucket count.
      this.adjustBucketButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(
        this.mainMenuForm, this);
      this.adjustBucketButton.Pressed += this.adjustBucketButton_Pressed;
      this.adjustBucketButton.BringToFront();
      this.listBox.SelectedIndexChanged += this.AvailableBucketsListBox_SelectedIndexChanged;

      this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(
        this.mainMenuForm, this);
      this.BackButton.Pressed += this.BackButton_Pressed;
    }

    private void ListBoxSettings()
    {
      // Reads the names, the count and the current bucket before the header is chosen, since the
      // header depends on whether these are null.
      this.mainMenuForm.ex.GetAllBucketNames(ref this.sBucketNames);
      this.iNumberOfExistingBuckets = this.mainMenuForm.ex.NumberOfBuckets();
      this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();

      if (bDEBUG)
      {
        Console.WriteLine(
          "\nQuickChangeBucketForm(): iNumberOfExistingBuckets ="
          + this.iNumberOfExistingBuckets);

        if (this.sCurrentBucket == null)
        {
          Console.WriteLine("\nQuickChangeBucketForm(): sCurrentBucket = null");
        }
        else
        {
          Console.WriteLine("\nQuickChangeBucketForm(): sCurrentBucket =" + this.sCurrentBucket);
        }

        if (this.sBucketNames == null)
        {
          Console.WriteLine(
            "\nQuickChangeBucketForm(): GetAllBucketNames() returns null.");
        }
        else
        {
          Console.WriteLine(
            "\nQuickChangeBucketForm(): sBucketNames unlike null. sBucketNames.Length ="
            + this.sBucketNames.Length);

          for (int index = 0; index < this.sBucketNames.Length; index++)
            Console.WriteLine(
              "\nQuickChangeBucketForm(): sBucketNames["
              + index
              + "] = "
              + this.sBucketNames[index]);
        }
      }

      // A null name array or null current bucket gives a list with an empty header and the
      // no-buckets text.
      if ((this.sBucketNames == null) || (this.sCurrentBucket == null))
      {
        this.listBox = new OneColumnListBox(
           this,
          string.Empty,
          this.mainMenuForm.allTextStrings.Bucket_NoBucketsText,
          this.mainMenuForm);
      }
      else if ((this.sBucketNames.Length >= 0)
        && (this.sExcavatorOwningBucket == this.mainMenuForm.ex.TemporaryExcavatorNameString))
      {
        this.listBox = new OneColumnListBox(
          this,
          UsefulStringMethods.GetBucketText(this.mainMenuForm)
          + ":",
          this.mainMenuForm.allTextStrings.Bucket_NoBucketsText,
          this.mainMenuForm);
      }
      else if ((this.sBucketNames.Length >= 0)
        && (this.sExcavatorOwningBucket != this.mainMenuForm.ex.TemporaryExcavatorNameString))
      {
        this.listBox = new OneColumnListBox(
          this,
          UsefulStringMethods.GetBucketOfText(this.mainMenuForm)
          + " '"
          + this.sExcavatorOwningBucket
          + "':",
          this.mainMenuForm.allTextStrings.Bucket_NoBucketsText,
          this.mainMenuForm);
      }

      if ((this.sBucketNames == null) || (this.sCurrentBucket == null))
      {
        this.listBox.DrawListBox();
      }
      else
      {
        for (int index = 0; index < this.sBucketNames.Length; index++)
        {
          // Coordinate-controlled buckets get a suffix on the displayed row only; sBucketNames
          // keeps the plain name.
          if (this.mainMenuForm.ex.ReadCoordinateControlledBucket(this.sBucketNames[index]))
          {
            this.listBox.AddItem(
              this.sBucketNames[index]
              + AllTextStrings_NotNeedingTranslation.ApprovedCoordinateControl);
          }
          else
          {
            this.listBox.AddItem(this.sBucketNames[index]);
          }
        }

        if (this.sBucketNames.Length != 0)
        {
          // With several rows, the row whose name equals the current bucket becomes both chosen
          // and selected; if no name matches, neither is set here.
          if (this.listBox.NumberOfItems > 1)
          {
            for (int index = 0; index < this.listBox.NumberOfItems; index++)
            {
              if (this.sBucketNames[index] == this.sCurrentBucket)
              {
                this.listBox.ChosenItem = index;
                this.listBox.SelectedIndex = index;
              }
            }
          }
          else
          {
            // A single row is selected but not marked as chosen.
            this.listBox.SelectedIndex = 0;
          }
        }
        else
        {
          // No names: the list is drawn empty, showing the no-buckets text given to its
          // constructor.
          this.listBox.DrawListBox();
        }
      }
    }

    private void UseBucketButton_Pressed(object sender, EventArgs e)
    {
      // Disabled so no further presses reach this form while the confirmation form is shown.
      this.Enabled = false;

      if (this.listBox.NumberOfItems > 1)
      {
        // Stores only when the selection differs from the current bucket. The value is then
        // re-read from storage, that row becomes the chosen row, and the adjust button is shown
        // because selection and chosen row now match.
        if (this.sBucketNames[this.listBox.SelectedIndex] != this.sCurrentBucket)
        {
          this.mainMenuForm.ex.StoreCurrentBucket(this.sBucketNames[this.listBox.SelectedIndex]);

          this.sCurrentBucket = this.mainMenuForm.ex.ReadCurrentBucket();
          this.listBox.ChosenItem = this.listBox.SelectedIndex;
          this.adjustBucketButton.Visible = true;
        }

        try
        {
          TypeOfBucketEnum typeOfBucketEnum = this.mainMenuForm.ex.ReadTypeOfBucket(
            this.sBucketNames[this.listBox.SelectedIndex]);

          // Passes true for sensor 6 when the bucket is not a tilt bucket; a tilt bucket also
          // makes the serial supervisor treat sensor six as the tilt bucket sensor.
          this.mainMenuForm.ex.WriteSensorDisabledOrEnabled(6, (typeOfBucketEnum != TypeOfBucketEnum.tilt));

          if (typeOfBucketEnum == TypeOfBucketEnum.tilt)
          {
            this.mainMenuForm.serialPortSupervisor.SensorSixIs =
              TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor;
          }
        }
        catch (Exception exception)
        {
          // A failure here is logged and swallowed, so calibration still stops and the
          // confirmation form still opens.
          Console.WriteLine(exception);
        }
      }

      // Runs whether or not the bucket changed, including the single-bucket case where nothing was
      // stored.
      this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();

      new TellThingsHaveBeenChosenForm(
        this,
        this.mainMenuForm,
        this.sCurrentBucket,
        this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
    }

    private void adjustBucketButton_Pressed(object sender, EventArgs e)
    {
      // Returns when there is no name array or no selected row, because the selected index is used
      // to pick a name from sBucketNames.
      if (this.sBucketNames == null || this.listBox.SelectedIndex < 0)
      {
        return;
      }

      new AdjustAbleButtonSettingsForm(
        this.mainMenuForm,
        this.sBucketNames[this.listBox.SelectedIndex]) { Visible = true }.Activate();

      // This form is closed after the adjustment form opens; control moves to that form.
      this.DisposeAndClose();
    }

    private void BackButton_Pressed(object sender, EventArgs e)
    {
      // Hands control back to the main menu and restarts the sensor chain before this form is
      // released.
      this.mainMenuForm.StartRightDiggingFrom(false);

      this.mainMenuForm.serialPortSupervisor.START_SENSOR_CHAIN();

      this.DisposeAndClose();
    }
    
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is released here; the picture box, buttons and list are
      // released by DisposeAndClose.
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }
    
    private void InitializeComponent()
    {
      this.SuspendLayout();

      // QuickChangeBucketForm
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(638, 455);
      this.Name = "QuickChangeBucketForm";
      this.Text = "QuickChangeBucketForm";
      this.ResumeLayout(false);
    }
  }
}
