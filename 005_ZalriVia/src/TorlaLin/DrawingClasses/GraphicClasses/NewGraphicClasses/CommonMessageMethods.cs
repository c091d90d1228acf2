/*
 * Shows a modal message box saying the licence code is not valid, with a dealer contact line and
 * the computer's MAC address. It then re-enables, shows and raises the given form.
 */
using System;
using System.Windows.Forms;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.ConfigurationManagement;


namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
  public static class CommonMessageMethods
  {
    public static void NotLicensed(MainMenuForm mainMenuForm, Form form)
    {
      String noValidLicenceMessage = mainMenuForm.allTextStrings.License_LicenseCode + " " +
                        mainMenuForm.allTextStrings.License_NotValid.ToLower() + "\r\n" +
                        mainMenuForm.allTextStrings.License_Contact_Dealer + " " +
                        Computer.MacAddress;
     
      MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, noValidLicenceMessage, MessageBoxDP.Buttons.OK);
      // Blocks until the user closes the box, so the form is restored only afterwards.
      messageBoxDP.ShowDialog();
      messageBoxDP.DisposeAndClose();

      form.Enabled = true;
      form.Visible = true;
      form.BringToFront();
    }
  }
}
