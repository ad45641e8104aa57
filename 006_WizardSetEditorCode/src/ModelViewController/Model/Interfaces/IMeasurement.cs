/*
 * Describes one measurement row: its dataset, name, operator instructions, bias tee and BNC
 * settings, picture and calibration type.
 */
using System.Drawing;

namespace WizardSetEditor.Code.ModelViewController.Model.Interfaces
{
    public interface IMeasurement
    {
        string Dataset { get; set; }
        string Name { get; set; }

        string Instructions { get; set; }
        /// <summary>
        /// Links to an IDataSet, which keeps its own list of measurements through AddMeasurement
        /// and RemoveMeasurement, so both sides must stay in step.
        /// </summary>
        IDataSet LinkedDataSet { get; set; }
        BiasTInterfaces.Bnc1Mode Bnc1Mode { get; set; }
        BiasTInterfaces.Bnc2Mode Bnc2Mode { get; set; }
        BiasTInterfaces.BiasTMode BiasTMode { get; set; }
        double BiasTLevel { get; set; }
        string BiasTInfoString { get; }

        Bitmap PictureBitmap { get; set; }
        string PictureBitmapName { get; set; }
        ModelViewController.Model.CalibrationTypeWrapper.CalibrationTypeEnum CalibrationType { get; set; }
    }
}
