/*
 * Tells the user the license code is not valid, shows a modal message with the dealer contact
 * text, hardware ID and MAC address, then restores the given form. The form is enabled, made
 * visible and raised only after the user closes the message box.
 */
using System;
using ZalriVia.ZalriViaGraphics.NewGraphicClasses;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZalriVia.MainMenu;
using ZalriVia;

namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    static class CommonMessageMethods
    {
        internal static void NotLicensed(MainMenuForm mainMenuForm, Form form)
        {
             // The text has three lines: "<license code label> <not valid, lowercased>", then
             // "<contact dealer text> <HardwareID>", then the MAC address in parentheses.
             string sMessage = mainMenuForm.allTextStrings.License_LicenseCode + " " + mainMenuForm.allTextStrings.License_NotValid.ToLower() + "\r\n" + mainMenuForm.allTextStrings.License_Contact_Dealer+" "+mainMenuForm.syncWithOffice.HardwareID + "\r\n(" + mainMenuForm.MacAddressToDisplayToUser()+")";
            MessageBoxDP mbdpNotLicensed = new MessageBoxDP(mainMenuForm, sMessage, MessageBoxDP.Buttons.OK);
            // ShowDialog blocks until the user presses OK, so the form is only restored after
            // that.
            mbdpNotLicensed.ShowDialog();
            mbdpNotLicensed.DisposeAndClose();
            form.Enabled = true;
            form.Visible = true;
            form.BringToFront();
        }
    }
}
