/*
 * Builds the two-column summary of saved digging settings that this yes/no form shows, as a list
 * of labels and a parallel list of values. SetSettingsString adds the navigation mode, machine and
 * bucket rows on every call. Outside GPS mode it then reads the current digging mode's
 * length-measurement flag and reference-mode string, and sets refMode from that string. A switch
 * on topLevelDiggingModeEnum, nested on the compass and laser-sensor flags, then appends the rows
 * for that mode. Each value is fetched by passing a ReturnPath_* lookup to a DigSet_Return* reader
 * on mainMenuForm.ex. refMode must be set before those rows are built, because the height labels
 * are chosen from it.
 */
using ZalriVia;
using TorlaLin.Enums;
using TorlaLin.Text;
using System.Collections;
using System.Windows.Forms;

namespace TorlaLin.Forms.Digging {
	public partial class UsePreviousDiggingSettingsYesNoForm : ZalriViaForm {
		/// <summary>
		/// Appends rows to ArrayListFirstColumn (labels) and ArrayListSecondColumn (values). It
		/// never clears them, so calling it twice leaves a second copy of every row after the
		/// first. Every branch adds each label together with exactly one value, so the two lists
		/// stay the same length and index i of one belongs to index i of the other. Example:
		/// PlaneDigging outside GPS mode, without length measurement and with a laser sensor, gives
		/// six rows: navigation mode, machine, bucket, digging mode, reference mode and digging
		/// height.
		/// </summary>
		private void SetSettingsString() {
			// The first three rows depend on neither the digging mode nor the sensors, so they are
			// added before any test. This row pairs the navigation-mode label with the text
			// GetModeText builds from mainMenuForm.
			ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Navigation_Mode);
			ArrayListSecondColumn.Add(mainMenuForm.gmc.getStringsMethods.GetModeText(mainMenuForm));
			// Machine row. The value column receives whatever GetOnlyMachineNames returns for the
			// current excavator name object, so the row reflects the machine selected when the
			// lists are filled, not one stored with the digging settings.
			ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Machine_Machine);
			ArrayListSecondColumn.Add(mainMenuForm.ex.GetCurrentExcavatorName.GetOnlyMachineNames());
			// Bucket row. The label comes from a helper that takes the whole mainMenuForm. The
			// value is read for the same current excavator name as the machine row, so both rows
			// describe one machine.
			ArrayListFirstColumn.Add(ZalriVia.UsefulStringMethods.GetSingleBucketText(mainMenuForm));
			ArrayListSecondColumn.Add(mainMenuForm.ex.ReadCurrentBucket(mainMenuForm.ex.GetCurrentExcavatorName));
			// In GPS mode the summary ends after the three rows above. None of the digging rows
			// below are added, and refMode keeps whatever value it had before this call; the field
			// starts as Laser.
			if (!ZalriVia.UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode)) {
				// This local, not the field mainMenuForm.ex.bLengthMeasurement, decides which set
				// of rows follows. It starts false, so a digging mode the next switch does not
				// list falls through to the else branch further down, as Bucketdefined does.
				bool bLengthMeasurement = false;
				// Reads the saved length-measurement flag of the current digging mode. Each mode
				// keeps it at its own index in its own path: 8 for plane, 10 for single grade, 11
				// for dual grade and profile, and 12 for trench, trench with offset, canal and
				// wall.
				switch (this.topLevelDiggingModeEnum) {
					case Possible_Projects_OneDTwoD.PlaneDigging:
						// Argument order matters in this pattern. C# evaluates arguments left to
						// right, so ReturnPath_LevelDigging runs first and writes its out values
						// into the shared fields sStringThatHasNoUse and ex.bLengthMeasurement.
						// Only then is ex.bLengthMeasurement read as the second argument, so the
						// reader receives the flag produced by this same lookup. Every
						// DigSet_Return* call in this method works this way, and each one
						// overwrites both shared fields.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.SingleGradeDigging:
						// Single grade reads its flag from index 10, not 8 as plane does. The
						// indices belong to each mode's path, so a number that is right for one
						// ReturnPath_* method cannot be reused for another.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.DualGradeDigging:
						// Dual grade reads its flag from index 11, the same number profile digging
						// uses below, but through ReturnPath_DualGradeDigging, so the two modes
						// keep separate saved values.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.TrenchDigging:
						// Trench digging reads its flag from index 12. The same index appears
						// below for trench with offset, canal and wall, each through its own path
						// method.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.TrenchWithOffset:
						// Trench with offset also uses index 12, but looks it up through
						// ReturnPath_TrenchOffsetDigging, so plain trench and trench with offset
						// can hold different length-measurement settings.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.ProfileDigging:
						// Profile digging reads its flag from index 11 of
						// ReturnPath_ProfileDigging.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.CanalDigging:
						// Canal digging reads its flag from index 12 of ReturnPath_CanalDigging.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.WallDigging:
						// Wall digging reads its flag from index 12 of ReturnPath_WallDigging.
						bLengthMeasurement = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					// Bucket-defined digging does no lookup here. The flag is forced false, so
					// this mode is always shown with the rows of the else branch further down.
					case Possible_Projects_OneDTwoD.Bucketdefined:
						bLengthMeasurement = false;
						break;
				}
				// Holds the saved reference-mode string of the current mode. It starts empty and
				// stays empty for Bucketdefined and for any mode the next switch does not list.
				string text = "";
				// Every listed mode keeps its reference-mode string at index 2 of its own path. It
				// is read with DigSet_ReturnStringValue, not with the bool reader used above.
				switch (this.topLevelDiggingModeEnum) {
					case Possible_Projects_OneDTwoD.PlaneDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.SingleGradeDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					// Bucketdefined has no reference-mode setting to read, so text is left empty.
					// refMode is still set by the comparison below, but no Bucketdefined row
					// branch reads refMode.
					case Possible_Projects_OneDTwoD.Bucketdefined:
						text = "";
						break;
					case Possible_Projects_OneDTwoD.DualGradeDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.TrenchDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.TrenchWithOffset:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.ProfileDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.CanalDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
					case Possible_Projects_OneDTwoD.WallDigging:
						text = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
						break;
				}
				// refMode becomes Bucket only when the saved string equals
				// DiggingReferenceModeBucket; any other string gives Laser. This must run before
				// the row switches below, because their height labels in the length-measurement
				// branch are chosen from refMode.
				if (text == mainMenuForm.ex.DiggingReferenceModeBucket) {
					this.refMode = UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket;
				} else {
					this.refMode = UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser;
				}
				// With length measurement each mode shows two reference heights, a reference
				// height and a ground height, in place of the single digging height shown in the
				// else branch. The grade, width, floor and direction rows that follow are mostly
				// the same in both branches, but their index numbers can differ.
				if (bLengthMeasurement) {
					// A mode not listed here adds nothing beyond the first three rows, even though
					// refMode was already set for it above.
					switch (this.topLevelDiggingModeEnum) {
						// Plane digging adds no grade or direction rows in either branch, and the
						// compass flag is not tested. Only the laser-sensor flag changes its
						// output, by adding a reference-mode row.
						case Possible_Projects_OneDTwoD.PlaneDigging:
							// With a laser sensor the rows are digging mode, reference mode,
							// reference height and ground height, seven rows counting the first
							// three.
							if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								// The reference-mode row is chosen by matching
								// DiggingReferenceModeLaser, while refMode was set above by
								// matching DiggingReferenceModeBucket. A saved string equal to
								// neither therefore shows the bucket label here while refMode is
								// Laser. The index-2 lookup is repeated here rather than reusing
								// text, so it overwrites the shared out fields once more.
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								// The height label follows refMode: laser reference height for
								// Laser, bucket reference height for Bucket. refMode always holds
								// one of these two after the assignment above, so exactly one
								// label is added, paired with the value added next.
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								// The local is taken from ArrayListSecondColumn and taken again
								// before every later Add in this block, so each value goes to
								// whatever list that member returns at that moment.
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								// Plane reference height, index 9. The float goes through
								// ToString, whose decimal separator follows the current culture,
								// then through ReturnStringWithTwoDecimals, and the length unit is
								// appended with no space. Percent and degree values further down
								// get a separating space instead.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								// This label is added without the trailing colon that every other
								// digging label in this method gets.
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								// Ground height for plane digging is index 10, the index after the
								// reference height. That pairing, ground height directly after
								// reference height, recurs in every mode below, starting from a
								// different index.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
						// Single grade with length measurement has four variants. The compass flag
						// adds the grade-direction row and the laser flag adds the reference-mode
						// row, so with both sensors there are nine rows counting the first three.
						case Possible_Projects_OneDTwoD.SingleGradeDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Single grade keeps its reference heights at indices 11 and
									// 12, two above plane's 9 and 10, because its lower indices
									// hold the grade, the direction and the flag.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									// Ground height for single grade, index 12, one above the
									// reference height just read.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Grade Z is read from index 7 in every mode that shows it,
									// and is shown with a space and the percent text. No
									// conversion is applied to the stored number.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// The stored direction is converted from radians to degrees by
									// multiplying by 180 and dividing by 3.141593, an
									// approximation of pi. For example, a stored 1.570796 gives
									// about 90.0, and 0.5 gives about 28.65. The result is held in
									// a float before it is formatted.
									float num = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									// The degree value is formatted like the other numbers, then a
									// space and the short degree text are appended, as for the
									// percent rows.
									ArrayListSecondColumn.Add(num.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass present but no laser sensor: the same rows as the
									// branch above except the reference-mode row, eight rows in
									// total.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// The direction is again read from index 8 and converted with
									// 180 over 3.141593, so a stored 3.141593 shows about 180.
									float num = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
							}
							break;
						case Possible_Projects_OneDTwoD.Bucketdefined:
							if (this.bCompassInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
								float num2 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
								ArrayListSecondColumn.Add(num2.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
							}
							break;
						// Dual grade tests the laser flag first and tests the compass flag only
						// inside the laser branch, so this mode has three variants here instead of
						// four.
						case Possible_Projects_OneDTwoD.DualGradeDigging:
							// With a laser sensor the rows are mode, reference mode, reference
							// height (12), ground height (13), grade Z (7) and grade X (10). With
							// a compass, the direction from index 8 follows, ten rows in all.
							if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								// Dual grade reference height is index 12. The flag sits at 11 and
								// grade X at 10, so the heights start one higher than in single
								// grade.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								// Grade X, index 10, is shown as a percent like grade Z. It is the
								// second grade row that only this mode shows.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								// In this mode the compass test is nested inside the laser branch
								// instead of enclosing it. Without a compass the laser variant
								// ends at grade X, with nine rows.
								if (this.bCompassInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8, radians to degrees; a stored
									// 0.785398 shows about 45.0.
									float num3 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num3.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								// This grade-direction row is not inside any compass test, so it
								// is added whether or not a compass is present. That gives nine
								// rows here, with or without a compass.
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
								float num3 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
								ArrayListSecondColumn.Add(num3.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							}
							break;
						// Trench with length measurement shows mode, reference mode, two heights,
						// grade Z, trench width, wall grade and direction. With both sensors that
						// is eleven rows counting the first three.
						case Possible_Projects_OneDTwoD.TrenchDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Trench reference heights are at indices 13 and 14, above the
									// grade (7), the direction (9), the width (10), the wall grade
									// (11) and the flag (12).
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Trench width, index 10, is a length, so it gets the length
									// unit with no space before it.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Wall grade, index 11, is shown with the degree text but
									// without the 180-over-pi conversion used for the direction,
									// so the stored number appears as it is.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Trench keeps its direction at index 9, not at 8 as single
									// grade, dual grade, profile, canal and wall do. A stored 1.0
									// becomes about 57.30 degrees.
									float num4 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num4.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: the rows above minus the
									// reference-mode row, ten in total. The direction still comes
									// from index 9.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num4 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num4.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							}
							break;
						// Trench with offset matches trench in row order and indices (13, 14, 7,
						// 10, 11, 9). It reads through ReturnPath_TrenchOffsetDigging, and its
						// mode row shows the trench-with-offset name.
						case Possible_Projects_OneDTwoD.TrenchWithOffset:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Reference height at index 13 of the trench-offset path. The
									// ground height at 14 follows, as for plain trench.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction at index 9, as for plain trench. A stored
									// -0.785398 shows about -45.0, so the sign is kept.
									float num5 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num5.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass but no laser sensor: no reference-mode row, ten rows
									// in all, and the label still follows refMode.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num5 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num5.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							}
							break;
						// Profile digging with length measurement: heights at 12 and 13, grade Z
						// at 7, height to profile floor at 10 and direction at 8. With both
						// sensors that is ten rows.
						case Possible_Projects_OneDTwoD.ProfileDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}

									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Profile reference height, index 12, with the ground height
									// at 13 next.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Height to profile floor, index 10, is a length, so it gets
									// the length unit with no space.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8; a stored 0.25 shows about 14.32
									// degrees.
									float num6 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num6.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: nine rows, the reference-mode
									// row omitted.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num6 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num6.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								// The label is reached through this.mainMenuForm, the same member
								// the surrounding lines use without the qualifier.
								ArrayListFirstColumn.Add(this.mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
						// Canal digging with length measurement: heights at 13 and 14, grade Z at
						// 7, canal floor length at 11, canal floor height at 10 and direction at
						// 8. With both sensors that is eleven rows.
						case Possible_Projects_OneDTwoD.CanalDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Canal reference height is index 13, above the floor height
									// (10), floor length (11) and flag (12).
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Floor length is read from index 11 and shown before the
									// floor height at index 10, so the row order does not follow
									// the index order.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Canal floor height, index 10, a length shown with the length
									// unit.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8; a stored 2.0 shows about 114.59
									// degrees.
									float num7 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num7.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: ten rows, the reference-mode
									// row left out.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num7 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num7.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
						// Wall digging uses the same indices as canal (13, 14, 7, 11, 10, 8) with
						// wall labels, read through ReturnPath_WallDigging. With both sensors
						// there are eleven rows.
						case Possible_Projects_OneDTwoD.WallDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Wall reference height at index 13, ground height at 14.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Length of the wall floor, index 11, shown before the height
									// at index 10, as for canal.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Height to wall floor, index 10, with the length unit.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8, radians to degrees; a stored
									// 1.047198 shows about 60.0.
									float num8 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num8.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: ten rows.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
									switch (this.refMode) {
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
											break;
										case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
											ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
											break;
									}
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num8 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num8.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
								switch (this.refMode) {
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightlaser + ":");
										break;
									case UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Bucket:
										ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_referenceHeightBucket + ":");
										break;
								}
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround);
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
					}
				} else {
					switch (this.topLevelDiggingModeEnum) {
						// Plane digging: three rows after the first three with a laser sensor
						// (mode, reference mode, digging height), or two without. No grade or
						// direction rows.
						case Possible_Projects_OneDTwoD.PlaneDigging:
							if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								// Same laser-string test as in the length-measurement branch: only
								// a match with DiggingReferenceModeLaser shows the laser label,
								// and any other saved string shows the bucket label.
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								// Digging height is read from index 0, the same index for every
								// mode in this branch.
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeLevel);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
						// Single grade without length measurement: digging height (0), grade Z
						// (7), and with a compass the direction (8). With both sensors there are
						// eight rows.
						case Possible_Projects_OneDTwoD.SingleGradeDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Digging height at index 0, formatted like the other lengths
									// with the unit appended directly.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction converted with 180 over 3.141593; a stored 0.1
									// shows about 5.73 degrees.
									float num9 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num9.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: seven rows, no reference-mode
									// row.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num9 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num9.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
							}
							break;
						// Bucketdefined always arrives in this branch, since its flag was forced
						// false above. It never shows a reference-mode row, and only the compass
						// flag changes its output, by adding the direction row.
						case Possible_Projects_OneDTwoD.Bucketdefined:
							if (this.bCompassInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								// Digging height from index 0 of ReturnPath_BucketDefinedDigging.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								// Grade Z from index 7 of the bucket-defined path, shown as a
								// percent.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
								// Direction from index 8, radians to degrees; a stored 0.523599
								// shows about 30.0.
								float num10 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
								ArrayListSecondColumn.Add(num10.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
							}
							break;
						// Dual grade here mirrors the length-measurement branch, with one digging
						// height at index 0 in place of indices 12 and 13. The compass test is
						// again nested in the laser branch.
						case Possible_Projects_OneDTwoD.DualGradeDigging:
							if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								// Dual grade digging height at index 0.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								// Grade X from index 10, shown as a percent after grade Z.
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								// With a laser sensor the direction row needs a compass; without
								// one this variant has eight rows.
								if (this.bCompassInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num11 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num11.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeXValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								// This direction row has no enclosing compass test, so laser-less
								// dual-grade systems always get it.
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
								float num11 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
								ArrayListSecondColumn.Add(num11.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							}
							break;
						// Trench without length measurement: digging height (0), grade Z (7),
						// width (10), wall grade (11) and direction (9). With both sensors there
						// are ten rows.
						case Possible_Projects_OneDTwoD.TrenchDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Trench digging height from index 0.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Wall grade from index 11, shown with the degree text but not
									// converted, unlike the direction row.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Trench direction is again index 9; a stored 1.570796 shows
									// about 90.0.
									float num12 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num12.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: nine rows.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num12 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num12.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrench);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							}
							break;
						// Trench with offset: same rows and indices as trench here, read through
						// ReturnPath_TrenchOffsetDigging and labelled with the trench-with-offset
						// mode name.
						case Possible_Projects_OneDTwoD.TrenchWithOffset:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Digging height from index 0 of the trench-offset path.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 9 of the trench-offset path, converted
									// with 180 over 3.141593.
									float num13 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num13.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: nine rows.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num13 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num13.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeTrenchWithOffset);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWidth + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_TrenchWallGrade + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
							}
							break;
						// Profile without length measurement: digging height (0), grade Z (7),
						// height to profile floor (10), and with a compass the direction (8). With
						// both sensors there are nine rows.
						case Possible_Projects_OneDTwoD.ProfileDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Profile digging height from index 0.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Height to profile floor, index 10, shown with the length
									// unit.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8; a stored -1.570796 shows about
									// -90.0.
									float num14 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num14.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: eight rows.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num14 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num14.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeProfile);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToProfileFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
						// Canal without length measurement: digging height (0), grade Z (7), floor
						// length (11), floor height (10), and with a compass the direction (8).
						// With both sensors there are ten rows.
						case Possible_Projects_OneDTwoD.CanalDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Canal digging height from index 0.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Floor length from index 11, shown before the floor height at
									// index 10.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Canal floor height from index 10, a length.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8, radians to degrees.
									float num15 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num15.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: nine rows.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num15 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num15.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeCanal);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
						// Wall without length measurement uses the canal layout: indices 0, 7, 11,
						// 10 and 8 of ReturnPath_WallDigging, with wall labels. With both sensors
						// there are ten rows.
						case Possible_Projects_OneDTwoD.WallDigging:
							if (this.bCompassInSystem) {
								if (this.bLaserSensorInSystem) {
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
									if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
									} else {
										ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
									}
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									// Wall digging height from index 0.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Length of the wall floor from index 11.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									// Height to wall floor from index 10.
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									// Direction from index 8; a stored 0.785398 shows about 45.0.
									float num16 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num16.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								} else {
									// Compass without laser sensor: nine rows.
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
									ArrayList arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
									arrayListSecondColumn = ArrayListSecondColumn;
									arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
									ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeCompassDirection + ":");
									float num16 = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) * 180f / 3.141593f;
									ArrayListSecondColumn.Add(num16.ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);
								}
							} else if (this.bLaserSensorInSystem) {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceMode + ":");
								if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser) {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceLaser);
								} else {
									ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
								}
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							} else {
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingMode + ":");
								ArrayListSecondColumn.Add(mainMenuForm.allTextStrings.Digging_ModeWall);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_DiggingHeight + ":");
								ArrayList arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_GradeZValue + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + " " + AllTextStrings_NotNeedingTranslation.Digging_Percent);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_LengthWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
								ArrayListFirstColumn.Add(mainMenuForm.allTextStrings.Digging_HeightToWallFloor + ":");
								arrayListSecondColumn = ArrayListSecondColumn;
								arrayListSecondColumn.Add(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString().ReturnStringWithTwoDecimals() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Reference mode used to pick the height labels in the length-measurement rows. It starts
		/// as Laser and is overwritten on each call outside GPS mode; in GPS mode it keeps its last
		/// value.
		/// </summary>
		private UsePreviousDiggingSettingsYesNoForm.ReferenceMode refMode = UsePreviousDiggingSettingsYesNoForm.ReferenceMode.Laser;

	}
}
