/*
 * A TextBox that paints itself in fixed colors, remembers them, and switches to disabled colors
 * whenever Enabled turns false, restoring the remembered pair when it turns true again; the
 * constructor also adds it to a parent and places it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;

namespace ObsaLin.Controls
{
  /// <summary> 
  /// It's basically a textbox that has sober colors. 
  /// </summary> 
  internal class TextBoxDP : TextBox
  {
    private Color originalBackColor;
    private Color originalForeColor;

    private void TextBoxDP_EnabledChanged(object sender, EventArgs e)
    {
      if (Enabled == true)
      {
        BackColor = originalBackColor;
        ForeColor = originalForeColor;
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

      // Recorded right after assignment so the EnabledChanged handler has a pair to restore.
      originalBackColor = BackColor;
      originalForeColor = ForeColor;
    }

    internal TextBoxDP(Control control,
      Rectangle rectangle,
      Font font)
    {
      SetColors();
      // Subscribed after SetColors, so the first disable and re-enable restores the colors just
      // set.
      EnabledChanged += TextBoxDP_EnabledChanged;

      control.Controls.Add(this);

      Location = rectangle.Location;
      Size = rectangle.Size;
      Font = font;
    }//end of constructor

  }//end of class TextBoxDP
}//end of namespace ObsaLin.Controls
