/*
 * Creates a PictureBox with the given form's background colour and size, adds it to that form,
 * moves it behind the form's other controls and returns it to the caller.
 */
using System.Windows.Forms;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    public class PictureBoxSettingsMethods
    {
        readonly Forms.MainMenu.MainMenuForm mainMenuForm;

        public PictureBoxSettingsMethods(Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
        }

        public PictureBox StandardPictureBoxSettings(Forms.ZalriViaForm zalriViaFormIncoming)
        {
            PictureBox PictureBox1 = new PictureBox();
            zalriViaFormIncoming.Controls.Add(PictureBox1);
            PictureBox1.BackColor = zalriViaFormIncoming.BackColor;
            PictureBox1.Enabled = true;
            PictureBox1.Location = new System.Drawing.Point(zalriViaFormIncoming.Location.X, zalriViaFormIncoming.Location.Y);
            PictureBox1.Size = zalriViaFormIncoming.Size;
            PictureBox1.Visible = true;
            // SendToBack puts the box behind the controls already on the form, so they stay
            // visible on top of it.
            PictureBox1.SendToBack();
            return PictureBox1;
        }
    }
}
