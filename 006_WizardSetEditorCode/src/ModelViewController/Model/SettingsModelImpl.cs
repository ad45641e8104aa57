/*
 * Stores the global parameters of a set for controls bound through PropertyChanged. Every setter
 * goes through Set, which ignores unchanged values and otherwise sets the core's DataChanged flag
 * and announces the property. The serial number list is a separate bound collection; its
 * ListChanged event only raises the flag. Clear restores the defaults and runs from the
 * constructor.
 */
using System.ComponentModel;
using System.IO;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    /// <summary>
    /// The global parameters of the measurement set. The controls of GlobalParamsUserControl are
    /// bound to these properties; every change is announced and marks the set as changed.
    /// </summary>
    public class SettingsModelImpl : ISettingsModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string m_measurementSetName;
        private string m_description;
        private string m_cableModelFileName;
        private string m_cableLength;
        private string m_passWord;
        private bool m_cableModelOpened;
        private bool m_encryptionEnabled;
        private bool m_useAllSerialNumbers;
        private bool m_skipAndFinishMeasEnabled;
        private bool m_varNrOfMeasEnabled;
        private bool m_changeCableModelEnabled;
        private CalibrationTypeWrapper.CalibrationTypeEnum m_calibrationType;
        private CustomFont m_customFont;
        /// <summary>
        /// Readonly: the list object stays the same for the model's lifetime, and callers change
        /// its contents.
        /// </summary>
        private readonly SerialNumberDatasource m_serialNumbers = new SerialNumberDatasource();

        public SettingsModelImpl()
        {
            // Editing the serial list marks the set as changed but raises no PropertyChanged on
            // this model.
            m_serialNumbers.ListChanged += delegate { Core.Instance().DataChanged = true; };
            // The string fields start as null, so Clear's "" values differ and go through Set. A
            // new model therefore sets the core's DataChanged flag to true as it is built.
            Clear();
        }

        public string MeasurementSetName
        {
            get { return m_measurementSetName; }
            set { Set(ref m_measurementSetName, value, "MeasurementSetName"); }
        }

        public string Description
        {
            get { return m_description; }
            set { Set(ref m_description, value, "Description"); }
        }

        public string CableModelFileNameNoPath
        {
            // Path.GetFileName strips the folder, so "C:\\cables\\a.cbl" gives "a.cbl". An empty
            // name gives "", and a null name gives null.
            get { return Path.GetFileName(m_cableModelFileName); }
        }

        public string CableModelFileName
        {
            get { return m_cableModelFileName; }
            set
            {
                // The derived short name is announced only when the full name really changed,
                // because Set returns false for an equal value.
                if (Set(ref m_cableModelFileName, value, "CableModelFileName"))
                {
                    OnPropertyChanged("CableModelFileNameNoPath");
                }
            }
        }

        /// <summary>
        /// True once a cable model file has been chosen in this session, so that the save reads it.
        /// </summary>
        public bool CableModelOpened
        {
            get { return m_cableModelOpened; }
            set { Set(ref m_cableModelOpened, value, "CableModelOpened"); }
        }

        public string CableLength
        {
            get { return m_cableLength; }
            set { Set(ref m_cableLength, value, "CableLength"); }
        }

        public CalibrationTypeWrapper.CalibrationTypeEnum CalibrationType
        {
            get { return m_calibrationType; }
            set { Set(ref m_calibrationType, value, "CalibrationType"); }
        }

        public bool EncryptionEnabled
        {
            get { return m_encryptionEnabled; }
            set { Set(ref m_encryptionEnabled, value, "EncryptionEnabled"); }
        }

        public string PassWord
        {
            get { return m_passWord; }
            set { Set(ref m_passWord, value, "PassWord"); }
        }

        public SerialNumberDatasource SerialNumbers
        {
            get { return m_serialNumbers; }
        }

        public bool UseAllSerialNumbers
        {
            get { return m_useAllSerialNumbers; }
            set { Set(ref m_useAllSerialNumbers, value, "UseAllSerialNumbers"); }
        }

        public bool SkipAndFinishMeasEnabled
        {
            get { return m_skipAndFinishMeasEnabled; }
            set { Set(ref m_skipAndFinishMeasEnabled, value, "SkipAndFinishMeasEnabled"); }
        }

        public bool VarNrOfMeasEnabled
        {
            get { return m_varNrOfMeasEnabled; }
            set { Set(ref m_varNrOfMeasEnabled, value, "VarNrOfMeasEnabled"); }
        }

        public bool ChangeCableModelEnabled
        {
            get { return m_changeCableModelEnabled; }
            set { Set(ref m_changeCableModelEnabled, value, "ChangeCableModelEnabled"); }
        }

        public CustomFont CustomFont
        {
            get { return m_customFont; }
            set { Set(ref m_customFont, value, "CustomFont"); }
        }

        public void Clear()
        {
            MeasurementSetName = "";
            Description = "";
            CableModelFileName = "";
            CableModelOpened = false;
            CableLength = "";
            CalibrationType = CalibrationTypeWrapper.CalibrationTypeEnum.Factory;
            EncryptionEnabled = false;
            PassWord = "";
            SerialNumbers.Clear();
            // By default every instrument is allowed, so the empty serial list has no effect.
            UseAllSerialNumbers = true;
            SkipAndFinishMeasEnabled = false;
            VarNrOfMeasEnabled = false;
            ChangeCableModelEnabled = false;
            // Every call to Clear sets the font back to the sans-serif one, whatever was chosen
            // before.
            CustomFont = CustomFont.SANSSERIF_FONT;
        }

        /// <summary>
        /// Stores a changed value, marks the set as changed and notifies the bound controls.
        /// Returns false when the value was already there.
        /// </summary>
        private bool Set<T>(ref T field, T value, string propertyName)
        {
            if (Equals(field, value))
            {
                return false;
            }
            // The field is updated and the flag set before listeners are notified, so bound
            // controls reading the property get the new value.
            field = value;
            Core.Instance().DataChanged = true;
            OnPropertyChanged(propertyName);
            return true;
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
