/*
 * Two display-only controls that add themselves to the given parent: a green label with white
 * text, and a borderless, read-only, multiline grey text box with black text that acts as a
 * selectable label.
 */
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Controls {
    public class LabelDP : System.Windows.Forms.Label{
        public LabelDP( Control control){
            this.BackColor = ColorDP.ZalriViaGreen;
            this.ForeColor = ColorDP.ZalriViaWhite;
            this.Anchor    = AnchorStyles.None;
            this.Dock      = DockStyle.None;
            control.Controls.Add(this);
        }
    }

    public class LabelDPText : System.Windows.Forms.TextBox {
        public LabelDPText(Control control) {
            this.BackColor = ColorDP.ZalriViaGrey;
            this.ForeColor = System.Drawing.Color.Black;
            this.Anchor = AnchorStyles.None;
            this.Dock = DockStyle.None;
            this.BorderStyle = BorderStyle.None;
            // ReadOnly, together with AcceptsTab and AcceptsReturn turned off, stops Tab and Enter
            // from being taken as input.
            this.ReadOnly = true;
            this.AcceptsTab = false;
            this.AcceptsReturn = false;
            this.Multiline = true;
            this.ScrollBars = ScrollBars.None;
            control.Controls.Add(this);
        }
    }
}
