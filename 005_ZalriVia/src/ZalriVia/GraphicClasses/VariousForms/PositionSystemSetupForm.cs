/*
 * Base form for the position-system setup screens that holds the navigation state each step
 * shares. Subclasses set where the user entered the setup, the selected index to hand back, and
 * the form to open next. They then use that state to choose their buttons and where Next and Back
 * lead.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.Forms;


namespace ZalriVia.GraphicClasses.VariousForms
{
    public class PositionSystemSetupForm : ZalriViaForm
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Chosen by each step's constructor argument, and read by its button setup and its Next
        /// and Back handlers.
        /// </summary>
        internal WindowComeFrom windowComeFrom;
        internal int iSummaryEnterSelectedIndex;
        /// <summary>
        /// Set by a subclass handler just before it shows or passes on the next form.
        /// </summary>
        internal ZalriViaForm NextForm;

        #endregion Private Fields

        #region Public Constructors

        public PositionSystemSetupForm() {
        }

        #endregion Public Constructors

        #region Protected Methods

        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // ChooseVectorSetUpForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseVectorSetUpForm";
            this.Text = "ChooseVectorSetUpForm";

            this.ResumeLayout(false);
        }

        #endregion Private Methods

        #region Internal Enums

        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum WindowComeFrom
        {
            RegularWizard,
            Summary,
            Enter,
            DiggingWarningWizard,
            DiggingWarningSummary
        }
      
        #endregion Internal Enums
    }
}
