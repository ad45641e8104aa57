/*
 * Holds one wizard step and reports its changes. Every setter except LinkedDataSet goes through
 * Set. Set ignores a value equal to the current one; otherwise it stores the value, sets the
 * core's DataChanged flag and raises PropertyChanged. The four connector and bias setters announce
 * "BiasTInfoString" instead of their own names, so a view bound to that text redraws when any of
 * them changes.
 */
using System.ComponentModel;
using System.Drawing;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using WizardSetEditor.Code.ModelViewController.View.Forms;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    /// <summary>
    /// One step of the wizard: a dataset of the instrument with the name and instructions shown to
    /// the user, the connector and bias settings, a picture and a calibration type. Changes are
    /// announced to the measurement table and mark the set as changed.
    /// </summary>
    public class MeasurementImpl : IMeasurement, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string m_dataset;
        private string m_name;
        private string m_instructions;
        private IDataSet m_linkedDataSet;
        private BiasTInterfaces.Bnc1Mode m_bnc1Mode = BiasTInterfaces.defaultBnc1Mode;
        private BiasTInterfaces.Bnc2Mode m_bnc2Mode = BiasTInterfaces.defaultBnc2Mode;
        private BiasTInterfaces.BiasTMode m_biasTMode = BiasTInterfaces.defaultBiasTMode;
        private double m_biasTLevel = BiasTInterfaces.defaultBiasTLevel;
        private Bitmap m_pictureBitmap;
        private string m_pictureBitmapName = "";
        private CalibrationTypeWrapper.CalibrationTypeEnum m_calibrationType =
            CalibrationTypeWrapper.CalibrationTypeEnum.Factory;

        public MeasurementImpl(string dataset, string name, string instructions, IDataSet linkedDataSet)
        {
            m_dataset = dataset;
            m_name = name;
            m_instructions = instructions;
            m_linkedDataSet = linkedDataSet;
        }

        public string Dataset
        {
            get { return m_dataset; }
            set { Set(ref m_dataset, value, "Dataset"); }
        }

        public string Name
        {
            get { return m_name; }
            set { Set(ref m_name, value, "Name"); }
        }

        public string Instructions
        {
            get { return m_instructions; }
            set { Set(ref m_instructions, value, "Instructions"); }
        }

        public IDataSet LinkedDataSet
        {
            get { return m_linkedDataSet; }
            // This bypasses Set, so changing the linked dataset neither marks the set as changed
            // nor notifies listeners.
            set { m_linkedDataSet = value; }
        }

        public BiasTInterfaces.Bnc1Mode Bnc1Mode
        {
            get { return m_bnc1Mode; }
            // BiasTInfoString is built from all four settings, so each of them announces that one
            // name.
            set { Set(ref m_bnc1Mode, value, "BiasTInfoString"); }
        }

        public BiasTInterfaces.Bnc2Mode Bnc2Mode
        {
            get { return m_bnc2Mode; }
            set { Set(ref m_bnc2Mode, value, "BiasTInfoString"); }
        }

        public BiasTInterfaces.BiasTMode BiasTMode
        {
            get { return m_biasTMode; }
            set { Set(ref m_biasTMode, value, "BiasTInfoString"); }
        }

        public double BiasTLevel
        {
            get { return m_biasTLevel; }
            set { Set(ref m_biasTLevel, value, "BiasTInfoString"); }
        }

        /// <summary>
        /// The connector and bias settings in the words of the edit dialog, e.g.
        /// "BNC1: External Trigger, BNC2: IF3 Out, Bias: Port 1 12V".
        /// </summary>
        public string BiasTInfoString
        {
            get
            {
                Core core = Core.Instance();
                // Each mode becomes an index, and the index is appended to a resource key prefix
                // to look up the display word.
                string text = "BNC1: " + core.GetString("bnc1_Choice_" + BiasTConversions.ConvertBNC1ModeToIndex(m_bnc1Mode))
                    + ", BNC2: " + core.GetString("bnc2_Choice_" + BiasTConversions.ConvertBNC2ModeToIndex(m_bnc2Mode))
                    + ", Bias: " + core.GetString("IntDCBias_Choice_" + BiasTConversions.ConvertBiasTModeToIndex(m_biasTMode));
                // The level is shown only when bias is on; with bias off the text ends after the
                // bias mode word.
                if (m_biasTMode != BiasTInterfaces.BiasTMode.BIAS_T_MODE_OFF)
                {
                    // The level uses double's default string form in the current culture, so 12.5
                    // can appear as "12,5" under a comma-decimal culture.
                    text += " " + m_biasTLevel + core.GetString("Unit_Volt_Abbr");
                }
                return text;
            }
        }

        public Bitmap PictureBitmap
        {
            get { return m_pictureBitmap; }
            set { Set(ref m_pictureBitmap, value, "PictureBitmap"); }
        }

        public string PictureBitmapName
        {
            get { return m_pictureBitmapName; }
            set { Set(ref m_pictureBitmapName, value, "PictureBitmapName"); }
        }

        public CalibrationTypeWrapper.CalibrationTypeEnum CalibrationType
        {
            get { return m_calibrationType; }
            set { Set(ref m_calibrationType, value, "CalibrationType"); }
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            // The static object.Equals handles a null field or value, so assigning null to a null
            // field is also ignored.
            if (Equals(field, value))
            {
                return;
            }
            field = value;
            // The flag is raised before listeners are told, so a handler that reads it already
            // sees the set as changed.
            Core.Instance().DataChanged = true;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
