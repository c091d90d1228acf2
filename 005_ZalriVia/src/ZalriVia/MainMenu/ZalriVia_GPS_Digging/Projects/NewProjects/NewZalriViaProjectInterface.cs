/*
 * Defines the contract a concrete new-project type fills in: moving between setup forms, supplying
 * and checking calculator input, filling list boxes, drawing, temporarily setting values and
 * saving to disk. It holds no state or code, so behaviour and call order come from subclasses.
 */
using System;

using IxraVo;                                         // Used for all calculations
using ZalriViaIOMethods.Networking;
using GuidClassCE;											// Used for GUID generation
using ZalriViaHW.Gps;
using ZalriViaGps;
using HardwareMethods;
using ZalriVia.GraphicClasses;



namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects
{
    /// <summary>
    /// Non-abstract subclasses must override every member below.
    /// </summary>
    abstract class NewZalriViaProjectInterface
    {
        internal abstract void GoToRightForm(ZalriVia.GraphicClasses.ZalriViaForm zalriViaGPSSetupFormIncoming, bool bForward, bool bSendThingsChosen, string sChosenText);
        /// <summary>
        /// Second overload, taking a selected index instead of direction flags and text.
        /// </summary>
        internal abstract void GoToRightForm(Int32 iSelectedIndexIncming, ZalriVia.GraphicClasses.VariousForms.ProjectSetupForm zalriViaGPSSetupFormIncoming);
        internal abstract Calculator GetRightCalculator(ZalriVia.GraphicClasses.ZalriViaForm zalriViaFormIncoming);
        internal abstract ErrorState IsValueOk(string sCalculatorText);
        /// <summary>
        /// Both list-box methods use out, so overrides must assign it on every return path.
        /// </summary>
        internal abstract void GetRightSummaryListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming);
        internal abstract void GetRightEnterZalriViaSettingListBox(out TwoColumnListBox summaryListBoxToReturn, ZalriViaForm zalriViaFormIncoming);
        internal abstract void DrawRightPicture(System.Drawing.Graphics gIncoming, Boolean bPluss, ZalriViaProjectsValues proval);
        internal abstract String GetRightText();
        internal abstract void GoToRightCalculator(ZalriViaForm zalriViaFormIncoming, Calculator calculatorIncoming);
        internal abstract String GetRightTracking();

        /// <summary>
        /// The argument's static type picks among these three overloads at compile time.
        /// </summary>
        internal abstract void TemporarySetRightValue(double ValueIncoming);
        internal abstract void TemporarySetRightValue( WayToChoosePoint ValueIncoming );
        internal abstract void TemporarySetRightValue( TypeOfVectorSetup ValueIncoming );

        internal abstract bool StoreValuesToDisk(ZalriViaForm zalriViaFormIncoming);
    }
}
