/*
 * A dataset file, identified by name with optional binary content, plus the measurements that use
 * it and their count.
 */
namespace WizardSetEditor.Code.ModelViewController.Model.Interfaces
{
    public interface IDataSet
    {
        string FileName { get; set; }
        byte[] BinaryData { get; set; }
        bool HasBinaryData { get; }

        void AddMeasurement(IMeasurement meas);
        void RemoveMeasurement(IMeasurement meas);
        uint MeasurementCount { get;}
    }
}
