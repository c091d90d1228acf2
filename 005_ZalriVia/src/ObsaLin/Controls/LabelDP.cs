/*
 * A Label that sets the product green background and white text, clears anchoring and docking, and
 * adds itself to the given parent control's Controls as soon as it is constructed.
 */
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ObsaLin.Controls
{
    class LabelDP : System.Windows.Forms.Label
    {
        internal LabelDP(Control control)
        {
            this.BackColor = ColorDP.ZalriViaGreen;
            this.ForeColor = ColorDP.ZalriViaWhite;
            this.Anchor = AnchorStyles.None;
            this.Dock = DockStyle.None;
            control.Controls.Add(this);
        }
    }
}
