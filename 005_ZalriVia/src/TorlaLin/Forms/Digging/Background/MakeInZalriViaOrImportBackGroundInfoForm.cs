/*
 * Lets the user choose where a project's background map comes from: made on the device, loaded
 * from a USB stick, or fetched from the office server over the internet. The three list rows match
 * the cases in NextButton_Pressed by position, so the order they are added in must follow the
 * switch. The USB path searches for files and hands the list to the import form. The office path
 * first makes sure an internet link exists, dialling on a pool thread for ZalriVia GNSS receivers,
 * then opens the office database, checks the stored user and moves on to site selection. Back
 * returns to the background map list.
 */
using ZalriVia.GNSS;
using TorlaLin.Backup;
using TorlaLin.Controls;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.HelpClasses;
using TorlaLin.Text;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects;

namespace TorlaLin.Forms.Digging.Background
{
	public class MakeInZalriViaOrImportBackGroundInfoForm : ZalriViaForm
	{
		private IContainer components = null;

		private PictureBoxButton BackButton;

		private PictureBoxButton NextButton;

		private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox listBox;

		private string sProjectName;

		/// <summary>
		/// This is passed unchanged to every follow-up form so their own Back buttons can find the
		/// way home.
		/// </summary>
		private ToGoToWhenBackPushed toGoWhenBackPushed;

		private ZalriViaProjectsValues.ToReturnTo toReturnTo;

