using System;
using System.Collections.Generic;

namespace WizardSetEditor.Code.FioLayer.Interfaces
{
    /// <summary>
    /// Explains Wiz functionality in general
    /// This filter version contains methods that support multiple measurements.
    /// </summary>
    public interface IFioLib
    {
        /// <summary>
        /// Clears the MeasDefData structure from any earlier content.
        /// </summary>
        void ClearMeasurementSet();
        
        /// <summary>
        /// Unlike ClearMeasurementSet, the name suggests only measurement records are removed.
        /// </summary>
        void ClearMeasurements();

        /// <summary>
        /// Saves everything recorded with SetData method to file specified by filename.
        /// </summary>
        /// <param name="fileName">Where to store the file to.</param>
        void SaveMeasSetDef(string fileName, bool encrypted);

        /// <summary>
        /// Returns the size the set would have if saved with this encryption choice, so a caller
        /// can check it against MAX_SIZE_WIZ_MEAS_SET before saving.
        /// </summary>
        int CheckMeasSetSize(bool encrypted);

        /// <summary>
        /// Sets the measurement set name
        /// </summary>
        /// <param name="measSetName"> 
        /// The name to give the measurement set.
        /// </param>
        void SetMeasSetName(string measSetName);

        /// <summary>
        /// Sets the version number of the Wiz FIO lib
        /// </summary>
        void SetVersionNumber();

        /// <summary>
        /// Sets the description of the measurement set.
        /// </summary>
        /// <param name="description">
        /// The description of the measurement set. 255 first characters will be used.
        /// </param>
        void SetMeasSetDescription(string description);

        /// <summary>
        /// Clears the cable model file.
        /// </summary>
        void ClearCableModel();

        /// <summary>
        /// Adds a cable model file to the measurement set information.
        /// </summary>
        /// <param name="cableModelFileName">The file path and name of the cable model to be used
        /// with the wiz.</param>
        void AddCableModel(string cableModelFileName);

        /// <summary>
        /// Cable length is a number here but GetCableLength returns a string, so callers convert
        /// both ways.
        /// </summary>
        void SetCableLength(double cableLength);

        void ClearCableLength();

        /// <summary>
        /// Sets the default calibration type, the calibration type 
        /// that will be used at which the Wiz is set up along with 
        /// default connector type and cal type. Will only matter if 
        /// not overriden with SetSpecificCalibrationType method.
        /// </summary>
        /// <param name="calType">The calibration type to use as
        /// default.</param>
        void SetDefaultCalibrationType(ModelViewController.Model.CalibrationTypeWrapper.CalibrationTypeEnum calType);

        /// <summary>
        /// Sets the specific calibration type. Only will matter for wizards
        /// with more than one measurement. Then each measurement may be 
        /// calibrated with different connector type and cal type.
        /// </summary>
        /// <param name="index">Index for which calibration type to be set.</param>
        /// <param name="calType">The calibration type to use as
        /// default.</param>
        void SetSpecificCalibrationType(uint index, ModelViewController.Model.CalibrationTypeWrapper.CalibrationTypeEnum calType);


        /// <summary>
        /// Adds the dataset file as read from a file to the Wiz.
        /// </summary>
        /// <param name="binaryData">The information of the set dataset
        ///  file as read from the file.</param>
        void AddDataSetBinaryData(byte[] binaryData);

        /// <summary>
        /// Adds the dataset file information to the Wiz.
        /// </summary>
        /// <param name="fileName">The dataset
        /// file to add.</param>
        void AddDataSetData(string fileName);

        /// <summary>
        /// Adds a measurement information record to the measurement
        /// set and returns the index of the measurement record 
        /// created.
        /// </summary>
        /// <param name="dataId">the dataset file index, dataset must be added 
        /// first with AddDataSetBinaryData method and then the index 
        /// returned from that method to be passed to this method.</param>
        /// <returns>Index of the meas record added, need to store for 
        /// later call to set that particular measurement record data.</returns>
        uint AddMeasurement(uint dataId);

        /// <summary>
        /// Sets the measurement data to the measurement record with
        /// the specific index.
        /// </summary>
        /// <param name="index">index of the measurment to record</param>
        /// <param name="measurement">Measurement as stored on the
        /// dataset, general setup information is in the dataset and
        /// this is the specific information for a single measurement.</param>
        /// <param name="name">Measurement name.</param>
        /// <param name="instruction">Text that instructs how to 
        /// make the measurement.</param>
        void SetMeasData(uint index, string measurement, string name, string instruction);

