/*
 * Paints the tracking labels of the digging settings screen onto the form's Graphics_ZalriViaForm
 * surface, picking the text through three levels of choice: the route that opened the screen, then
 * the active digging mode, then whether a compass and a laser sensor are fitted. LabelSettings
 * reads fields held elsewhere in this partial class (previousFormEnum, topLevelDiggingModeEnum,
 * bCompassInSystem, bLaserSensorInSystem, Location and mainMenuForm) and assigns none of them, so
 * calling it again with the same state draws the same text. Those fields and Graphics_ZalriViaForm
 * must be set before it runs, because every drawing branch goes through mainMenuForm and that
 * surface. Fonts, colour and offsets come from FontClass and mainMenuForm.graphicParameters, so
 * layout values are tuned there.
 */
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging
{
    /// <summary>
    /// Summary description for DiggingSettingsForm.
    /// </summary>
    public partial class DiggingSettingsForm : ZalriViaForm
    {

        /// <summary>
        /// Draws this screen's tracking labels onto Graphics_ZalriViaForm. The first is the current
        /// machine mode in 10 pt, near the form's top-left corner. The second, shown only when the
        /// screen was reached through a setup wizard, is an "N/N" step counter in 16 pt near the
        /// right edge of the screen. Which counter appears depends on four things: previousFormEnum
        /// (which wizard led here), topLevelDiggingModeEnum, bCompassInSystem and
        /// bLaserSensorInSystem. In every counter string the numerator equals the denominator, so
        /// this screen always shows as the last step of its wizard. Any previousFormEnum or digging
        /// mode not listed in the switches draws nothing at all, not even the mode label.
        /// </summary>
        private void LabelSettings()
        {
            // The route picks the counter table. Two main-menu wizard values share one table, four
            // settings-wizard values share a second, and DiggingSettings gets the mode label with
            // no counter. With no default section, any other route leaves the surface as it was.
            switch (previousFormEnum)
            {
                // Both main-menu values fall into one block, so the wizard screen and its summary
                // show identical text for the same mode and sensor flags. For every combination
                // this table is one step higher than the settings-wizard table further down,
                // except DualGradeDigging with a laser, which is two higher (8/8 against 6/6).
                // Bucketdefined also gets a counter here but none on the settings-wizard routes.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.MainMenuWizardSummary:
                    // Each of the nine modes listed under this route draws both labels. The mode
                    // label comes first in every case and never depends on the sensor flags; only
                    // the counter text changes with them.
                    switch (topLevelDiggingModeEnum)
                    {
                        // PlaneDigging reads only bLaserSensorInSystem. bCompassInSystem has no
                        // effect here, so a machine with a compass but no laser still gets 3/3,
                        // the same as one with neither sensor.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The mode label adds the form's Location to the side and top offsets,
                            // so it follows the form when the form moves. For a form at (200, 100)
                            // with offsets of 12 and 8 it is drawn at (212, 108). The offsets are
                            // used as stored, while the 10 pt font goes through
                            // AdjustToScreenSize. A new brush is built from
                            // FormTrackingLabelForeColor on every call, so a colour change shows
                            // on the next call.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // A fitted laser sensor adds one step to the plane count on this
                            // route, turning three steps into four.
                            if (bLaserSensorInSystem)
                            {
                                // The counter's x is the screen resolution width minus the scaled
                                // sum of WizardWindowNumberLabelDistanceFromSide and
                                // WizardWindowNumberLabelWidth. With a width of 1920 and a scaled
                                // sum of 160, the string starts at x = 1760. Only that sum is
                                // scaled; the top distance is used as stored. Neither coordinate
                                // uses Location, so the counter stays put when the form moves.
                                Graphics_ZalriViaForm.DrawString("4/4", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                // Without a laser the position arguments are the same as in the
                                // branch above, so the two branches differ only in text. The
                                // screen reads 3/3.
                                Graphics_ZalriViaForm.DrawString("3/3", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                           mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            // Leaves the mode switch. The enclosing route section then ends at its
                            // own break, so nothing else is drawn for PlaneDigging on this route.
                            break;
                        // SingleGradeDigging counts both sensors, each adding one step to a base
                        // of four. Neither sensor gives 4/4, one gives 5/5 and both give 6/6.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // This mode-label call appears word for word in 26 case bodies across
                            // the three routes: 9, 8 and 9. A change to its font, colour or
                            // position made in one copy does not reach the others.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // The compass test comes first and the laser test is nested in both of
                            // its arms. That gives four leaves for the two flags, and each leaf
                            // draws exactly one counter.
                            if (bCompassInSystem)
                            {
                                // The compass is present. The laser flag now picks between the two
                                // highest single-grade counts on this route.
                                if (bLaserSensorInSystem)
                                {
                                    // Compass and laser both fitted is the top of this mode's
                                    // range on this route, 6/6. The position arguments match every
                                    // other counter call in the method.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Compass without a laser gives 5/5, one below the
                                    // both-sensors leaf.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // There is no compass. The laser alone decides between 5/5 and the
                                // 4/4 base.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives the same 5/5 as the compass alone
                                    // above. Either sensor by itself adds exactly one step, so the
                                    // count depends on how many sensors are fitted, not on which
                                    // one.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // With neither sensor this table reaches its base case, 4/4.
                                    Graphics_ZalriViaForm.DrawString("4/4", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            // Ends the single-grade case; this route's block breaks right after
                            // the mode switch.
                            break;
                        // Bucketdefined uses the same counts as SingleGradeDigging on this route:
                        // 4, 5 or 6 steps. On the settings-wizard routes its case body is empty
                        // and draws nothing, and on the DiggingSettings route it draws only the
                        // mode label.
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // The mode label is drawn before either flag is tested, so on this
                            // route it appears for Bucketdefined whatever sensors are fitted.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Uses the same compass-then-laser nesting as the single-grade case,
                            // and a sensor on either branch adds one step.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // With both sensors the count is 6/6, the highest
                                    // Bucketdefined reaches.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 5/5, the same as the laser-only leaf
                                    // below.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // With no compass, the laser flag alone chooses between 5/5 and
                                // 4/4.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 5/5, one step above the no-sensor
                                    // base.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // With no sensors the count is 4/4, the lowest this mode draws
                                    // on this route.
                                    Graphics_ZalriViaForm.DrawString("4/4", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            // Ends Bucketdefined. Every leaf above drew one counter, so this mode
                            // always shows a counter on this route.
                            break;
                        // DualGradeDigging ignores bCompassInSystem, as PlaneDigging does. It is
                        // the only mode on this route where the laser adds two steps rather than
                        // one: 6/6 without a laser and 8/8 with one.
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // The label text comes from GetModeCurrentMachine called with
                            // mainMenuForm, not from topLevelDiggingModeEnum. This case only
                            // decides that a label is drawn; it does not decide what it says.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // A single flag decides the count, so 7/7 never appears for dual grade
                            // on this route.
                            if (bLaserSensorInSystem)
                            {
                                // With a laser the count is 8/8, two steps above the no-laser 6/6.
                                // That equals the trench-family maximum, which needs both sensors.
                                Graphics_ZalriViaForm.DrawString("8/8", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                // Without a laser the count is 6/6, even when a compass is fitted.
                                Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                               mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                           mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            // Ends dual grade. The compass flag was never read on this path.
                            break;
                        // TrenchDigging starts from six steps and adds one per sensor: 6/6, 7/7 or
                        // 8/8. TrenchWithOffset, CanalDigging and WallDigging below use exactly
                        // this table on this route.
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            // The mode label for trench uses the same Location-plus-offset
                            // placement as every other case.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // With a compass present, the result narrows to 8/8 or 7/7.
                            if (bCompassInSystem)
                            {
                                // The laser test inside the compass branch picks the top two
                                // trench counts.
                                if (bLaserSensorInSystem)
                                {
                                    // With both sensors the count is 8/8. No counter anywhere in
                                    // the method is higher, and dual grade with a laser is the
                                    // only other case that reaches it.
                                    Graphics_ZalriViaForm.DrawString("8/8", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // Without a compass the laser decides between 7/7 and 6/6,
                                // mirroring the branch above one step lower.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 7/7, matching the compass-only result,
                                    // since either sensor adds one step.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // With neither sensor the count is 6/6, the trench base on
                                    // this route.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            // Ends trench. Each of its four leaves drew exactly one counter
                            // string.
                            break;
                        // TrenchWithOffset matches TrenchDigging leaf for leaf (6, 7, 8 steps).
                        // The two cases are separate copies, so editing one leaves the other
                        // unchanged.
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Draws the mode label first, as in every case.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the result is 8/8 or 7/7 depending on the laser.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 8/8.
                                    Graphics_ZalriViaForm.DrawString("8/8", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser chooses between 7/7 and 6/6.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // No sensors give 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // ProfileDigging runs one step below the trench table on this route: 5/5
                        // with no sensors, 6/6 with one and 7/7 with both. Each sensor still adds
                        // one step.
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // The mode label is drawn before the sensor tests, as in the other
                            // profile cases.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // With a compass the count is 7/7 or 6/6.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 7/7, the profile maximum here, one below
                                    // the trench family's 8/8.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // Without a compass the laser chooses between 6/6 and 5/5.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 6/6, equal to the compass-only leaf.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // With neither sensor the count is 5/5, the profile base on
                                    // this route.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            // Ends profile digging.
                            break;
                        // CanalDigging uses the trench table on this route: 6, 7 or 8 steps by the
                        // number of sensors fitted.
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // The same mode-label call is made before the flags are read.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 8/8 or 7/7.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 8/8.
                                    Graphics_ZalriViaForm.DrawString("8/8", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser chooses between 7/7 and 6/6.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Neither sensor gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            // Ends canal digging.
                            break;
                        // WallDigging also follows the trench table on this route, giving 6/6, 7/7
                        // or 8/8.
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // The mode label is drawn as in every other case, from Location plus
                            // the tracking-label offsets.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 8/8 or 7/7.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 8/8.
                                    Graphics_ZalriViaForm.DrawString("8/8", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser decides between 7/7 and 6/6.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Neither sensor gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                               mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            // Ends wall digging, the last mode listed for the main-menu routes.
                            break;
                    }
                    // Ends the main-menu routes. The mode switch has no default section, so a mode
                    // outside the nine listed draws nothing here.
                    break;
                // These four route values share the settings-wizard table. For each mode and flag
                // combination it is one step lower than the main-menu table, except dual grade
                // with a laser, which is two lower (6/6 against 8/8).
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.newDiggingsSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Eight modes draw labels here. Bucketdefined is listed but its body is empty.
                    switch (topLevelDiggingModeEnum)
                    {
                        // PlaneDigging again reads only the laser flag, giving 3/3 with a laser
                        // and 2/2 without, the shortest counters in the method.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The mode label is drawn before the laser test, so it appears for
                            // plane digging whichever way the flag is set.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // A laser adds one step to the two-step plane count.
                            if (bLaserSensorInSystem)
                            {
                                // With a laser the count is 3/3, one below the 4/4 the main-menu
                                // route shows for the same flag.
                                Graphics_ZalriViaForm.DrawString("3/3", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                // Without a laser the count is 2/2, the smallest counter drawn
                                // anywhere in this method.
                                Graphics_ZalriViaForm.DrawString("2/2", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // SingleGradeDigging counts both sensors from a base of three: 3/3 with
                        // neither, 4/4 with one and 5/5 with both. Each leaf is one lower than the
                        // main-menu single-grade table.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // The mode label is drawn as in the other routes.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 5/5 or 4/4.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 5/5.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 4/4.
                                    Graphics_ZalriViaForm.DrawString("4/4", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser chooses between 4/4 and 3/3.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 4/4, matching the compass-only leaf.
                                    Graphics_ZalriViaForm.DrawString("4/4", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // No sensors give 3/3, the single-grade base on these routes.
                                    Graphics_ZalriViaForm.DrawString("3/3", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // The Bucketdefined case breaks at once, so on these four routes the
                        // screen shows neither the mode label nor a counter for it. The main-menu
                        // routes draw both for Bucketdefined, and DiggingSettings draws the label.
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            break;
                        // On these routes DualGradeDigging gets one extra step from a laser (5/5
                        // to 6/6), where the main-menu routes give two. The compass flag is still
                        // not read.
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // The mode label is drawn before the laser test, unconditionally for
                            // this mode.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // The laser flag alone decides the dual-grade count here.
                            if (bLaserSensorInSystem)
                            {
                                // With a laser the count is 6/6.
                                Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                // Without a laser the count is 5/5, compass or not.
                                Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                 mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                 mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // TrenchDigging on these routes counts 5/5, 6/6 or 7/7 by sensors fitted.
                        // TrenchWithOffset, CanalDigging and WallDigging below repeat this table.
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            // Draws the mode label before the flags, as in every case.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 7/7 or 6/6.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 7/7, the highest count on these routes.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser decides between 6/6 and 5/5.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 6/6, equal to the compass-only leaf.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Neither sensor gives 5/5, the trench base on these routes.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // TrenchWithOffset matches TrenchDigging on these routes (5, 6, 7 steps),
                        // in a separate copy of the code.
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Draws the mode label first.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 7/7 or 6/6.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser chooses between 6/6 and 5/5.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // No sensors give 5/5.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // ProfileDigging stays one step below the trench family here as well: 4/4,
                        // 5/5 or 6/6.
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Draws the mode label before the sensor tests.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 6/6 or 5/5.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 6/6, the profile maximum on these routes.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 5/5.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser chooses between 5/5 and 4/4.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 5/5.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Neither sensor gives 4/4, the profile base here.
                                    Graphics_ZalriViaForm.DrawString("4/4", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // CanalDigging uses the trench table on these routes: 5, 6 or 7 steps.
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Draws the mode label as in every case.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 7/7 or 6/6.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser decides between 6/6 and 5/5.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // Neither sensor gives 5/5.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // WallDigging also follows the trench table here, with 5/5, 6/6 or 7/7.
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // Draws the mode label before the flags are read.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the count is 7/7 or 6/6.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // Both sensors give 7/7.
                                    Graphics_ZalriViaForm.DrawString("7/7", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                          mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // The compass alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                         mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // No compass: the laser chooses between 6/6 and 5/5.
                                if (bLaserSensorInSystem)
                                {
                                    // The laser alone gives 6/6.
                                    Graphics_ZalriViaForm.DrawString("6/6", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                       mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                       mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    // No sensors give 5/5.
                                    Graphics_ZalriViaForm.DrawString("5/5", FontClass.Font_Regular_16f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                         mainMenuForm.ComputerScreenResolution.Width - (mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth).AdjustToScreenSize(),
                                          mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                    }
                    // Ends the settings-wizard routes. An unlisted mode draws nothing here, as on
                    // the main-menu routes.
                    break;
                // On the DiggingSettings route only the mode label is drawn, and neither sensor
                // flag is read. Its placement and text are the same as on the wizard routes, so
                // that label does not move when the screen is reached this way.
                case PreviousForm.DiggingSettings:
                    // Every case body here is the same single mode-label call. The output is
                    // therefore identical for all nine modes, and the switch only filters out
                    // values that have no case.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The plane label is drawn here with no counter beside it, unlike the
                            // 2/2 to 4/4 counters on the wizard routes.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            // Bucketdefined does get its label on this route, although its case on
                            // the settings-wizard routes draws nothing.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // Dual grade draws only the label here; the laser flag that changes
                            // its counter elsewhere is not consulted.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // This is the last listed mode; each case on this route draws the mode
                            // label once and nothing else.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), FontClass.Font_Regular_10f.AdjustToScreenSize(), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    // Ends the DiggingSettings route, the last route the outer switch handles.
                    break;
            }
        }
    }
}
