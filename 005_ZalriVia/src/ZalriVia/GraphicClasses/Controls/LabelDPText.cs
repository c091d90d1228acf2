/*
 * A text box set up to look and act like a read-only label: grey background, black text, no
 * border, no scroll bars, and multiline so longer text can wrap.
 */
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia.GraphicClasses.Controls
{
    class LabelDPText : TextBox
    {
        internal LabelDPText(Control control)
        {
            this.BackColor = ColorDP.ZalriViaGrey;
            this.ForeColor = Color.Black;
            this.Anchor = AnchorStyles.None;
            this.Dock = DockStyle.None;
            this.BorderStyle = BorderStyle.None;
            this.ReadOnly = true;
            this.AcceptsTab = false;
            this.AcceptsReturn = false;
            this.Multiline = true;
            this.ScrollBars = ScrollBars.None;
            // The control adds itself to the parent's Controls, so callers need no separate Add
            // call. It is then laid out, shown and disposed along with that parent.
            control.Controls.Add(this);
        }
    }
}
