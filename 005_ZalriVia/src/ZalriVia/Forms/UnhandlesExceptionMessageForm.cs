using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.Forms
{
    /// <summary>
    /// Shown by Program.Main when an assembly of the program could not be loaded and no USB drive
    /// with the software is attached to reinstall from: tells the user so and closes on OK.
    /// </summary>
    public class UnhandlesExceptionMessageForm : Form
    {
        public UnhandlesExceptionMessageForm()
        {
            Text = Application.ProductName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 180);
            var label = new Label
            {
                Text = "The program could not be started: one of its files is missing or damaged.\r\n" +
                       "Attach the USB drive with the latest software and start the program again to reinstall it.",
                Location = new Point(20, 20),
                Size = new Size(440, 90)
            };
            var ok = new Button { Text = "OK", Location = new Point(200, 125), Size = new Size(80, 32), DialogResult = DialogResult.OK };
            ok.Click += (sender, e) => Close();
            Controls.Add(label);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
