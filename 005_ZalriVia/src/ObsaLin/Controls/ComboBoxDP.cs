/*
 * Provides a drop-down list that, once disabled with an item selected, hides itself and shows a
 * read-only text box in its place. The box holds the selected item's text in the disabled colours.
 * The constructor adds both controls to the same parent and hooks EnabledChanged, and re-enabling
 * shows the list again and hides the box. Items are added as plain strings, as code-list objects,
 * or as strings looked up for a documentation type.
 */
using System;
using System.Windows.Forms;
using ObsaLin.DesignStyles;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ClassDefinitions;

namespace ObsaLin.Controls
{
    /// <summary>
    /// This class creates the new combobox with the according attributes
    /// </summary>
    class ComboBoxDP : ComboBox
    {
        /// <summary>
        /// Shown in place of the list while it is disabled; it is created once and reused for every
        /// disable.
        /// </summary>
        TextBox textBoxToShowWhenDisabled;
        ZalriVia.MainMenuForm mainMenuForm;

        /// <summary>
        /// Creates the combobox
        /// </summary>
        /// <param name="control">To add the Control to</param>
        internal ComboBoxDP(Control control, ZalriVia.MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;
            this.Font = ZalriVia.SizeAndLocationClass.AdjustToScreenSize(ZalriVia.FontClass.Font_Regular_20f);

            textBoxToShowWhenDisabled = new TextBox();
            textBoxToShowWhenDisabled.ReadOnly = true;
            this.BackColor = ColorDP.ZalriViaWhite;
            this.ForeColor = ColorDP.TextBoxDPForeColor;
            // DropDownList lets the user pick only existing items and never type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
            control.Controls.Add(this);
            // The box needs the same parent as the list so that copying Location later puts it
            // exactly over the list.
            control.Controls.Add(textBoxToShowWhenDisabled);
            textBoxToShowWhenDisabled.Visible = false;
            this.EnabledChanged += new EventHandler(ComboBoxDP_EnabledChanged);
        }

        void ComboBoxDP_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                Visible = true;
                textBoxToShowWhenDisabled.Visible = false;
            }
            else
            {

                // With no selection (index -1) nothing is swapped, so the list stays visible and
                // is only greyed out.
                if (this.SelectedIndex >= 0)
                {
                    textBoxToShowWhenDisabled.Visible = true;
                    this.Visible = false;
                    // The text is copied when the list is disabled; a code-list item shows
                    // whatever its ToString returns.
                    textBoxToShowWhenDisabled.Text = Items[SelectedIndex].ToString();
                    textBoxToShowWhenDisabled.Location = Location;
                    textBoxToShowWhenDisabled.Font = Font;

                    textBoxToShowWhenDisabled.ForeColor = ColorDP.ControlForeColorDisabled;
                    textBoxToShowWhenDisabled.BackColor = ColorDP.ControlBackColorDisabled;
                }
            }
        }

        /// <summary>
        /// Adds an object to this combobox
        /// </summary>
        /// <param name="typeOfDocumentation">The object</param>
        internal void AddItem(CodeListClass.TypeOfDocumentation typeOfDocumentation)
        {
            // Stores the looked-up string rather than the enum value, so SelectedItem is text for
            // these entries.
            Items.Add(mainMenuForm.gmc.getStringsMethods.GetString(typeOfDocumentation));
        }

        internal void AddItem(string stringValue)
        {
            Items.Add(stringValue);
        }

        /// <summary>
        /// Adds an codeList in this combobox
        /// </summary>
        /// <param name="singleCode">The object</param>
        internal void AddItem(CodeListClass.SingleCodeList singleCode)
        {
            Items.Add(singleCode);
        }
    }
}
