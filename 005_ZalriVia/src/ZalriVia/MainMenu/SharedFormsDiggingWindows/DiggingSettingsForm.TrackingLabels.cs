/*
 * Draws the tracking text for the digging-settings form onto Graphics_ZalriViaForm. It draws a
 * mode caption, taken from GetModeCurrentMachine, near the form's top-left corner. When the form
 * was reached from one of the wizard flows, it also draws a step counter such as "6/6" near the
 * right edge of the screen. LabelSettings chooses what to draw with an outer switch on
 * previousFormEnum and an inner switch on topLevelDiggingModeEnum. Inside each wizard case, the
 * bCompassInSystem and bLaserSensorInSystem flags raise or lower the counter's total. The method
 * assigns no fields, and any combination that no case matches draws nothing.
 */
#region

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using ClassDefinitionsCE;
using ZalriVia.ZalriViaEszmeiMethods;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.DiggingSettingForm_MainMenu;
using ZalriVia.MainMenu.SharedFormsDiggingSettings;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenuBackSideForms.Digging3DForm_MainMenu;
using ZalriVia.SensorForms;
using ZalriViaIOMethodsCE;
using MC.MC_Models;
using Line=ClassDefinitionsCE.Line;
using Point=ClassDefinitionsCE.Point;
using Timer=System.Threading.Timer;