		public MakeInZalriViaOrImportBackGroundInfoForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ToGoToWhenBackPushed toGoWhenBackPushedIncoming, ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
		{
			this.InitializeComponent();
			this.mainMenuForm = mainMenuFormIncoming;
			this.sProjectName = sProjectNameIncoming;
			this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
			this.toReturnTo = toReturnToIncoming;
			this.AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
			this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
			this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
			this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
			this.listBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, this.mainMenuForm.allTextStrings.BackGroundMap_AddGroundMap, "", this.mainMenuForm);
			// Row order sets the selection index: 0 is make on device, 1 is the USB stick, 2 is
			// the office.
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_MakeInZalriVia);
			this.listBox.AddItem(this.mainMenuForm.allTextStrings.Project_FromUSBStick);
			this.listBox.AddItem(AllTextStrings_NotNeedingTranslation.ZalriViaOffice);
			// Preselecting row 0 gives Next a valid index before the user touches the list.
			this.listBox.SelectedIndex = 0;
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			(new BackGroundMapForm(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo)
			{
				Visible = true
			}).Activate();
			this.DisposeAndClose();
		}

		/// <summary>
		/// This runs on a thread-pool thread and ignores its state argument. It asks the GNSS
		/// controller to connect, then calls StopWait with the connection result and a message
		/// built from the cellular internet text, a space and the OK text.
		/// </summary>
		private void ConnectInternet(object stateInfo)
		{
			this.mainMenuForm.GnssController.MakeInternetConnection(this.mainMenuForm.gpsInformation.positionSystemStruct, true, false);
			this.StopWait(this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), string.Concat(this.mainMenuForm.allTextStrings.Cellular_Internet, " ", this.mainMenuForm.allTextStrings.Navigation_OK));
		}

		public override void DisposeAndClose()
		{
			if (this.BackButton != null)
			{
				this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
			}
			if (this.NextButton != null)
			{
				this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
			}
			if (this.PictureBox_ZalriViaForm != null)
			{
				this.PictureBox_ZalriViaForm.Dispose();
			}
			if (this.BackButton != null)
			{
				this.BackButton.Dispose();
			}
			if (this.NextButton != null)
			{
				this.NextButton.Dispose();
			}
			if (this.listBox != null)
			{
				this.listBox.Dispose();
			}
			ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the project values from the stored return targets and opens the site selection
		/// form with true as its third argument. It does not close this form, so callers follow it
		/// with DisposeAndClose.
		/// </summary>
		private void GoToImportFiles()
		{
			ZalriViaProjectsValues zalriViaProjectsValue = new ZalriViaProjectsValues(this.toReturnTo, this.toGoWhenBackPushed, this.mainMenuForm);
			(new SelectSiteFromInternetForm(this.mainMenuForm, zalriViaProjectsValue, true)
			{
				Visible = true
			}).Activate();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new Size(638, 455);
			this.Name = "MakeInZalriViaOrImportBackGroundInfoForm";
			this.Text = "MakeInZalriViaOrImportBackGroundInfoForm";
			this.ResumeLayout(false);
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// The form is disabled first so a second press cannot start another branch while this
			// one runs. Within this class, only the SqlException handler in
			// WhenInternetIsEstablished re-enables it.
			base.Enabled = false;
			switch (this.listBox.SelectedIndex)
			{
				case 0:
				{
					// The name form is only created here. TellThingsHaveBeenChosenForm receives it
					// together with this form and the chosen row's text.
					BackGroundMapNameFor item = new BackGroundMapNameFor(this.mainMenuForm, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo);
					(new TellThingsHaveBeenChosenForm(this, item, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
					{
						Visible = true
					}).Activate();
					return;
				}
				case 1:
				{
					// The search reports back through ref: flag says whether a USB stick was found
					// and strArrays holds the files found. A missing stick and an empty file list
					// lead to different error forms.
					bool flag = false;
					string[] strArrays = new string[0];
					int length = 0;
					BackupImportMethods.SearchForBackGroundMapsToImportToZalriVia(ref flag, ref length, ref strArrays);
					if (!flag)
					{
						(new GeneralErrorForm(this, ZalriVia.ErrorState.NoUSBAttached)
						{
							Visible = true
						}).Activate();
						return;
					}
					else if (strArrays.Length != 0)
					{
						// The found file paths go to the import form, which is passed on through
						// TellThingsHaveBeenChosenForm in the same way as the case 0 form.
						ImportZalriViaBackGroundMapFilesForm importZalriViaBackGroundMapFilesForm = new ImportZalriViaBackGroundMapFilesForm(this.mainMenuForm, strArrays, this.sProjectName, this.toGoWhenBackPushed, this.toReturnTo);
						(new TellThingsHaveBeenChosenForm(this, importZalriViaBackGroundMapFilesForm, this.mainMenuForm, this.listBox.ItemName(this.listBox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
						{
							Visible = true
						}).Activate();
						return;
					}
					else
					{
						(new GeneralErrorForm(this, ZalriVia.ErrorState.NoFilesFound)
						{
							Visible = true
						}).Activate();
						return;
					}
				}
				case 2:
				{
					// The connection is checked twice: here to skip dialling when already online,
					// and again after the dial attempt. For receivers that are not ZalriVia GNSS
					// nothing is tried, so the link may still be down.
					if (!ZalriVia.GNSS.GNSSController.IsInternetConnected())
					{
						if (ZalriVia.UsefulBoolMethods.IsZalriViaGNSS(this.mainMenuForm))
						{
							// Dialling is attempted only for a ZalriVia GNSS receiver. It runs on
							// a pool thread while the wait screen is shown; for other receivers no
							// attempt is made.
							ThreadPool.QueueUserWorkItem(new WaitCallback(this.ConnectInternet), null);
							this.StartWait(string.Concat(this.mainMenuForm.allTextStrings.Cellular_Connecting, " ", this.mainMenuForm.allTextStrings.Cellular_Internet));
						}
						// This second check, made after StartWait returns, decides between the
						// no-internet error and going on to the office login.
						if (!ZalriVia.GNSS.GNSSController.IsInternetConnected())
						{
							(new GeneralErrorForm(this, ZalriVia.ErrorState.NoInternetConnection)
							{
								Visible = true
							}).Activate();
							return;
						}
						else
						{
							this.WhenInternetIsEstablished();
							break;
						}
					}
					else
					{
						this.WhenInternetIsEstablished();
						break;
					}
				}
				default:
				{
					return;
				}
			}
		}

		private void WhenInternetIsEstablished()
		{
			// Any SqlException from opening the connection, checking the user or loading it lands
			// here. The handler reports it and re-enables the form so the user can try again.
			try
			{
				// Without the transfer right, the user only gets the not-licensed message and no
				// database connection is opened.
				if (ZalriVia.UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(this.mainMenuForm, true))
				{
					// The using block disposes the office connection on every exit, including the
					// paths that move on to the next form.
					using (SqlConnection sqlConnection = new SqlConnection(ZalriVia.Data.RemoteStorage.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
					{
						// The failure flag is stored on the main menu form, where other code
						// holding that form can read it.
						this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !ZalriVia.UseFulIOMethods.OpenSQLOfficeConnectionSuccess(sqlConnection);
						if (!this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
						{
							long num = 0L;
							// This checks the credentials kept on the main menu form. On success,
							// num receives the user's ID, which is logged and then used to load
							// the full user record.
							bool flag = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations.IsUsernameAndPasswordOK(this.mainMenuForm.UserClass.Username, this.mainMenuForm.UserClass.Password, ref num, sqlConnection);
							string str = AllTextStrings_NotNeedingTranslation.CaptialD;
							object[] objArray = new object[] { num };
							TorlaLin.Controls.Logging.LoggingGenericMessage(TorlaLin.Controls.Logging.ControlType.Button, TorlaLin.Controls.Logging.Name.NONE, string.Format(str, objArray), this.mainMenuForm);
							if (!flag)
							{
								// When the stored credentials are rejected, a modal login dialog
								// runs. Only an OK result moves on; any other result shows the
								// invalid-credentials error.
								LoginToDatabaseForm loginToDatabaseForm = new LoginToDatabaseForm(this.mainMenuForm, this);
								if (loginToDatabaseForm.ShowDialog() != DialogResult.OK)
								{
									(new GeneralErrorForm(this, ZalriVia.ErrorState.USerNameOrPasswordNotValid)
									{
										Visible = true
									}).Activate();
								}
								else
								{
									this.GoToImportFiles();
									this.DisposeAndClose();
								}
							}
							else
							{
								// The main menu's user object is replaced with the record read
								// from the database and marked as accepted before moving on.
								this.mainMenuForm.UserClass = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations.GetUserFromID(num, sqlConnection);
								this.mainMenuForm.ZalriViaOfficeUserOK = true;
								// The next form is opened before this one closes.
								this.GoToImportFiles();
								this.DisposeAndClose();
							}
						}
						else
						{
							(new GeneralErrorForm(this, ZalriVia.ErrorState.NoConnectionToDPOffice)
							{
								Visible = true
							}).Activate();
						}
					}
				}
				else
				{
					TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.CommonMessageMethods.NotLicensed(this.mainMenuForm, this);
				}
			}
			catch (SqlException sqlException)
			{
				ZalriVia.UseFulIOMethods.HandleSqlException(sqlException, this.mainMenuForm);
				base.Enabled = true;
			}
		}
	}
}
