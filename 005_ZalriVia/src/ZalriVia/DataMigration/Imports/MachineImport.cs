using System;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia.DataMigration.Structures;

namespace ZalriVia.DataMigration.Imports
{
    /// <summary>
    /// Represents an import of machine settings.
    /// </summary>
    public class MachineImport
    {
        /// <summary>
        /// Gets the main menu form instance.
        /// </summary>
        private readonly MainMenuForm _mainMenuForm;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MachineImport"/> class with the specified main menu
        /// form instance.
        /// </summary>
        /// <param name="mainMenuForm"></param>
        public MachineImport(MainMenuForm mainMenuForm)
        {
            // SensorImport checks for a null form, but this constructor does not; a null form
            // surfaces on the first use of _mainMenuForm.
            _mainMenuForm = mainMenuForm;
        }

        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Adds a new machine with the specified machine measurements.
        /// </summary>
        /// <param name="measurements"></param>
        private void AddMachine(MachineMeasurements measurements)
        {
            // The argument order must match CreateNewExcavator's parameter order. All values are
            // plain pass-through from the measurements.
            _mainMenuForm.ex.CreateNewExcavator(measurements.MachineName, measurements.BoomLength,
                measurements.ArticBoom, measurements.ArticBoomLength, measurements.ArmLength, measurements.ArticArm, measurements.ArticArmLength,
                measurements.ControlArmLength, measurements.BucketBoltControlArmBoltLength, measurements.ArmAxisControlArmBoltLength, measurements.LinkLength, measurements.RollLength,
                measurements.HeightToBoomPin, measurements.PitchLength);

            //Needed for the measurement values to take effect
            _mainMenuForm.ex.StoreCurrentExcavator(measurements.MachineName, GNSSMode.Excavator3D);
            // The machine is stored as current and its mode is written, both as Excavator3D. Pitch
            // and roll are switched on without a machine name, so that call applies regardless of
            // which machine is added.
            _mainMenuForm.ex.WriteMode(measurements.MachineName, GNSSMode.Excavator3D);
            _mainMenuForm.ex.WritePitchAndRollOn(true);
            _mainMenuForm.ex.WriteControl_X_Set(measurements.MachineName, true);

            // Antenna offsets are written last, once the machine exists under MachineName.
            UpdateAntennaMeasurements(measurements.MachineName, measurements.AntennaMeasurements);
        }

        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Updates the machine measurements asscoiated with the specified machine name to the set values.
        /// </summary>
        /// <param name="measurements"></param>
        /// <exception cref="ArgumentException"></exception>
        private void UpdateMachineMeasurements(MachineMeasurements measurements)
        {
            // Unlike AddMachine, an update requires the machine to exist already. The check runs
            // before any write, so a missing machine leaves every stored value untouched.
            if (!_mainMenuForm.ex.DoesExcavatorAlreadyExist(measurements.MachineName))
            {
                throw new ArgumentException("The specified machine does not exist.", measurements.MachineName);
            }

            // Fields are written one at a time by machine name. If a write throws part-way, the
            // fields written before it stay changed.
            _mainMenuForm.ex.WriteBucketSensorPlacement(measurements.MachineName, measurements.BucketSensorPlacement);

            _mainMenuForm.ex.WriteBoomLength(measurements.MachineName, measurements.BoomLength);
            _mainMenuForm.ex.WriteArticBoomBool(measurements.MachineName, measurements.ArticBoom);

            _mainMenuForm.ex.WriteArticBoomLength(measurements.MachineName, measurements.ArticBoomLength);

            _mainMenuForm.ex.WriteArmLength(measurements.MachineName, measurements.ArmLength);
            _mainMenuForm.ex.WriteArticArmBool(measurements.MachineName, measurements.ArticArm);

            _mainMenuForm.ex.WriteArticArmLength(measurements.MachineName, measurements.ArticArmLength);

            _mainMenuForm.ex.WriteCtrlLength(measurements.MachineName, measurements.ControlArmLength);
            _mainMenuForm.ex.WriteLowerArmBoltToCtrlArm_Length(measurements.MachineName, measurements.BucketBoltControlArmBoltLength);
            _mainMenuForm.ex.WriteControl_X(measurements.MachineName, measurements.ArmAxisControlArmBoltLength);
            _mainMenuForm.ex.WriteLinkLength(measurements.MachineName, measurements.LinkLength);
            // RollLength, HeightToBoomPin and PitchLength go to the boom X, Y and Z offsets
            // respectively.
            _mainMenuForm.ex.WriteBoomOff_XLength(measurements.MachineName, measurements.RollLength);
            _mainMenuForm.ex.WriteBoomOff_YLength(measurements.MachineName, measurements.HeightToBoomPin);
            _mainMenuForm.ex.WriteBoomOff_ZLength(measurements.MachineName, measurements.PitchLength);

            UpdateAntennaMeasurements(measurements.MachineName, measurements.AntennaMeasurements);
        }
        
        // -------◢ NOT USED ◣-------
        /// <summary>
        /// Updates the antenna measurements associated with the specified machine name to the set values.
        /// </summary>
        /// <param name="machineName"></param>
        /// <param name="measurements"></param>
        private void UpdateAntennaMeasurements(string machineName, AntennaMeasurements measurements)
        {
            // The main antenna goes to the X/Y/Z writers suffixed Antenna1. The auxiliary antenna
            // uses Antenna2 for roll and height, but its own writer for pitch.
            _mainMenuForm.ex.WriteBoomOff_XLength_Antenna1(machineName, measurements.MainAntennaRollLength);
            _mainMenuForm.ex.WriteBoomOff_YLength_Antenna1(machineName, measurements.MainAntennaHeight);
            _mainMenuForm.ex.WriteBoomOff_ZLength_Antenna1(machineName, measurements.MainAntennaPitchLength);
            _mainMenuForm.ex.WriteBoomOff_XLength_Antenna2(machineName, measurements.AuxAntennaRollLength);
            _mainMenuForm.ex.WriteBoomOff_YLength_Antenna2(machineName, measurements.AuxAntennaHeight);
            _mainMenuForm.ex.WritePitchLengthAuxAntenna(machineName, measurements.AuxAntennaPitchLength);
            
        }
    }
}
