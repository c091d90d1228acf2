/*
 * A drop-down list that adds itself to a parent control and, while disabled, is swapped for a
 * read-only text box that shows the selected item in disabled colours. The constructor adds both
 * controls to the parent and hooks EnabledChanged, and the handler then chooses which of the two
 * is visible. Items can be added as localized strings, plain strings or SingleCodeList objects,
 * which are shown through their ToString.
 */
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia;
using SingleCodeList = ZalriVia.Business.Entities.CodeList.SingleCodeList;
using TypeOfDocumentation = ZalriVia.Business.Entities.CodeList.TypeOfDocumentation;
using static ZalriVia.Business.Entities.CodeList;

namespace TorlaLin.Controls {
    public class ComboBoxDP : System.Windows.Forms.ComboBox
    {

        private readonly MainMenuForm mainMenuForm;
        /// <summary>
        /// The text box is created once and stays hidden until the combo box is disabled while an
        /// item is selected.
        /// </summary>
        private readonly TextBox textBoxToShowWhenDisabled;
        public ComboBoxDP(System.Windows.Forms.Control control, MainMenuForm mainMenuForm){

            this.mainMenuForm = mainMenuForm;
            // The font is scaled by SizeAndLocationClass.AdjustToScreenSize, and the text box
            // copies it each time it is shown.
            this.Font      = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);

            textBoxToShowWhenDisabled = new System.Windows.Forms.TextBox();
            textBoxToShowWhenDisabled.ReadOnly = true;

            this.BackColor  = ColorDP.ZalriViaWhite;
            this.ForeColor  = ColorDP.TextBoxDPForeColor;
            // DropDownList allows no typed text, so the displayed value always comes from an entry
            // in Items.
            DropDownStyle   = ComboBoxStyle.DropDownList;
            control.Controls.Add(this);
            control.Controls.Add(textBoxToShowWhenDisabled);
            textBoxToShowWhenDisabled.Visible = false;

            this.EnabledChanged += new System.EventHandler( ComboBoxDP_EnabledChanged );
        }

        private void ComboBoxDP_EnabledChanged( object sender, System.EventArgs e ){
            if (this.Enabled){
                this.Visible = true;
                textBoxToShowWhenDisabled.Visible = false;
            }
            else{
                // With no selection (index -1), nothing is swapped: the disabled combo box stays
                // visible and the text box stays hidden.
                if (this.SelectedIndex >= 0){
                    textBoxToShowWhenDisabled.Visible = true;
                    this.Visible = false;
                    // The text comes from the item's ToString, so a SingleCodeList entry shows
                    // whatever its ToString returns.
                    textBoxToShowWhenDisabled.Text = Items[this.SelectedIndex].ToString();
                    // Only location and font are copied across; the text box keeps its own size.
                    textBoxToShowWhenDisabled.Location = this.Location;
                    textBoxToShowWhenDisabled.Font = this.Font;
                    textBoxToShowWhenDisabled.ForeColor = ColorDP.ControlForeColorDisabled;
                    textBoxToShowWhenDisabled.BackColor = ColorDP.ControlBackColorDisabled;
                }
            }
        }

        public void AddItem(TypeOfDocumentation typeOfDocumentation){
            // The list stores the string that mainMenuForm.gmc.getStringsMethods returns for this
            // value, not the enum value itself.
            Items.Add(mainMenuForm.gmc.getStringsMethods.GetString(typeOfDocumentation));
        }

        public void AddItem(string stringValue){
            Items.Add(stringValue);
        }

        public void AddItem(SingleCodeList singleCode) {
            Items.Add(singleCode);
        }
    }
}
