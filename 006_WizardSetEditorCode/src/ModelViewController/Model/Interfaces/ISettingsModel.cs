/*
 * Describes the editable settings of a measurement set: name, description, cable model and length,
 * calibration type, encryption and password, allowed serial numbers, and three feature switches.
 * Most of these properties correspond by name to setters on IFioLib. The interface has no access
 * modifier, so it is internal to its assembly.
 */
namespace WizardSetEditor.Code.ModelViewController.Model.Interfaces
{
    interface ISettingsModel
    {
        string MeasurementSetName
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        string CableModelFileNameNoPath
        {
            get;
        }

        string CableModelFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Held as text, which matches IFioLib.GetCableLength, even though IFioLib.SetCableLength
        /// takes a double.
        /// </summary>
        string CableLength
        {
            get;
            set;
        }

        CalibrationTypeWrapper.CalibrationTypeEnum CalibrationType
        {
            get;
            set;
        }

        bool EncryptionEnabled
        {
            get;
            set;
        }

        string PassWord
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only, so callers edit the returned source itself and cannot replace it.
        /// </summary>
        SerialNumberDatasource SerialNumbers
        {
            get;
        }

        /// <summary>
        /// When true, no serial numbers are saved, so every instrument may run the set.
        /// </summary>
        bool UseAllSerialNumbers
        {
            get;
            set;
        }

        bool SkipAndFinishMeasEnabled
        {
            get;
            set;
        }

        bool VarNrOfMeasEnabled
        {
            get;
            set;
        }

        bool ChangeCableModelEnabled
        {
            get;
            set;
        }

        
        void Clear();
    }
}