        /// <summary>
        /// Stores connector and bias settings for the measurement returned by AddMeasurement, so
        /// that record must exist first.
        /// </summary>
        void SetBiasTData(uint index,
            ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc1Mode bnc1Mode,
            ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc2Mode bnc2Mode,
            ModelViewController.Model.Interfaces.BiasTInterfaces.BiasTMode biasTMode,
            double biasTLevel);

        /// <summary>
        /// Sets the bitmap as bitmap data?
        /// </summary>
        /// <param name="index">not used everything is written to one single bitmap file?</param>
        /// <param name="bitmap">The bitmap data as retrieved from a file calling FBMparser.FBMparser_GetBMPBits.</param>
        /// <param name="dataSize">The size of the bitmap file (FBMparser.FBMheader.dataSize)</param>
        /// <param name="heightBitmap">The hight of the bitmap file (FBMparser.FBMheader.height)</param>
        void SetMeasurementNameBitmap(uint index,byte[] bitmap, int dataSize,int heightBitmap);

        /// <summary>
        /// Sets the "measurement start" or "start wizard" bitmap to be used 
        /// for that particular measurement.
        /// </summary>
        /// <param name="index">index of the measurement to which the bitmap should be bound</param>
        /// <param name="bitmap">the bitmap to bind</param>
        /// <param name="dataSize">the size of the bitmap</param>
        /// <param name="heightBitmap">the height of the bitmap is not used</param>
        void SetTextBitmap(uint index, byte[] bitmap, int dataSize, int heightBitmap);

        /// <summary>
        /// Binds picture data to a measurement index without a height, unlike the other bitmap
        /// setters.
        /// </summary>
        void SetBitmap(uint index, byte[] bitmap, int dataSize);

        void SetBitmapName(uint index, string name);

        /// <summary>
        /// The start and stop lines fix where the picture sits in that measurement's screen layout.
        /// </summary>
        void SetBitmapStartStopLine(uint measDataIndex, int pictureStartLine, int pictureStopLine);

        /// <summary>
        /// Checks that the there is only one device model mentioned
        /// in the dataset file and that there are not multiple models 
        /// mentioned in the same dataset file.
        /// </summary>
        /// <param name="fileName">The file to check.</param>
        /// <returns>True if this methods detects a problem with the 
        /// data set file model numbers.</returns>
        short DatasetCheckModelNumber(string fileName);

        /// <summary>
        /// Tells the caller whether the file needs a password before it can load.
        /// </summary>
        bool DatasetContainsPassword(string fileName);

        void SetMeasurementFontName(string fontName);

        void SetDescriptionBitmap(byte[] bitmap, int dataSize, int heightBitmap);
        /// <summary>
        /// The password and serial numbers both limit which devices or users may open the set.
        /// </summary>
        void SetPassWord(string passWord);
        void AddSerialNumber(string serialNumber);

        /// <summary>
        /// Enabled or disables the feature with variable number of measuremenets.
        /// </summary>
        /// <param name="on">if true feature is on</param>
        void SetVariableNumberOfMeasurements(bool on);

        /// <summary>
        /// Enables or disables the feature with skip and stop and finish measuremenets.
        /// </summary>
        /// <param name="on">if true feature is on</param>
        void SetSkipAndFinishMeasurement(bool on);

        /// <summary>
        /// Enables or disablese the feature that cable model is read from device.
        /// </summary>
        /// <param name="on">if true feature is on</param>
        void SetChangeCableModelEachMeasurement(bool on);

        /// <summary>
        /// Loads up all the information of the measurement set.
        /// </summary>
        /// <param name="fileName">The file to load.</param>
        void LoadMeasSet(string fileName,bool encrypted);
        /// <summary>
        /// Getters return values from the last LoadMeasSet call.
        /// </summary>
        string GetMeasSetName();
        string GetMeasSetDescription();
        string GetCableModel();
        string GetCableLength();


        /// <summary>
        /// Gets the default calibration type.
        /// </summary>
        /// <returns>The default calibration type.</returns>
        ModelViewController.Model.CalibrationTypeWrapper.CalibrationTypeEnum GetDefaultCalibrationType();

        /// <summary>
        /// Gets the calibration type for a specific index.
        /// </summary>
        /// <param name="index">The index of a measurement.</param>
        /// <returns>The corresponding calibration type if index is value.
        /// Undefined otherwise.</returns>
        ModelViewController.Model.CalibrationTypeWrapper.CalibrationTypeEnum GetSpecificCalibrationType(uint index);

        /// <summary>
        /// Gets the number of datasets in the set.
        /// </summary>
        /// <returns>Return the number of datasets.</returns>
        uint GetNofDatasets();

