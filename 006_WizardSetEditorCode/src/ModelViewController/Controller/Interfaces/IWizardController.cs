/*
 * Controller contract for editing a measurement set: creating one, loading it with a password,
 * saving it, adding and removing measurements taken from dataset files, extracting screenshots,
 * choosing a cable model and choosing a font. Font changes reach subscribers through
 * FontChangedEvent as a CustomFont.
 */
using System.Windows.Forms;
using WizardSetEditor.Code.FioLayer.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;

namespace WizardSetEditor.Code.ModelViewController.Controller.Interfaces
{
    public interface IWizardController
    {
        event FontChangedDelegate FontChangedEvent;
        void Connect();

        /// <summary>
        /// It is settable, so the file I/O library behind the controller can be replaced.
        /// </summary>
        IFioLib IFioLib
        {
            get;
            set;
        }
        
        MeasurementDataSource MeasurementDataSource
        { 
            get; 
        }
        
        bool NewMeasSetDef();
        bool LoadMeasSet(string filename, string password);
        bool SaveMeasSetDef(string filename);
        void PreSaveEvent();
        bool AddMeasurement(string folder, int indexFile, int indexMeasurements);
        byte[] ExtractScreenShotFromDataSet(string folder, int indexFile);
        byte[] ExtractScreenShotFromMeasSet(int rowIndex);
        void CleanUpScreenShotMemory();
        void RemoveMeasurement(int rowIndex);
        void OpenCableModel(string file);
        void ChangeCustomFont(int index);
        bool IsEncrytionEnabled();
    }
}