#endregion

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    partial class DiggingSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Paints both tracking labels in one pass. It must run while Graphics_ZalriViaForm is
        /// usable, because every branch draws straight onto it and nothing is returned. Each branch
        /// draws the mode caption first and then, in the wizard branches only, the step counter.
        /// The order matters little for the result, since the two texts sit at different places:
        /// one is anchored to the form's Location and the other to the screen's right edge. If
        /// previousFormEnum holds a value with no case below, the method returns without drawing
        /// anything.
        /// </summary>
        private void LabelSettings()
        {
            // The outer switch works on a local copy of previousFormEnum, so the value tested by
            // every case label below is the one read here at entry.
            var _enumIn0 = previousFormEnum;
            // There are three groups of cases: the two main-menu wizard entries, the four
            // digging-settings wizard entries, and plain DiggingSettings. The switch has no
            // default, so any other PreviousForm value leaves both labels undrawn.
            switch (_enumIn0)
            {
                // MainMenuFormWizard and MainMenuWizardSummary share one block through stacked
                // labels. The summary view therefore shows the same counter total as the wizard
                // page itself.
                case PreviousForm.MainMenuFormWizard:
                // This is the second label of the shared main-menu block. Its counters run one
                // higher than in the digging-settings wizard group for most modes. For example,
                // Plane digging with a laser shows "4/4" here but "3/3" there.
                case PreviousForm.MainMenuWizardSummary:
                    {
                        #region previousFormEnum == PreviousForm.MainMenuFormWizard

                        {
                            // Copies topLevelDiggingModeEnum so that every inner case label
                            // compares against one value read at this point.
                            var _enumIn1 = topLevelDiggingModeEnum;
                            // The inner switch picks the counter total for the current digging
                            // mode. It lists nine modes and has no default, so a mode missing from
                            // it would draw neither the caption nor the counter for these previous
                            // forms.
                            switch (_enumIn1)
                            {
                                // Plane digging is one of the two modes in this group whose total
                                // depends only on the laser flag. bCompassInSystem is never tested
                                // in this case.
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.PlaneDigging

                                    // Draws the mode caption in the scaled 10-point regular font,
                                    // using FormTrackingLabelForeColor. The position is the form's
                                    // Location plus FormTrackingLabelDistanceFromSide and
                                    // FormTrackingLabelDistanceFromTop. If the form sits at (100,
                                    // 50) and both distances are 10, the caption is drawn at (110,
                                    // 60). Because the offsets are added to Location, the caption
                                    // moves with the form.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // With a laser sensor the counter total is one higher than
                                    // without. Here that gives 4 instead of 3.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Draws "4/4" in the scaled 16-point font. x is the screen
                                        // width minus AdjustToScreenSize applied to the side
                                        // distance plus the label width. On a 1920-pixel screen,
                                        // where that adjusted sum comes out as 100, the text
                                        // starts at x = 1820. y is
                                        // WizardWindowNumberLabelDistanceFromTop, passed without
                                        // scaling and without adding Location.Y. So unlike the
                                        // caption, the counter does not follow the form.
                                        Graphics_ZalriViaForm.DrawString("4/4",
                                                                         SizeAndLocationClass.AdjustToScreenSize
                                                                             (FontClass.Font_Regular_16f), new SolidBrush(
                                                                                                               mainMenuForm
                                                                                                                   .
                                                                                                                   graphicParameters.
                                                                                                                   FormTrackingLabelForeColor)
                                                                         ,
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Without a laser sensor, Plane digging reached from the
                                        // main-menu wizard shows "3/3". The counter uses the same
                                        // right-edge placement as the laser branch, so only the
                                        // text differs.
                                        Graphics_ZalriViaForm.DrawString("3/3",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f), new SolidBrush(
                                                                                                               mainMenuForm
                                                                                                                   .
                                                                                                                   graphicParameters.
                                                                                                                   FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }

                                    #endregion

                                    // Leaves the inner switch only. Control then reaches the break
                                    // after the inner switch, which ends the outer switch.
                                    break;
                                // Single-grade digging tests both flags. The total starts from 4
                                // and adds one for the compass and one for the laser, which gives
                                // a range of 4 to 6.
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.SingleGradeDigging

                                    // Draws the same mode caption as every other case. The text
                                    // comes from GetModeCurrentMachine, so it varies with whatever
                                    // that method returns, not with this case label.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.
                                            FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.
                                            FormTrackingLabelDistanceFromTop);

                                    // The compass flag is tested first. Each of its two branches
                                    // then tests the laser flag, which gives four leaves for the
                                    // four flag combinations.
                                    if (bCompassInSystem)
                                    {
                                        // Compass present; the laser flag now decides between 6
                                        // and 5.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Compass and laser both present gives the largest
                                            // single-grade total: 4 + 1 + 1 = 6, drawn as "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Compass without laser gives 4 + 1 = 5, drawn as
                                            // "5/5".
                                            Graphics_ZalriViaForm.DrawString("5/5",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }
                                    else
                                    {
                                        // No compass; the laser alone can still add one page.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Laser without compass gives the same "5/5" as
                                            // compass without laser. Each sensor adds exactly one
                                            // to the total here.
                                            Graphics_ZalriViaForm.DrawString("5/5",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Neither sensor gives the base single-grade total of
                                            // "4/4".
                                            Graphics_ZalriViaForm.DrawString("4/4",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }

                                    #endregion

                                    // Ends the single-grade case inside the inner switch.
                                    break;
                                // Bucketdefined appears only in this main-menu wizard group and in
                                // the plain DiggingSettings group. The digging-settings wizard
                                // group below has no Bucketdefined case. In this group its totals
                                // match single-grade digging exactly, from 4 to 6.
                                case Possible_Projects_OneDTwoD.Bucketdefined:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.Bucketdefined

                                    // Draws the mode caption at the form-relative position used by
                                    // all other branches.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // The same two-level flag test as single-grade digging, with
                                    // the compass first and then the laser.
                                    if (bCompassInSystem)
                                    {
                                        // Compass is present, so the laser decides between "6/6"
                                        // and "5/5".
                                        if (bLaserSensorInSystem)
                                        {
                                            // Both sensors give "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Compass only gives "5/5".
                                            Graphics_ZalriViaForm.DrawString("5/5",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }
                                    else
                                    {
                                        // No compass, so only the laser can raise the total above
                                        // 4.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Laser only gives "5/5", the same as compass only.
                                            Graphics_ZalriViaForm.DrawString("5/5",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // No sensors gives "4/4".
                                            Graphics_ZalriViaForm.DrawString("4/4",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }

                                    #endregion

                                    // Ends the Bucketdefined case.
                                    break;
                                // Dual-grade digging tests only bCompassInSystem's sibling flag,
                                // the laser. The compass flag is ignored here, and the two totals
                                // are 8 and 6, which are two apart rather than one.
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.DualGradeDigging

                                    // Draws the mode caption in the scaled 10-point font at
                                    // Location plus the tracking-label distances.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // The laser flag alone chooses between the two dual-grade
                                    // totals.
                                    if (bLaserSensorInSystem)
                                    {
                                        // With a laser, dual-grade digging from the main-menu
                                        // wizard shows "8/8", whatever the value of
                                        // bCompassInSystem.
                                        Graphics_ZalriViaForm.DrawString("8/8", SizeAndLocationClass.AdjustToScreenSize(
                                                                                    FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Without a laser the counter reads "6/6". A compass does
                                        // not change this.
                                        Graphics_ZalriViaForm.DrawString("6/6", SizeAndLocationClass.AdjustToScreenSize(
                                                                                    FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }

                                    #endregion

                                    // Ends the dual-grade case.
                                    break;
                                // Trench digging starts from a base total of 6 and adds one for
                                // each sensor present, up to 8.
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchDigging

                                    // Draws the mode caption for trench digging at the same
                                    // form-relative spot as all other branches.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // The compass test is the outer one, and the laser is tested
                                    // inside each branch.
                                    if (bCompassInSystem)
                                    {
                                        // Compass present; the laser decides between 8 and 7.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Compass plus laser gives 6 + 1 + 1 = 8, drawn as
                                            // "8/8".
                                            Graphics_ZalriViaForm.DrawString("8/8",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Compass without laser gives "7/7".
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }
                                    else
                                    {
                                        // No compass; the total is 7 with a laser and 6 without.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Laser only gives "7/7", matching compass only.
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Neither sensor gives the base trench total of "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }

                                    #endregion

                                    // Ends the trench case.
                                    break;
                                // Trench with offset uses exactly the same totals as plain trench
                                // digging in this group: 8, 7, 7 or 6.
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset

                                    // Draws the mode caption; its text and position do not depend
                                    // on the sensor flags.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // The flags are tested in the same order as for plain trench
                                    // digging.
                                    if (bCompassInSystem)
                                    {
                                        // Compass present; the laser picks between "8/8" and
                                        // "7/7".
                                        if (bLaserSensorInSystem)
                                        {
                                            // Both sensors give "8/8".
                                            Graphics_ZalriViaForm.DrawString("8/8",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Compass alone gives "7/7".
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }
                                    else
                                    {
                                        // Without a compass, the laser flag alone sets the total.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Laser alone gives "7/7".
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // No sensors gives "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }

                                    #endregion

                                    // Ends the trench-with-offset case.
                                    break;
                                // Profile digging starts from a base total of 5 and adds one per
                                // sensor. Its range is 5 to 7, one lower than the trench modes.
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.ProfileDigging

                                    // Draws the mode caption at Location plus the configured
                                    // distances from the side and top.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // Compass test first, then the laser inside each branch.
                                    if (bCompassInSystem)
                                    {
                                        // Compass present; the laser decides between 7 and 6.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Compass and laser give 5 + 1 + 1 = 7, drawn as
                                            // "7/7".
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Compass without laser gives "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }
                                    else
                                    {
                                        // No compass; a laser still adds one page.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Laser without compass gives "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Neither sensor gives the base profile total of
                                            // "5/5".
                                            Graphics_ZalriViaForm.DrawString("5/5",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }

                                    #endregion

                                    // Ends the profile case.
                                    break;
                                // Canal digging has the same totals as trench digging in this
                                // group: a base of 6, plus one per sensor.
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.CanalDigging

                                    // Draws the mode caption in the scaled 10-point font using
                                    // FormTrackingLabelForeColor.
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.gmc.
                                            getStringsMethods.
                                            GetModeCurrentMachine(mainMenuForm),
                                        SizeAndLocationClass.
                                            AdjustToScreenSize(
                                                FontClass.
                                                    Font_Regular_10f)
                                        , new SolidBrush(
                                              mainMenuForm.
                                                  graphicParameters.
                                                  FormTrackingLabelForeColor),
                                        Location.X +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        Location.Y +
                                        mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                    // Two-level test: the compass first, then the laser.
                                    if (bCompassInSystem)
                                    {
                                        // Compass present; the laser chooses between "8/8" and
                                        // "7/7".
                                        if (bLaserSensorInSystem)
                                        {
                                            // Both sensors give "8/8".
                                            Graphics_ZalriViaForm.DrawString("8/8",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // Compass only gives "7/7".
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }
                                    else
                                    {
                                        // No compass; the laser decides between 7 and 6.
                                        if (bLaserSensorInSystem)
                                        {
                                            // Laser only gives "7/7".
                                            Graphics_ZalriViaForm.DrawString("7/7",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                        else
                                        {
                                            // No sensors gives "6/6".
                                            Graphics_ZalriViaForm.DrawString("6/6",
                                                                             SizeAndLocationClass.AdjustToScreenSize(
                                                                                 FontClass.Font_Regular_16f),
                                                                             new SolidBrush(
                                                                                 mainMenuForm.graphicParameters.
                                                                                     FormTrackingLabelForeColor),
                                                                             mainMenuForm.ComputerScreenResolution.Width
                                                                             -
                                                                             SizeAndLocationClass.
                                                                                 AdjustToScreenSize(
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelDistanceFromSide +
                                                                                     mainMenuForm.graphicParameters.
                                                                                         WizardWindowNumberLabelWidth,
                                                                                     false),
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromTop);
                                        }
                                    }

                                    #endregion

                                    // Ends the canal case.
                                    break;
                                // Wall digging wraps its body in braces and puts its break inside
                                // them. Its totals match canal and trench digging: 6 to 8.
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    {
                                        #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.WallDigging

                                        // Draws the mode caption at the form-relative position,
                                        // exactly as the other modes do.
                                        Graphics_ZalriViaForm.DrawString(
                                            mainMenuForm.gmc.
                                                getStringsMethods.
                                                GetModeCurrentMachine(mainMenuForm),
                                            SizeAndLocationClass.
                                                AdjustToScreenSize(
                                                    FontClass.
                                                        Font_Regular_10f)
                                            , new SolidBrush(
                                                  mainMenuForm.
                                                      graphicParameters.
                                                      FormTrackingLabelForeColor),
                                            Location.X +
                                            mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                            Location.Y +
                                            mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                        // The compass is tested first, as in the other four-leaf
                                        // cases.
                                        if (bCompassInSystem)
                                        {
                                            // Compass present; the laser picks between 8 and 7.
                                            if (bLaserSensorInSystem)
                                            {
                                                // Compass plus laser gives "8/8". This is the same
                                                // right-edge counter call as the other branches,
                                                // just wrapped differently.
                                                Graphics_ZalriViaForm.DrawString(
                                                    "8/8",
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        FontClass.Font_Regular_16f),
                                                    new SolidBrush(
                                                        mainMenuForm.graphicParameters.
                                                            FormTrackingLabelForeColor),
                                                    mainMenuForm.ComputerScreenResolution.Width -
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelDistanceFromSide +
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelWidth,
                                                        false),
                                                    mainMenuForm.graphicParameters.
                                                        WizardWindowNumberLabelDistanceFromTop);
                                            }
                                            else
                                            {
                                                // Compass without laser gives "7/7".
                                                Graphics_ZalriViaForm.DrawString(
                                                    "7/7",
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        FontClass.Font_Regular_16f),
                                                    new SolidBrush(
                                                        mainMenuForm.graphicParameters.
                                                            FormTrackingLabelForeColor),
                                                    mainMenuForm.ComputerScreenResolution.Width -
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelDistanceFromSide +
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelWidth,
                                                        false),
                                                    mainMenuForm.graphicParameters.
                                                        WizardWindowNumberLabelDistanceFromTop);
                                            }
                                        }
                                        else
                                        {
                                            // Without a compass, only the laser can add to the
                                            // base of 6.
                                            if (bLaserSensorInSystem)
                                            {
                                                // Laser without compass gives "7/7".
                                                Graphics_ZalriViaForm.DrawString(
                                                    "7/7",
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        FontClass.Font_Regular_16f),
                                                    new SolidBrush(
                                                        mainMenuForm.graphicParameters.
                                                            FormTrackingLabelForeColor),
                                                    mainMenuForm.ComputerScreenResolution.Width -
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelDistanceFromSide +
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelWidth,
                                                        false),
                                                    mainMenuForm.graphicParameters.
                                                        WizardWindowNumberLabelDistanceFromTop);
                                            }
                                            else
                                            {
                                                // Neither sensor gives "6/6".
                                                Graphics_ZalriViaForm.DrawString(
                                                    "6/6",
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        FontClass.Font_Regular_16f),
                                                    new SolidBrush(
                                                        mainMenuForm.graphicParameters.
                                                            FormTrackingLabelForeColor),
                                                    mainMenuForm.ComputerScreenResolution.Width -
                                                    SizeAndLocationClass.AdjustToScreenSize(
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelDistanceFromSide +
                                                        mainMenuForm.graphicParameters.
                                                            WizardWindowNumberLabelWidth,
                                                        false),
                                                    mainMenuForm.graphicParameters.
                                                        WizardWindowNumberLabelDistanceFromTop);
                                            }
                                        }

                                        #endregion

                                        // Leaves the inner switch from inside the wall-digging
                                        // braces.
                                        break;
                                    }
                            }
                            // Ends the outer switch for the two main-menu wizard labels. C# does
                            // not allow falling through into the next case labels, so without this
                            // break the code would not compile. The break is also what keeps the
                            // digging-settings wizard block from drawing a second counter.
                            break;
                        }

                        #endregion
                    }
                // The four digging-settings wizard forms and their summaries share one block.
                // Their counters are one lower than the main-menu wizard's for the same mode and
                // flags, except dual-grade digging with a laser, which is two lower.
                case PreviousForm.newDiggingsSettingsWizard:
                // Stacked label, so it shares the block and totals with the other three wizard
                // entries.
                case PreviousForm.newDiggingsSettingsWizardSummary:
                // Stacked label for the DiggingSettingsWizard entry.
                case PreviousForm.DiggingSettingsWizard:
                // Stacked label for the summary entry. A summary shows the same counter text as
                // its wizard page.
                case PreviousForm.WizardDiggingSettingsSummary:
                    {
                        #region previousFormEnum == PreviousForm.DiggingSettingsWizard

                        // Copies topLevelDiggingModeEnum for the inner switch of this group.
                        var _enumIn4 = topLevelDiggingModeEnum;
                        // Lists eight modes. Bucketdefined has no case here, so when the mode is
                        // Bucketdefined and the form came from one of these four wizard entries,
                        // neither the caption nor the counter is drawn.
                        switch (_enumIn4)
                        {
                            // In this group Plane digging again depends only on the laser flag.
                            // Its totals are 3 or 2.
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.PlaneDigging

                                // Draws the mode caption at the form's Location plus the
                                // tracking-label distances, in the scaled 10-point font.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // A laser adds one page to the Plane digging total here: 2 + 1.
                                if (bLaserSensorInSystem)
                                {
                                    // With a laser the counter reads "3/3". It is placed from the
                                    // screen width minus the adjusted side distance and width, at
                                    // the unscaled top distance.
                                    Graphics_ZalriViaForm.DrawString("3/3", SizeAndLocationClass.AdjustToScreenSize(
                                                                                FontClass.Font_Regular_16f),
                                                                     new SolidBrush(
                                                                         mainMenuForm.graphicParameters.
                                                                             FormTrackingLabelForeColor),
                                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromSide +
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelWidth, false),
                                                                     mainMenuForm.graphicParameters.
                                                                         WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Without a laser the counter reads "2/2", the smallest total
                                    // drawn anywhere in this method.
                                    Graphics_ZalriViaForm.DrawString("2/2", SizeAndLocationClass.AdjustToScreenSize(
                                                                                FontClass.Font_Regular_16f),
                                                                     new SolidBrush(
                                                                         mainMenuForm.graphicParameters.
                                                                             FormTrackingLabelForeColor),
                                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromSide +
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelWidth, false),
                                                                     mainMenuForm.graphicParameters.
                                                                         WizardWindowNumberLabelDistanceFromTop);
                                }

                                #endregion

                                // Ends the Plane case of this group.
                                break;
                            // Single-grade digging here starts from a base of 3 and adds one per
                            // sensor, so the range is 3 to 5.
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.SingleGradeDigging

                                // Draws the mode caption; it is identical to the main-menu wizard
                                // group's caption.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // Compass first, then the laser, giving four leaves.
                                if (bCompassInSystem)
                                {
                                    // Compass present; the laser chooses between "5/5" and "4/4".
                                    if (bLaserSensorInSystem)
                                    {
                                        // Both sensors give 3 + 1 + 1 = 5, drawn as "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Compass only gives "4/4".
                                        Graphics_ZalriViaForm.DrawString("4/4",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                else
                                {
                                    // No compass; the laser decides between 4 and 3.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Laser only gives "4/4", the same as compass only.
                                        Graphics_ZalriViaForm.DrawString("4/4",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Neither sensor gives the base total of "3/3".
                                        Graphics_ZalriViaForm.DrawString("3/3",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }

                                #endregion

                                // Ends the single-grade case.
                                break;
                            // Dual-grade digging in this group ignores the compass and shows 6
                            // with a laser or 5 without.
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.DualGradeDigging

                                // Draws the mode caption at the form-relative position.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                if (bLaserSensorInSystem)
                                {
                                    // With a laser the counter reads "6/6". The main-menu wizard
                                    // shows "8/8" for the same mode and flag.
                                    Graphics_ZalriViaForm.DrawString("6/6", SizeAndLocationClass.AdjustToScreenSize(
                                                                                FontClass.Font_Regular_16f),
                                                                     new SolidBrush(
                                                                         mainMenuForm.graphicParameters.
                                                                             FormTrackingLabelForeColor),
                                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromSide +
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelWidth, false),
                                                                     mainMenuForm.graphicParameters.
                                                                         WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Without a laser the counter reads "5/5".
                                    Graphics_ZalriViaForm.DrawString("5/5", SizeAndLocationClass.AdjustToScreenSize(
                                                                                FontClass.Font_Regular_16f),
                                                                     new SolidBrush(
                                                                         mainMenuForm.graphicParameters.
                                                                             FormTrackingLabelForeColor),
                                                                     mainMenuForm.ComputerScreenResolution.Width -
                                                                     SizeAndLocationClass.AdjustToScreenSize(
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromSide +
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelWidth, false),
                                                                     mainMenuForm.graphicParameters.
                                                                         WizardWindowNumberLabelDistanceFromTop);
                                }

                                #endregion

                                // Ends the dual-grade case.
                                break;
                            // Trench digging here starts from a base of 5 and adds one per sensor,
                            // giving 5 to 7.
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchDigging

                                // Draws the mode caption in the scaled 10-point font.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // The compass test is on the outside, with the laser tested inside
                                // each branch.
                                if (bCompassInSystem)
                                {
                                    // Compass present; the laser picks between 7 and 6.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Both sensors give 5 + 1 + 1 = 7, drawn as "7/7".
                                        Graphics_ZalriViaForm.DrawString("7/7",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Compass only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                else
                                {
                                    // No compass; only the laser can add a page.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Laser only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Neither sensor gives "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }

                                #endregion

                                // Ends the trench case.
                                break;
                            // Trench with offset repeats the trench totals of this group: 7, 6, 6
                            // or 5.
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset

                                // Draws the mode caption at Location plus the configured offsets.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // Compass first, then the laser.
                                if (bCompassInSystem)
                                {
                                    // Compass present; the laser decides between "7/7" and "6/6".
                                    if (bLaserSensorInSystem)
                                    {
                                        // Both sensors give "7/7".
                                        Graphics_ZalriViaForm.DrawString("7/7",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Compass only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                else
                                {
                                    // No compass; the laser alone decides between 6 and 5.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Laser only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // No sensors gives "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }

                                #endregion

                                // Ends the trench-with-offset case.
                                break;
                            // Profile digging here starts from a base of 4 and adds one per
                            // sensor, giving 4 to 6. That is one below the main-menu wizard's
                            // profile totals.
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.ProfileDigging

                                // Draws the mode caption in the same place and style as every
                                // other branch.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // Two-level sensor test, with the compass outermost.
                                if (bCompassInSystem)
                                {
                                    // Compass present; the laser picks between 6 and 5.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Both sensors give 4 + 1 + 1 = 6, drawn as "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Compass only gives "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                else
                                {
                                    // No compass; the laser decides between 5 and 4.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Laser only gives "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Neither sensor gives the base total of "4/4".
                                        Graphics_ZalriViaForm.DrawString("4/4",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }

                                #endregion

                                // Ends the profile case.
                                break;
                            // Canal digging here matches the trench totals of this group: a base
                            // of 5, up to 7.
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.CanalDigging

                                // Draws the mode caption at the form-relative position.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f),
                                    new SolidBrush(
                                        mainMenuForm.
                                            graphicParameters.
                                            FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // Compass first, then the laser.
                                if (bCompassInSystem)
                                {
                                    // Compass present; the laser chooses between "7/7" and "6/6".
                                    if (bLaserSensorInSystem)
                                    {
                                        // Both sensors give "7/7".
                                        Graphics_ZalriViaForm.DrawString("7/7",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Compass only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                else
                                {
                                    // Without a compass, the laser alone sets 6 or 5.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Laser only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // No sensors gives "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }

                                #endregion

                                // Ends the canal case.
                                break;
                            // Wall digging here has the same totals as canal and trench digging in
                            // this group, 5 to 7. Unlike the main-menu group, its body is not
                            // wrapped in braces.
                            case Possible_Projects_OneDTwoD.WallDigging:
                                #region topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.WallDigging

                                // Draws the mode caption; only the line wrapping differs from the
                                // other calls.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(FontClass.
                                                               Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                // Compass first, then the laser inside each branch.
                                if (bCompassInSystem)
                                {
                                    // Compass present; the laser picks between 7 and 6.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Both sensors give "7/7".
                                        Graphics_ZalriViaForm.DrawString("7/7",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Compass only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                else
                                {
                                    // No compass; the laser decides between 6 and 5.
                                    if (bLaserSensorInSystem)
                                    {
                                        // Laser only gives "6/6".
                                        Graphics_ZalriViaForm.DrawString("6/6",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        // Neither sensor gives "5/5".
                                        Graphics_ZalriViaForm.DrawString("5/5",
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             FontClass.Font_Regular_16f),
                                                                         new SolidBrush(
                                                                             mainMenuForm.graphicParameters.
                                                                                 FormTrackingLabelForeColor),
                                                                         mainMenuForm.ComputerScreenResolution.Width -
                                                                         SizeAndLocationClass.AdjustToScreenSize(
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelDistanceFromSide +
                                                                             mainMenuForm.graphicParameters.
                                                                                 WizardWindowNumberLabelWidth, false),
                                                                         mainMenuForm.graphicParameters.
                                                                             WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }

                                #endregion

                                // Ends the last case of the wizard group's inner switch.
                                break;
                        }

                        #endregion
                    }
                    // Sits after the block's closing brace and ends the outer switch for the four
                    // wizard labels. It prevents the required-break compile error and stops
                    // control reaching the DiggingSettings case.
                    break;
                // Reached from the plain settings form rather than a wizard, so only the mode
                // caption is drawn and no step counter appears. The inner switch lists all nine
                // modes, including Bucketdefined.
                case PreviousForm.DiggingSettings:
                    {
                        #region previousFormEnum == PreviousForm.DiggingSettings

                        // Copies topLevelDiggingModeEnum for this group's inner switch.
                        var _enumIn3 = topLevelDiggingModeEnum;
                        // Every case below makes the same single caption call. A mode missing from
                        // this list would be the only way to get no caption from this group.
                        switch (_enumIn3)
                        {
                            // Plane digging draws just the caption; the sensor flags are not read
                            // anywhere in this group.
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                #region Possible_Projects_OneDTwoD.PlaneDigging

                                // Draws the caption in the scaled 10-point font at the form's
                                // Location plus FormTrackingLabelDistanceFromSide and
                                // FormTrackingLabelDistanceFromTop. For a form at (0, 0) with
                                // distances 12 and 8, the caption goes at (12, 8).
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the Plane case; no counter is drawn.
                                break;
                            // Single-grade digging draws only the caption here, with no compass or
                            // laser checks.
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                #region Possible_Projects_OneDTwoD.SingleGradeDigging

                                // Same caption call as the other modes; only the line wrapping is
                                // different.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.
                                        FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.
                                        FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the single-grade case.
                                break;
                            // Bucketdefined does have a case in this group, so the caption is
                            // drawn for it from the plain settings form.
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                #region Possible_Projects_OneDTwoD.Bucketdefined

                                // Draws the mode caption for Bucketdefined.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the Bucketdefined case.
                                break;
                            // Dual-grade digging: caption only.
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                #region Possible_Projects_OneDTwoD.DualGradeDigging

                                // Draws the mode caption at the form-relative position.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the dual-grade case.
                                break;
                            // Trench digging: caption only.
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                #region Possible_Projects_OneDTwoD.TrenchDigging

                                // Draws the mode caption in FormTrackingLabelForeColor.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the trench case.
                                break;
                            // Trench with offset: caption only.
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                #region Possible_Projects_OneDTwoD.TrenchWithOffset

                                // Draws the mode caption using the scaled 10-point font.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the trench-with-offset case.
                                break;
                            // Profile digging: caption only.
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                #region Possible_Projects_OneDTwoD.ProfileDigging

                                // Draws the mode caption at Location plus the tracking-label
                                // distances.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the profile case.
                                break;
                            // Canal digging: caption only.
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                #region Possible_Projects_OneDTwoD.CanalDigging

                                // Draws the mode caption; no right-edge counter follows it in this
                                // group.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the canal case.
                                break;
                            // Wall digging: caption only, and the last mode listed.
                            case Possible_Projects_OneDTwoD.WallDigging:
                                #region Possible_Projects_OneDTwoD.WallDigging

                                // Draws the mode caption for wall digging.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.gmc.
                                        getStringsMethods.
                                        GetModeCurrentMachine(mainMenuForm),
                                    SizeAndLocationClass.
                                        AdjustToScreenSize(
                                            FontClass.
                                                Font_Regular_10f)
                                    , new SolidBrush(
                                          mainMenuForm.
                                              graphicParameters.
                                              FormTrackingLabelForeColor),
                                    Location.X +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    Location.Y +
                                    mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                #endregion

                                // Ends the wall case of the DiggingSettings inner switch.
                                break;
                        }
                        // Ends the outer switch from inside the DiggingSettings block. Because
                        // this is the last section, the break only satisfies the rule against
                        // falling through; after it the method returns.
                        break;

                        #endregion
                    }
            }
        }
    }
}
