/*
 * Holds the inputs for a Baugrube project and drives a wizard that collects them one step at a
 * time. The inputs are a safety margin, a pit grade, a pit height, a common coordinate height and
 * a list of XY coordinates. WhereInSequence records the current step. StepForward and
 * StepBackWardAndRemove move that step and open the matching form. Most other methods switch on
 * the same field to pick the heading, calculator, picture, text or storage target for the step.
 * Outside the wizard, PopulateEnterListBox and GoToRightForm let one value be edited, and their
 * row indexes correspond. SaveBaugrube and SaveAndContinue write the values into the project
 * settings through mainMenuForm.
 */
using System;
using System.Collections.Generic;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    class BaugrubeClass
    {

        #region Variables
        MainMenuForm mainMenuForm;

        /// <summary>
        /// Starts at SafetyMargin. StepForward increments before it opens a form, so the first
        /// forward call in the wizard shows PitGrade.
        /// </summary>
        private WhereInSequenceEnum whereInSequence = WhereInSequenceEnum.SafetyMargin;
        /// <summary>
        /// Zero-based index into coordinates, used outside the wizard for the heading and by
        /// GetCoordinateToDisplayInWizard. It must be a valid index whenever that method reads it.
        /// </summary>
        private int coordinateChosen;
        private float safetyMargin;

        private double pitHeight;
        private double pitGrade;
        private double heightOfCoordinates;

        /// <summary>
        /// Defaults to 15; in this class it is only read and written through TopExtension.
        /// </summary>
        private float topExtension = 15;

        #endregion
        #region Enumeration WhereInSequence

        /// <summary>
        /// The values run consecutively from 1 to 6 because the step methods move by adding or
        /// subtracting 1 on the integer value. Renumbering or reordering them changes the wizard
        /// path.
        /// </summary>
        internal enum WhereInSequenceEnum
        {
            SafetyMargin = 1,
            PitGrade = 2,
            PitHeight = 3,
            HeightCoordinates = 4,
            Coordinates = 5,
            Finished = 6,
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Starts empty, and each coordinate entered in the wizard is appended. SaveBaugrube reads
        /// element 0 in wizard mode, so at least one coordinate must exist by then.
        /// </summary>
        List<dVector3> coordinates = new List<dVector3>();

        /// <summary>
        /// Constructor
        /// </summary>
        internal BaugrubeClass(MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;
        }
        #endregion
        #region Properties

        public float TopExtension
        {
            get { return topExtension; }
            set { topExtension = value; }
        }

        public int CoordinateChosen
        {
            get { return coordinateChosen; }
            set { coordinateChosen = value; }
        }

        internal WhereInSequenceEnum WhereInSequence
        {
            get { return whereInSequence; }
            set { whereInSequence = value; }
        }
        public List<dVector3> Coordinates
        {
            get { return coordinates; }
            set { coordinates = value; }
        }
        #endregion
        #region Methods

        internal bool IsWizardFinished()
        {
            // Returns false whatever the current step is.
            return false;
        }
        internal void StepForward(ZalriViaProjectsValues zalriViaProjectsValues, bool forward, bool wizard)
        {
            if (wizard)
            {
                // Advances one step unless the step is already Coordinates or Finished. From
                // Coordinates, each further call opens the coordinate form again, and this method
                // never moves the step to Finished by itself. Example: SafetyMargin (1) becomes
                // PitGrade (2), then PitHeight (3), HeightCoordinates (4) and Coordinates (5).
                if (this.whereInSequence != WhereInSequenceEnum.Coordinates
                    && this.whereInSequence != WhereInSequenceEnum.Finished)
                {
                    this.whereInSequence = (WhereInSequenceEnum)((int)this.whereInSequence + 1);
                }

                // Steps 1 to 3 are single numbers entered on the calculator form. Steps 4 and 5
                // use the coordinate form. Finished saves the values and opens EnterBaugrubeForm.
                switch (this.whereInSequence)
                {
                    case WhereInSequenceEnum.SafetyMargin:
                    case WhereInSequenceEnum.PitGrade:
                    case WhereInSequenceEnum.PitHeight:
                        {
                            // Passes true as the wizard flag, since this branch only runs in
                            // wizard mode.
                            new BaugrubeCalculatorForm(zalriViaProjectsValues, this, true) { Visible = true }.Activate();
                            break;
                        }
                    case WhereInSequenceEnum.Coordinates:
                    case WhereInSequenceEnum.HeightCoordinates:
                        {
                            new SetCoordinatesBaugrubeForm(mainMenuForm, zalriViaProjectsValues, this, forward, wizard) { Visible = true }.Activate();
                            break;
                        }
                    case WhereInSequenceEnum.Finished:
                        {
                            SaveBaugrube(zalriViaProjectsValues, wizard);

                            new EnterBaugrubeForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm,
                        zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo, wizard) { Visible = true }.Activate();

                            break;
                        }
                }
            }
            else
            {
                // Outside the wizard the step is not changed. The values are saved without
                // creating a project, then EnterBaugrubeForm opens.
                this.SaveBaugrube(zalriViaProjectsValues, wizard);

                new EnterBaugrubeForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm,
                                       zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo, wizard)
                { Visible = true }.Activate();
            }

        }

        internal void StepBackWardAndRemove(ZalriViaProjectsValues zalriViaProjectsValues, bool forward, bool wizard)
        {
            if (wizard)
            {
                // Moves back one step, except when the step is Coordinates with at least one
                // stored coordinate. In that case the step stays on Coordinates and the last
                // coordinate is removed, so each Back press undoes one entry. Once the list is
                // empty, the next Back moves to HeightCoordinates.
                if (this.whereInSequence != WhereInSequenceEnum.Coordinates
                    || Coordinates.Count <= 0)
                {
                    this.whereInSequence = (WhereInSequenceEnum)((int)this.whereInSequence - 1);
                }

                switch (whereInSequence)
                {
                    case WhereInSequenceEnum.Coordinates:
                        {
                            // Removes the most recently entered coordinate. Stepping back from
                            // Finished also lands here, because 6 - 1 = 5 is Coordinates.
                            Coordinates.RemoveAt(Coordinates.Count - 1);
                            break;
                        }

                }
                switch (this.whereInSequence)
                {
                    case WhereInSequenceEnum.HeightCoordinates:
                    case WhereInSequenceEnum.Coordinates:
                        {
                            new SetCoordinatesBaugrubeForm(mainMenuForm, zalriViaProjectsValues, this, false, wizard) { Visible = true }.Activate();
                            break;
                        }
                    case WhereInSequenceEnum.SafetyMargin:
                    case WhereInSequenceEnum.PitGrade:
                    case WhereInSequenceEnum.PitHeight:
                        {
                            new BaugrubeCalculatorForm(zalriViaProjectsValues, this, wizard) { Visible = true }.Activate();
                            break;
                        }
                    // Reached when the step drops below SafetyMargin: 1 - 1 = 0 leaves the wizard
                    // for ProjectNameForm, and the field is left holding 0.
                    default:
                        {
                            new ProjectNameForm(zalriViaProjectsValues) { Visible = true }.Activate();
                            break;
                        }
                }
            }
            else
            {
                // Outside the wizard, Back returns to EnterBaugrubeForm without changing the step
                // or the coordinates.
                new EnterBaugrubeForm(mainMenuForm, ToGoToWhenBackPushed.ProjectsForm,
                       zalriViaProjectsValues.sProjectName, zalriViaProjectsValues.toReturnTo, wizard) { Visible = true }.Activate();
            }
        }

        internal CoordinateCalculatorForm.CoordinateCalcFormMode SetCoordinateCalcMode()
        {
            // Only the height step restricts the coordinate form to Z; every other step,
            // Coordinates included, uses XY.
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.HeightCoordinates:
                    {
                        return CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyZ;
                    }
                default:
                    {
                        return CoordinateCalculatorForm.CoordinateCalcFormMode.OnlyXY;
                    }
            }
        }

        internal string SetHeading(bool wizard)
        {
            switch (whereInSequence)
            {
                case WhereInSequenceEnum.HeightCoordinates:
                    return mainMenuForm.allTextStrings.Digging_Height;
                default:
                    // The wizard numbers the coordinate about to be added, so with 2 stored, Count
                    // + 1 gives 3. Outside the wizard, the zero-based CoordinateChosen is shown
                    // one-based, so index 0 reads as 1.
                    if (wizard)
                    {
                        return mainMenuForm.allTextStrings.Project_Coordinate
                        + " " + Convert.ToString(Coordinates.Count + 1);
                    }
                    else
                    {
                        return mainMenuForm.allTextStrings.Project_Coordinate
                        + " " + Convert.ToString(CoordinateChosen + 1);
                    }

            }
        }
        internal string GetCalculatorHeadingText()
        {
            // Height and grade have their own headings; SafetyMargin and every other step fall to
            // the margin heading.
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.PitHeight:
                    {
                        return mainMenuForm.allTextStrings.Digging_Height;
                    }
                case WhereInSequenceEnum.PitGrade:
                    {
                        return mainMenuForm.allTextStrings.Digging_ShowGradeInfo;
                    }
                default:
                    {
                        return mainMenuForm.allTextStrings.Digging_Margin;
                    }
            }
        }

        internal string GetCalculatorText()
        {
            // Lengths are shown with three decimals and the grade with two, using the current
            // culture's separator. For example, a pit height of 1.5 becomes 1.500 and a grade of
            // 45 becomes 45.00.
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.PitHeight:
                    {
                        return PitHeight.ToString("F3");
                    }
                case WhereInSequenceEnum.PitGrade:
                    {
                        return PitGrade.ToString("F2");
                    }
                default:
                    {
                        return SafetyMargin.ToString("F3");
                    }
            }
        }

        public double PitHeight
        {
            get { return pitHeight; }
            set { pitHeight = value; }
        }
        public double PitGrade
        {
            get { return pitGrade; }
            set { pitGrade = value; }
        }
        public double HeightOfCoordinates
        {
            get { return heightOfCoordinates; }
            set { heightOfCoordinates = value; }
        }
        public float SafetyMargin
        {
            get { return safetyMargin; }
            set { safetyMargin = value; }
        }

        internal void SetCalculatorValue(String valueToStore)
        {
            // Only the three calculator steps store a value; at HeightCoordinates, Coordinates or
            // Finished the string is ignored. The margin is converted to a float and the height
            // and grade to doubles.
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.SafetyMargin:
                    {
                        this.SafetyMargin = ZalriVia_ConvertClass.ToSingle(valueToStore);
                        break;
                    }
                case WhereInSequenceEnum.PitHeight:
                    {
                        this.PitHeight = ZalriVia_ConvertClass.ToDoubleFull(valueToStore);
                        break;
                    }
                case WhereInSequenceEnum.PitGrade:
                    {
                        this.PitGrade = ZalriVia_ConvertClass.ToDoubleFull(valueToStore);
                        break;
                    }
            }
        }

        internal Calculator GetRightCalculator(ZalriViaForm zalriViaForm)
        {
            // Grade gets an angle calculator; every other step gets the meter calculator.
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.PitGrade:
                    {
                        return mainMenuForm.gmc.calculatorMet.GetRegularAngleCalculator(zalriViaForm);
                    }
                default:
                    {
                        return mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(zalriViaForm);
                    }
            }
        }

        internal System.Drawing.Bitmap GetCalculatorPicture()
        {
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.PitGrade:
                    {
                        return CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                    }
                case WhereInSequenceEnum.SafetyMargin:
                    {

                        // Draws onto the loaded image: a red arrow between (240,380) and
                        // (140,380), then a red vertical line at each end running from Y 360 to
                        // 400.
                        System.Drawing.Bitmap bitmap = CalriLio.PNGImageNamed.Profile_Ref_DistanceToEdge_540x395();

                        System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
                        System.Drawing.Point point1 = new System.Drawing.Point(240, 380);
                        System.Drawing.Point point2 = new System.Drawing.Point(140, 380);
                        mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(point1,
                                                                             point2,
                                                                             graphics);
                        graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red),
                            point1.X, point1.Y - 20, point1.X, point1.Y + 20);
                        graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Red),
                            point2.X, point2.Y - 20, point2.X, point2.Y + 20);
                        // Only the Graphics object is disposed here; the bitmap is returned to the
                        // caller.
                        graphics.Dispose();




                        return bitmap;
                    }
                default:
                    {
                        return CalriLio.PNGImageNamed.Canal_Low_Illustration_480x360();
                    }
            }
        }
              
        internal void SaveBaugrube(ZalriViaProjectsValues zalriViaProjectsValues, bool wizard)
        {
            if (wizard)
            {
                // In wizard mode a new project is created first, with coordinates[0] passed in, so
                // an empty list throws ArgumentOutOfRangeException. Outside the wizard no project
                // is created.
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(zalriViaProjectsValues.sProjectName, DiggingModes_ZalriViaGPS.Baugrube, coordinates[0], mainMenuForm, true, SourceOfProjectFile.MadeInZalriVia, 0, DateTime.Now);
            }
            // The digging mode and the Baugrube values are written under the project name, and
            // then that project is stored as the current project.
            mainMenuForm.zalriViaProjectSettingsIO.WriteDiggingModeZalriViaGPS(zalriViaProjectsValues.sProjectName, DiggingModes_ZalriViaGPS.Baugrube);
            mainMenuForm.zalriViaProjectSettingsIO.WriteBaugrubeStruct(zalriViaProjectsValues.sProjectName, this, mainMenuForm);

            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentProject(zalriViaProjectsValues.sProjectName, mainMenuForm, false);
        }


        internal bool SetCalculatorButtonVisible()
        {
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.PitGrade:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }

        }

        internal void WithDrawValueToSubtract(dVector3 dVector3)
        {
            // Each coordinate is replaced in place by dVector3.Subtract of itself and the given
            // vector. HeightOfCoordinates and the single values are left as they are.
            for (int a = 0; a < coordinates.Count; a++)
            {
                coordinates[a] = dVector3.Subtract(coordinates[a], dVector3);
            }
        }

        internal void PopulateEnterListBox(ref TwoColumnListBox listBox)
        {
            // Rows are added in the order coordinates, margin, height, grade, which matches
            // indexes 0 to 3 in GoToRightForm, so changing one order means changing the other. The
            // coordinate row shows the count of coordinates, not their values.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_Coordinate);
            listBox.AddItemSecondColum(Convert.ToString(coordinates.Count));

            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Margin);
            listBox.AddItemSecondColum(SafetyMargin.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            listBox.AddItem(mainMenuForm.allTextStrings.Digging_Height);
            listBox.AddItemSecondColum(PitHeight.ToString("F3") + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit);

            listBox.AddItem(mainMenuForm.allTextStrings.Digging_ShowGradeInfo);
            listBox.AddItemSecondColum(PitGrade.ToString("F2") + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Digging_ShortForDeegres);

            listBox.SelectedIndex = 0;
        }

        internal void GoToRightForm(int selectedIndex, EnterBaugrubeForm enterBaugrubeForm)
        {
            switch (selectedIndex)
            {
                // Index 0 opens the coordinate list form for the current project and returns, so
                // no calculator opens.
                case 0:
                    {
                        new BaugrubeCoordinatesForm(this.mainMenuForm,
                                                          ToGoToWhenBackPushed.DiggingWindow,
                                                          mainMenuForm.zalriViaProjectSettingsIO.CurrentProject,
                                                          ZalriViaProjectsValues.ToReturnTo.EnterProject) { Visible = true }.Activate();
                        return;
                    }
                case 1:
                    {
                        this.whereInSequence = WhereInSequenceEnum.SafetyMargin;
                        break;
                    }
                case 2:
                    {
                        this.whereInSequence = WhereInSequenceEnum.PitHeight;
                        break;
                    }
                case 3:
                    {
                        this.whereInSequence = WhereInSequenceEnum.PitGrade;
                        break;
                    }
            }
            // For indexes 1 to 3 the step has just been set, so the calculator edits that value;
            // any other index keeps the current step. A new ZalriViaProjectsValues is built for
            // the current project, and false opens the calculator outside wizard mode.
            BaugrubeCalculatorForm newForm = new BaugrubeCalculatorForm(new ZalriViaProjectsValues(ZalriViaProjectsValues.ToReturnTo.EnterProject,
                    ToGoToWhenBackPushed.ProjectsForm, mainMenuForm) { sProjectName = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject }, this, false);
            newForm.Visible = true;
            newForm.Activate();
        }

        internal void AddCoordinate(dVector3 newVector)
        {
            switch (this.whereInSequence)
            {
                // The height step keeps only Z of the vector as the common height; every other
                // step appends the whole vector.
                case WhereInSequenceEnum.HeightCoordinates:
                    {
                        this.HeightOfCoordinates = newVector.Z;
                        break;
                    }
                default:
                    {
                        this.Coordinates.Add(newVector);
                        break;
                    }
            }
        }
        internal dVector3 GetCoordinateToDisplayInWizard()
        {
            switch (this.whereInSequence)
            {
                // The height step returns (0, 0, HeightOfCoordinates). Other steps return the
                // coordinate at coordinateChosen, which must lie within the list.
                case WhereInSequenceEnum.HeightCoordinates:
                    {
                        return new dVector3(0, 0, HeightOfCoordinates);
                    }
                default:
                    {
                        return this.coordinates[this.coordinateChosen];
                    }
            }
        }

        internal void ChangeRightCoordinate(dVector3 newVector, int coordinateToChange)
        {
            switch (this.whereInSequence)
            {
                case WhereInSequenceEnum.Coordinates:
                    {
                        // Only X and Y are replaced and the stored Z is kept. For example,
                        // (10,20,3) changed with (11,21,99) becomes (11,21,3).
                        this.coordinates[coordinateToChange] = new dVector3(newVector.X, newVector.Y, this.coordinates[coordinateToChange].Z);
                        break;
                    }
                case WhereInSequenceEnum.HeightCoordinates:
                    {
                        // Any other step leaves all values unchanged.
                        this.HeightOfCoordinates = newVector.Z;
                        break;
                    }
            }
        }

        internal void SaveAndContinue()
        {
            // Writes the values for mainMenuForm's current project only. Unlike SaveBaugrube, it
            // creates no project, writes no digging mode and does not store the current project.
            mainMenuForm.zalriViaProjectSettingsIO.WriteBaugrubeStruct(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this, mainMenuForm);

        }
        #endregion
    }
}