        /// <summary>
        /// Retrieves the binary data of the dataset with
        /// the given index.
        /// </summary>
        /// <param name="index">Index of the dataset, (zero indexed)</param>
        /// <param name="binaryData">Out, will be set to the provided data</param>
        void GetDataSetBinaryData(uint index, out byte[] binaryData);

        /// <summary>
        /// Gets the number of measuremnets in the measurement
        /// set.
        /// </summary>
        /// <returns>The number of measurements as uint.</returns>
        uint GetNofMeasurements();

        /// <summary>
        /// Retrieves the information about a single measurements.
        /// </summary>
        /// <param name="index">Index of the wanted measurements (zero indexed).</param>
        /// <param name="measurement">Out, measurement data.</param>
        /// <param name="name">Out, the name of the measurement.</param>
        /// <param name="instruction">Out, the instructions that should
        /// be dislayed by the Wiz telling the operator how to make the
        /// measurement.</param>
        void GetMeasData(uint index, out string measurement, out string name, out string instruction);

        /// <summary>
        /// Counterpart of SetBiasTData; all four values are out parameters for the measurement
        /// index.
        /// </summary>
        void GetBiasTData(uint index,
            out ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc1Mode bnc1Mode,
            out ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc2Mode bnc2Mode,
            out ModelViewController.Model.Interfaces.BiasTInterfaces.BiasTMode biasTMode,
            out double biasTLevel);



        /// <summary>
        /// Gets the dataset ID of the measurement record with the specified 
        /// index, so that the dataset may be fetched from the mesurement
        /// set also.
        /// </summary>
        /// <param name="measId">The index to the measurement record to retrieve the
        /// dataset file name from.</param>
        /// <returns>The id of the dataset corresponding to the measurement
        /// (zero indexed)</returns>
        uint GetMeasDatasetId(uint measId);

        string GetMeasurementFontName();
        string GetPassWord();
        /// <summary>
        /// Returns the serial numbers added with AddSerialNumber.
        /// </summary>
        System.Collections.Generic.List<string> GetSerialsNumbers();

        /// <summary>
        /// Gives access to the bitmap file of the dataset.
        /// </summary>
        /// <param name="measId">Index of the measurement for the bitmap wanted.</param>
        /// <returns>Byte array containing the information of the bit map.</returns>
        byte[] GetBitmap(uint measId);

        /// <summary>
        /// Picture name and start and stop lines are read back per measurement index, matching
        /// SetBitmapName and SetBitmapStartStopLine.
        /// </summary>
        string GetBitmapName(uint measId);
        int GetBitmapStopLine(uint measId);
        int GetBitmapStartLine(uint measId);
        bool GetVariableNumberOfMeasurements();
        bool GetSkipAndFinishMeasurement();
        bool GetChangeCableModelEachMeasurement();

        /// <summary>
        /// Dataset Extract Pictures from a screenshot
        /// </summary>
        byte[] DatasetGetScreenShotData();

        /// <summary>
        /// A dataset is loaded on its own here for preview, apart from the measurement set.
        /// </summary>
        void LoadDataSetFromFile(string filename);

        void DatasetLoadFromArray(byte[] binaryDataSet);

        /// <summary>
        /// Releases the dataset loaded by LoadDataSetFromFile or DatasetLoadFromArray.
        /// </summary>
        void DatasetUnloadFile();

        /// <summary>
        /// Start-up and shutdown wrap the mediating environment; callbacks and mode changes fall
        /// between them.
        /// </summary>
        void MediatingEnvStartUp();

        void MediatingEnvShutDown();

        /// <summary>
        /// Registers the delegates the mediating environment calls when a connector or bias setting
        /// changes, so the editor can follow the change.
        /// </summary>
        void MediatingEnvSetCallbacks(ModelViewController.Controller.Bnc1ModeChangedDelegate callbackBnc1Mode,
            ModelViewController.Controller.Bnc2ModeChangedDelegate callbackBnc2Mode,
            ModelViewController.Controller.BiasTModeChangedDelegate callbackBiasTMode,
            ModelViewController.Controller.BiasTLevelChangedDelegate callbackBiasTVoltage);

        void MediatingEnvChangeBnc1Mode(WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc1Mode bnc1Mode);
        void MediatingEnvChangeBnc2Mode(WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc2Mode bnc2Mode);
        void MediatingEnvChangeBiasTMode(WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces.BiasTMode biasTMode);
        void MediatingEnvChangeBiasTLevel(double level);

        /// <summary>
        /// Sets all four values in one call, which is used when moving to another measurement's
        /// settings.
        /// </summary>
        void MediatingEnvChangeAllSettings(WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc1Mode bnc1Mode,
            WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces.Bnc2Mode bnc2Mode,
            WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces.BiasTMode biasTMode,
            double level);

    }
}
