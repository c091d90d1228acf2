/*
 * Asks the user to confirm a chosen language, either on the first program run or when switching
 * language from the settings. Each constructor records which of these two paths applies, stores
 * the language and then calls AddControlsAndCreateObjects. That method applies the shared window
 * settings, creates the localized Yes and No buttons and draws the localized question onto the
 * form's graphics. Pressing Yes rebuilds the main menu's text strings and stores the language. On
 * the first run it then reveals the main menu; from the settings it resets the main menu and opens
 * a fresh LanguageForm. Pressing No returns to whichever form was showing before, and both
 * handlers finish in DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Text;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Language
{
    // *************************************************************************
    internal partial class LanguageYesNoForm : ZalriViaForm
    // *************************************************************************
    {
        /// <summary>
        /// The language picked before this dialog opened. ButtonSettings and LabelSettings both
        /// switch on it for their text, and YesButton_Pressed is the only place that persists it.
        /// </summary>
        private AvailableLanguages selectedLanguage;
        /// <summary>
        /// The LanguageForm that opened this dialog on the settings path. Only the three-argument
        /// constructor sets it, so it stays null on the first-run path; only the non-first-run
        /// branches of the two handlers use it.
        /// </summary>
        private LanguageForm languageForm;
        /// <summary>
        /// Chooses between first-run and settings-change behaviour in LabelSettings and in both
        /// button handlers. The constructor used sets it once, and nothing in this class changes it
        /// afterwards.
        /// </summary>
        private bool bFirstTimeProgramRun;
        /// <summary>
        /// Created in ButtonSettings by the main menu's button helper, so it is null until
        /// AddControlsAndCreateObjects has got that far.
        /// </summary>
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;


        // *************************************************************************
        internal LanguageYesNoForm(AvailableLanguages selectedLanguageIncoming, MainMenuForm mainMenuFormIncoming,
                                 LanguageForm languageFormIncoming)
        // *************************************************************************
        {
            // Designer setup runs first, so the form's client size and DPI scaling are in place
            // before the window settings and the drawing below depend on them.
            InitializeComponent();

            // mainMenuForm must be set before AddControlsAndCreateObjects, because the window
            // settings, button helpers, colours and mode text are all reached through it.
            this.mainMenuForm = mainMenuFormIncoming;
            // false marks the settings path. With it, LabelSettings draws the tracking label and
            // the "change language" wording, and Yes resets the main menu instead of only showing
            // it.
            bFirstTimeProgramRun = false;
            // This must be assigned before AddControlsAndCreateObjects runs, because both
            // ButtonSettings and LabelSettings read it while building the form.
            selectedLanguage = selectedLanguageIncoming;

            // Kept so that No can show the language list again and Yes can close it before a
            // replacement is opened.
            this.languageForm = languageFormIncoming;

            // Start constructing this form based on the incoming language.
            AddControlsAndCreateObjects();

        }


        // *************************************************************************
        internal LanguageYesNoForm(AvailableLanguages selectedLanguageIncoming, MainMenuForm mainMenuFormIncoming)
        // *************************************************************************
        {
            // First-run constructor. There is no LanguageForm here, so languageForm stays null and
            // the handlers must not reach it on this path.
            InitializeComponent();

            // Set before the build step for the same reason as in the other constructor: every
            // drawing and button call goes through the main menu.
            this.mainMenuForm = mainMenuFormIncoming;
            // true selects the "continue with" wording and skips the tracking label. It also makes
            // both handlers show the main menu instead of returning to a LanguageForm.
            bFirstTimeProgramRun = true;
            selectedLanguage = selectedLanguageIncoming;

            // Start constructing this form based on the incoming language.
            AddControlsAndCreateObjects();

        }


        // *************************************************************************
        public override void AddControlsAndCreateObjects()
        // *************************************************************************
        {
            // Order matters here: window settings first, then the buttons, then the text drawn on
            // Graphics_ZalriViaForm, so the text is drawn on a form that is already set up.
            try
            {
                // Applies the window settings shared across the program's forms, through the main
                // menu's window helper.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                // Add buttons
                ButtonSettings();
                // Add labels
                LabelSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On an out-of-memory failure, two message boxes appear. The first says a retry is
                // coming. The second reports GC.GetTotalMemory(false), which reads the managed
                // heap size without forcing a collection first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart " +
                                "AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" +
                                GC.GetTotalMemory(false));
                
                // Releases the drawing surface and both buttons so that the collection below can
                // reclaim their resources before they are built again.
                PictureBox_ZalriViaForm.Dispose();
                YesButton.Dispose();
                NoButton.Dispose();
                
                // Collecting and then waiting for pending finalizers lets objects with finalizers
                // finish releasing native resources before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                
                e.ToString();
                
                // The retry runs the whole method again from window settings onward, so a further
                // OutOfMemoryException goes back through this same catch block.
                AddControlsAndCreateObjects();


            }
            
        }

        
        // *************************************************************************
        public override void DisposeAndClose()
        // *************************************************************************
        {
            // DisposeAndClose is the one exit used by both handlers. The null checks let it run
            // even if the build step stopped before the picture box or a button existed.
            if (PictureBox_ZalriViaForm != null)
                { this.PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null)
                { this.YesButton.Dispose(); }
            if (NoButton != null)
                { this.NoButton.Dispose(); }

            // A fresh EventHandler can unsubscribe the one added in ButtonSettings because
            // delegate equality compares target and method, not the instance.
            if (YesButton != null)
                { this.YesButton.Pressed -= new System.EventHandler(this.YesButton_Pressed); }
            if (NoButton != null)
                { this.NoButton.Pressed -= new System.EventHandler(this.NoButton_Pressed); }

            if (PictureBox_ZalriViaForm != null)
                { this.PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null)
                { this.YesButton.Dispose(); }
            if (NoButton != null)
                { this.NoButton.Dispose(); }

            // Closes and disposes the form itself through the shared helper. It comes last so the
            // controls above are already released by the time the form goes away.
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        // *************************************************************************
        private void LabelSettings()
        // *************************************************************************
        {
            // Only on the settings path: the current machine mode text from the main menu's string
            // methods is drawn as a tracking label. Its colour and offsets come from
            // graphicParameters.
            if (!bFirstTimeProgramRun)
            {
                // The position is the form's Location plus the side and top distances. For
                // example, a Location of (100, 50) with distances 10 and 20 draws the text at
                // (110, 70).
                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                 SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                 new SolidBrush(mainMenuForm.graphicParameters.
                                                                FormTrackingLabelForeColor),
                                                 this.Location.X +
                                                 mainMenuForm.graphicParameters.
                                                 FormTrackingLabelDistanceFromSide,
                                                 this.Location.Y +
                                                 mainMenuForm.graphicParameters.
                                                 FormTrackingLabelDistanceFromTop);
            }


            // Each branch draws one question at the fixed point (30, 150) in the regular 20f font,
            // and most pass that font through AdjustToScreenSize. A language matching no branch
            // draws no question, but the buttons still appear.
            if (bFirstTimeProgramRun)
            {
                #region // bFirstTimeProgramRun

                // First-run wording. The question asks whether to continue in the chosen language,
                // and it is written in that language, so the user can read it before any switch.
                if (selectedLanguage == AvailableLanguages.English)
                {
                    Graphics_ZalriViaForm.DrawString("Continue with 'English'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Turkish)
                {
                    // Turkish
                    Graphics_ZalriViaForm.DrawString("Ile devam 'Türk'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Polish)
                {
                    // Polish
                    Graphics_ZalriViaForm.DrawString("Kontynuować 'Polski'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Korean)
                {
                    // Korean
                    Graphics_ZalriViaForm.DrawString("계속?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Russian)
                {
                    // Russian
                    Graphics_ZalriViaForm.DrawString("Продолжить 'Pусский'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Lithuanian)
                {
                    // Lithuanian
                    Graphics_ZalriViaForm.DrawString("Toliau 'Lietuvos'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Deutsch)
                {
                    // German
                    Graphics_ZalriViaForm.DrawString("Weiter mit 'Deutsch'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Dutch)
                {
                    // Dutch
                    Graphics_ZalriViaForm.DrawString("Doorgaan met 'Nederlands'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Norwegian)
                {
                    // Norwegian
                    Graphics_ZalriViaForm.DrawString("Fortsett med 'Norsk'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Swedish)
                {
                    // Swedish
                    Graphics_ZalriViaForm.DrawString("Fortsätt med 'Svenska'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Danish)
                {
                    // Danish
                    Graphics_ZalriViaForm.DrawString("Fortsæt med 'Dansk'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Suomi)
                {
                    // Finnish
                    Graphics_ZalriViaForm.DrawString("Jatka 'Suomi'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Czech)
                {
                    // Czech
                    Graphics_ZalriViaForm.DrawString("Pokračovat v 'Češtině'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Espanol)
                {
                    // Spanish
                    Graphics_ZalriViaForm.DrawString("¿Continuar en 'Español'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.French)
                {
                    // French
                    Graphics_ZalriViaForm.DrawString("Continuer avec le français?",
                                     FontClass.Font_Regular_20f,
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Italian)
                {
                    // Italian
                    Graphics_ZalriViaForm.DrawString("Continuare con Italiano?",
                                     FontClass.Font_Regular_20f,
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }

                #endregion
            }
            else
            {
                #region // bUpdatingLanguageFromSettings

                // Settings-path wording asks whether to change to the chosen language. The
                // branches are ordered differently from the first-run block, but each one tests a
                // distinct value, so the order doesn't change which one draws.
                if (selectedLanguage == AvailableLanguages.English)
                {
                    // Only the font is scaled for the screen here. The coordinates 30 and 150 are
                    // passed as they are, so the question keeps the same position whatever scaling
                    // AdjustToScreenSize applies to the text.
                    Graphics_ZalriViaForm.DrawString("Change language to 'English'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Deutsch)
                {
                    // German
                    Graphics_ZalriViaForm.DrawString("Sprache zu 'Deutsch' ändern?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Dutch)
                {
                    // Dutch
                    Graphics_ZalriViaForm.DrawString("Wijzig taal naar 'Nederlands'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Suomi)
                {
                    // Finnish
                    Graphics_ZalriViaForm.DrawString("Vaihda kieli 'Suomi'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Norwegian)
                {
                    // Norwegian
                    Graphics_ZalriViaForm.DrawString("Endre språk til 'Norsk'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Swedish)
                {
                    // Swedish
                    Graphics_ZalriViaForm.DrawString("Ändra språk til 'Svenska'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Danish)
                {
                    // Danish
                    Graphics_ZalriViaForm.DrawString("Ændre sprog til 'Dansk'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Czech)
                {
                    // Czech
                    Graphics_ZalriViaForm.DrawString("Změnit jazyk na 'Češtinu'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Espanol)
                {
                    // Spanish
                    Graphics_ZalriViaForm.DrawString("¿Cambiar idioma a 'Español'?",
                                     SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.French)
                {
                    // French
                    Graphics_ZalriViaForm.DrawString("Changement de langue en français?",
                                     FontClass.Font_Regular_20f,
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                else if (selectedLanguage == AvailableLanguages.Italian)
                {
                    // Italian
                    Graphics_ZalriViaForm.DrawString("Cambia lingua italiano?",
                                     FontClass.Font_Regular_20f,
                                     new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                     30, 150);
                }
                    else if (selectedLanguage == AvailableLanguages.Russian)
                    {
                        // Russian
                        Graphics_ZalriViaForm.DrawString("Изменить язык на'Pусский'?",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         30, 150);
                    }
                    else if (selectedLanguage == AvailableLanguages.Turkish)
                    {
                        // Turkish
                        Graphics_ZalriViaForm.DrawString("Dil değiştir 'Türk'?",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         30, 150);
                    }
                    else if (selectedLanguage == AvailableLanguages.Polish)
                    {
                        // Polish
                        Graphics_ZalriViaForm.DrawString("Zmień język na 'Polski'?",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         30, 150);
                    }
                    else if (selectedLanguage == AvailableLanguages.Lithuanian)
                    {
                        // Lithuanian
                        Graphics_ZalriViaForm.DrawString("Pakeiskite kalbą 'Lietuvos'?",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         30, 150);
                    }
                    else if (selectedLanguage == AvailableLanguages.Korean)
                    {
                        // Korean
                        Graphics_ZalriViaForm.DrawString("한국의?",
                                         SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         30, 150);
                    }

                #endregion
            }

        }


        // *************************************************************************
        private void ButtonSettings()
        // *************************************************************************
        {
            // Captions for the two buttons. They are plain locals, filled by the switch below and
            // handed to the button helpers.
            string LambdaStringYes;
            string LambdaStringNo;

            // Each listed language gets its own caption pair. For example, Swedish and Danish both
            // produce the same pair, and Deutsch and Dutch share only the Yes caption.
            switch (selectedLanguage)
            {
                case AvailableLanguages.English:
                    
                    LambdaStringYes = "Yes";
                    LambdaStringNo = "No";

                    break;
                case AvailableLanguages.Russian:
                    
                    LambdaStringYes = "да";
                    LambdaStringNo = "нет";

                    break;
                case AvailableLanguages.Deutsch:
                    
                    LambdaStringYes = "Ja";
                    LambdaStringNo = "Nein";

                    break;
                case AvailableLanguages.Suomi:
                    
                    LambdaStringYes = "Kyllä";
                    LambdaStringNo = "Ei";
                    
                    break;
                case AvailableLanguages.Dutch:
                    
                    LambdaStringYes = "Ja";
                    LambdaStringNo = "Nee";
                    
                    break;
                case AvailableLanguages.Norwegian:
                    
                    LambdaStringYes = "Ja";
                    LambdaStringNo = "Nei";
                    
                    break;
                case AvailableLanguages.Swedish:
                    
                    LambdaStringYes = "Ja";
                    LambdaStringNo = "Nej";
                    
                    break;
                case AvailableLanguages.Danish:
                    
                    LambdaStringYes = "Ja";
                    LambdaStringNo = "Nej";
                    
                    break;
                case AvailableLanguages.French:
                    
                    LambdaStringYes = "Oui";
                    LambdaStringNo = "Non";
                    
                    break;
                case AvailableLanguages.Italian:
                    
                    LambdaStringYes = "Sì";
                    LambdaStringNo = "No";
                    
                    break;
                case AvailableLanguages.Czech:
                    
                    LambdaStringYes = "Ano";
                    LambdaStringNo = "Ne";
                    
                    break;
                case AvailableLanguages.Espanol:
                    
                    LambdaStringYes = "Sí";
                    LambdaStringNo = "No";
                    
                    break;
                case AvailableLanguages.Turkish:
                    
                    LambdaStringYes = "Evet";
                    LambdaStringNo = "Hayir";
                    
                    break;
                case AvailableLanguages.Polish:
                    
                    LambdaStringYes = "Tak";
                    LambdaStringNo = "Nie";
                    
                    break;
                case AvailableLanguages.Lithuanian:
                    
                    LambdaStringYes = "Taip";
                    LambdaStringNo = "Ne";
                    
                    break;
                case AvailableLanguages.Korean:
                    
                    LambdaStringYes = "예";
                    LambdaStringNo = "아니";
                    
                    break;

                // The default case gives any unlisted language the English pair. Both locals are
                // then definitely assigned on every path, which the compiler requires before they
                // are passed below.
                default:
                    
                    LambdaStringYes = "Yes";
                    LambdaStringNo = "No";
                    
                    break;
            }


            // The Yes button comes from the main menu's shared helper with this form as its owner.
            // Its Pressed handler is attached immediately, and DisposeAndClose later detaches it.
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this, LambdaStringYes);
            YesButton.Pressed += new System.EventHandler(this.YesButton_Pressed);

            // The No button comes from a separate helper with its own caption. It is created after
            // Yes, so an exception here leaves YesButton already built.
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this, LambdaStringNo);
            NoButton.Pressed += new System.EventHandler(this.NoButton_Pressed);

        }


        #region // YesButton_Pressed and NoButton_Pressed

        // *************************************************************************
        private void YesButton_Pressed(object sender, EventArgs e)
        // *************************************************************************
        {
            // Disabling the form first stops a second press, on either button, while the language
            // switch and form changes below are still running.
            this.Enabled = false;

            // Rebuilds the main menu's full text table for the picked language before the choice
            // is stored or any form is redrawn with it.
            mainMenuForm.allTextStrings = new AllTextStrings(selectedLanguage,mainMenuForm);

            // Persists the choice through the main menu's ex member. A later ReadLanguage, such as
            // the one in NoButton_Pressed, returns the value stored here.
            mainMenuForm.ex.StoreLanguage(selectedLanguage);


            // The first-run path only reveals the main menu. The settings path has to rebuild both
            // the main menu and the language list.
            if (bFirstTimeProgramRun)
            {
                // A country is stored only on the first run, derived from the language. For
                // example, Swedish gives Sweden, while English falls through to Other.
                mainMenuForm.ex.StoreCountry(GetCountryFromLanguageSelected(selectedLanguage));

                mainMenuForm.allTextStrings = new AllTextStrings(selectedLanguage,mainMenuForm);

                // The layout is refreshed before the main menu is made visible, so it first
                // appears with the new strings in place.
                mainMenuForm.Refresh_MainMenuForm_Layout();

                // The main menu is revealed and focused, then this dialog closes itself. On the
                // first run nothing else is left open.
                mainMenuForm.Visible = true;
                mainMenuForm.Activate();

                DisposeAndClose();
            }
            else
            {
                // The old LanguageForm is closed before the reset, because a new one is created
                // below against the reset main menu.
                languageForm.DisposeAndClose();

                // Resets the main menu for the new language and passes a freshly constructed
                // GraphicParameters as its graphic settings.
                mainMenuForm.Reset_MainMenuForm(selectedLanguage, new GraphicParameters());

                // The replacement LanguageForm is built after the reset, so it is constructed from
                // the main menu in its new state.
                LanguageForm lanForm = new LanguageForm(mainMenuForm);

                lanForm.Visible = true;
                lanForm.Activate();

                // This dialog closes last, after the replacement form is already visible and
                // active.
                DisposeAndClose();
            }

        }


        // *************************************************************************
        private void NoButton_Pressed(object sender, EventArgs e)
        // *************************************************************************
        {
            // Disabled for the same reason as on Yes: it blocks a repeated press while forms are
            // being switched.
            this.Enabled = false;

            // The stored language is read back here. Because No stores nothing, this is the
            // language in effect before the dialog opened, not selectedLanguage, and it is what
            // goes to the font loader.
            UseFulIOMethods.LoadFontWhenNecessary(mainMenuForm.ex.ReadLanguage());

            // On the first run, declining simply reveals the main menu. Neither the language nor
            // the country is stored on this path.
            if (bFirstTimeProgramRun)
            {
                mainMenuForm.Visible = true;
                mainMenuForm.Activate();

                DisposeAndClose();
            }
            else
            {
                // On the settings path, the LanguageForm that opened this dialog is shown again so
                // another language can be picked. Unlike Yes, it is not closed and rebuilt.
                languageForm.Visible = true;
                languageForm.Activate();

                DisposeAndClose();
            }

        }


        // *************************************************************************
        internal static AvailableCountrys GetCountryFromLanguageSelected(AvailableLanguages availIncoming)
        // *************************************************************************
        {
            // Static and internal, so it can be called without an instance of this form. Five
            // languages map to a specific country; for example, Deutsch returns Germany and Dutch
            // returns Holland.
            switch (availIncoming)
            {
                case AvailableLanguages.Norwegian:

                    return AvailableCountrys.Norway;

                case AvailableLanguages.Swedish:

                    return AvailableCountrys.Sweden;

                case AvailableLanguages.Danish:

                    return AvailableCountrys.Denmark;

                case AvailableLanguages.Dutch:

                    return AvailableCountrys.Holland;

                case AvailableLanguages.Deutsch:

                    return AvailableCountrys.Germany;

                // Every other language, including English, French and Korean, maps to Other. The
                // switch therefore returns a value for any input.
                default:

                    return AvailableCountrys.Other;
            }

        }

        #endregion

    }
}
