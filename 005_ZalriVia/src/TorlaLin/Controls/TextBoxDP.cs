/*
 * Adds itself to the given parent control, placed and sized by the given rectangle and drawn in
 * the given font. When it is disabled it shows ColorDP's disabled colors, and when it is enabled
 * again it restores the colors saved at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace TorlaLin.Controls
{
    public class TextBoxDP : TextBox
    {
        private Color originalBackColor;
        private Color originalForeColor;

        public TextBoxDP(Control control, Rectangle rectangle, Font font)
        {
            SetColors();
            EnabledChanged += TextBoxDP_EnabledChanged;

            control.Controls.Add(this);
            Location = rectangle.Location;
            Size = rectangle.Size;
            Font = font;
        }

        private void TextBoxDP_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.Enabled)
            {
                this.BackColor = originalBackColor;
                this.ForeColor = originalForeColor;
            }
            else
            {
                BackColor = ColorDP.ControlBackColorDisabled;
                ForeColor = ColorDP.ControlForeColorDisabled;
            }
        }

        private void SetColors()
        {
            BackColor = ColorDP.ZalriViaWhite;
            ForeColor = ColorDP.TextBoxDPForeColor;

            // Only this step records the colors that re-enabling restores, so any colors a caller
            // sets later are lost after a disable and re-enable cycle.
            originalBackColor = BackColor;
            originalForeColor = ForeColor;
        }

    }


}
