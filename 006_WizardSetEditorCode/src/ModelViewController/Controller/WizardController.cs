/*
 * Sits between the editor's bound models and the file I/O library. It keeps the grid's measurement
 * list, a list of the data sets those measurements point to, and the selected font and calibration
 * type. SetModel must run before Connect and before any other call, because every method uses the
 * fields it fills. Saving rebuilds the library's measurement set from scratch in a fixed order
 * (global parameters, data sets, measurements) and then writes the file; loading reads the
 * password, data sets, measurements and global parameters back into the models. The DataChanged
 * flag on the shared Core singleton records unsaved edits and is reset after each successful load,
 * save or clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ShowBitmap;
using WizardSetEditor.Code.CoreCode;
using WizardSetEditor.Code.FioLayer.Exceptions;
using WizardSetEditor.Code.FioLayer.Interfaces;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using WizardSetEditor.Code.Util;

namespace WizardSetEditor.Code.ModelViewController.Controller
{
    public class WizardController : IWizardController
    {
        /// <summary>
        /// Raised by SetCustomFont with the font just chosen, after the settings model and the font
        /// binding position have been updated.
        /// </summary>
        public event FontChangedDelegate FontChangedEvent;
        /// <summary>
        /// Holds a single measurement set at a time; validation, screenshot extraction, save and
        /// load all clear or load into this same instance.
        /// </summary>
        private IFioLib m_fioLib;
        private SettingsModelImpl m_settingsModel;
        private MeasurementDataSource m_datasource;
        private readonly FileViewController m_fileViewController;
        /// <summary>
        /// Data sets referenced by measurements. A set's position in this list is the dataset id
        /// written for each measurement on save and read back on load, so the order of the list
        /// matters.
        /// </summary>
        private List<IDataSet> m_dataSetList;
        private BindingSource m_calTypesBindingSource;
        private BindingSource m_fontBindingSource;
        /// <summary>
        /// Renders name, instruction and description text into 1-bpp bitmaps, used only when a font
        /// other than the sans-serif default is selected.
        /// </summary>
        private readonly BitmapGenerator m_bitmapGenerator;

        public WizardController(FileViewController fileViewController, IFioLib fioLib)
        {
            this.m_fileViewController = fileViewController;
            this.m_dataSetList = new List<IDataSet>();
            this.m_bitmapGenerator = new BitmapGenerator();
            this.m_fioLib = fioLib;
        }

        /// <summary>
        /// Pulls the settings model, both binding sources and the measurement list out of the
        /// model; Connect and every other method rely on these fields being set.
        /// </summary>
        internal void SetModel(Model.Model model)
        {
            this.m_settingsModel = model.GetSettingsModelImpl();
            this.m_calTypesBindingSource = model.GetCalTypesBindingSource();
            this.m_datasource = model.MeasurementDataSource();
            this.m_fontBindingSource = model.GetFontBindingSource();
        }

        /// <summary>
        /// Wires two-way sync of the calibration type between the settings model and its binding
        /// source, then marks the freshly connected data as unchanged.
        /// </summary>
        public void Connect()
        {
            this.m_settingsModel.PropertyChanged += CalTypeChanged;
            this.m_calTypesBindingSource.CurrentItemChanged += CalTypeChanged;
            Core.Instance().DataChanged = false;
        }

        /// <summary>
        /// An index of -1 means nothing is selected in the list and leaves the current font as it
        /// is.
        /// </summary>
        public void ChangeCustomFont(int index)
        {
            if (index != -1)
            {
                CustomFont cf =
                    ((CustomFontBindingList) this.m_fontBindingSource.DataSource).getCustomFontByIndex(index);
                this.SetCustomFont(cf);
            }
        }

        /// <summary>
        /// A null font falls back to the sans-serif default. The binding position is taken from the
        /// font's Number, so each font's Number must equal its position in the font list.
        /// </summary>
        private void SetCustomFont(CustomFont newFont)
        {
            if (newFont == null)
            {
                newFont = CustomFont.SANSSERIF_FONT;
            }

            this.m_fontBindingSource.Position = newFont.Number;
            this.m_settingsModel.CustomFont = newFont;
            if (this.FontChangedEvent != null)
            {
                this.FontChangedEvent(newFont);
            }
        }

        /// <summary>
        /// List side of the sync: the binding source items are key/value pairs, and the key is the
        /// calibration type copied into the settings model.
        /// </summary>
        private void CalTypeChanged(object sender, EventArgs e)
        {
            var calTypeAction = (KeyValuePair<CalibrationTypeWrapper.CalibrationTypeEnum, string>)
                this.m_calTypesBindingSource.Current;
            this.m_settingsModel.CalibrationType = calTypeAction.Key;
        }

        /// <summary>
        /// Model side of the sync: only a change of CalibrationType moves the binding source to
        /// that type's index, and other property changes are ignored.
        /// </summary>
        private void CalTypeChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CalibrationType")
            {
                int index = Core.Instance().CalibrationType.GetCalTypeIndex(this.m_settingsModel.CalibrationType);
                this.m_calTypesBindingSource.Position = index;
            }
        }

        public void PreSaveEvent()
        {
            this.CheckDataConsistency();
        }

        /// <summary>
        /// Updates the shared error provider with three checks: whether the set has any
        /// measurement, the row of an empty name, and the row of a duplicate name. A line number of
        /// -1 means no such row.
        /// </summary>
        private void CheckDataConsistency()
        {
            int i = 0;
            bool error = false;

            WizardErrorProvider ep = Core.Instance().ErrorProvider;
            ep.AreMeasurementsInSet = !(this.m_datasource.Count == 0);

            // When several names are empty the loop keeps overwriting, so the last empty row is
            // the one reported.
            foreach (IMeasurement mo in this.m_datasource)
            {
                if (mo.Name.Length == 0)
                {
                    ep.EmptyNameLineNumber = i;
                    error = true;
                }

                i++;
            }

            if (!error)
            {
                ep.EmptyNameLineNumber = -1;
            }

            // Names are compared upper-cased, so duplicates ignore case. For names "a", "B", "A"
            // the row at index 2, the first repeat, is reported.
            List<string> names = new List<string>();
            error = false;
            i = 0;
            foreach (IMeasurement mo in this.m_datasource)
            {
                if (!names.Contains(mo.Name.ToUpper()))
                {
                    names.Add(mo.Name.ToUpper());
                }
                else
                {
                    ep.DuplicateNameLineNumber = i;
                    error = true;
                }

                i++;
            }

            if (!error)
            {
                ep.DuplicateNameLineNumber = -1;
            }

            // The password check runs only when no duplicate was found; if there is a duplicate,
            // HasPasswordError keeps its previous value. With encryption enabled, an empty
            // password sets the error.
            if (!error)
            {
                if (this.m_settingsModel.EncryptionEnabled && this.m_settingsModel.PassWord.Length == 0)
                {
                    ep.HasPasswordError = true;
                    return;
                }

                ep.HasPasswordError = false;
            }
        }

        /// <summary>
        /// Marks the cable model as a file picked from disk, so SaveGlobalParams reads it from this
        /// path on save.
        /// </summary>
        public void OpenCableModel(string file)
        {
            this.m_settingsModel.CableModelFileName = file;
            this.m_settingsModel.CableModelOpened = true;
        }

        /// <summary>
        /// Adds the file at indexFile in the file view as a new measurement after row
        /// indexMeasurements. Returns false when the index is out of range, the file is missing or
        /// the data set is rejected. DataChanged is set before any of these checks.
        /// </summary>
        public bool AddMeasurement(string folder, int indexFile, int indexMeasurements)
        {
            Core.Instance().DataChanged = true;
            bool result = false;
            if (indexFile >= 0 && indexFile < this.m_fileViewController.GetFileCount())
            {
                IFileEntry fe = this.m_fileViewController.GetFile(indexFile);
                // The file entry holds only a name, so the full path is built from the folder
                // passed in.
                string fullFileName = folder + Path.DirectorySeparatorChar + fe.Name;
                if (File.Exists(fullFileName))
                {
                    if (indexMeasurements < 0)
                    {
                        indexMeasurements = 0;
                    }

                    // Measurements from the same file share one data set entry, matched by full
                    // path. Only a file not seen before is validated and added to the list.
                    IDataSet ds = this.m_dataSetList.Find(
                        delegate(IDataSet ds_) { return ds_.FileName.CompareTo(fullFileName) == 0; });
                    bool valid = true;
                    if (ds == null)
                    {
                        valid = this.TestValidDataSet(fullFileName);
                        if (valid)
                        {
                            ds = new DataSetImpl(fullFileName, null, 0);
                            this.m_dataSetList.Add(ds);
                        }
                    }

                    if (valid)
                    {
                        IMeasurement meas = new MeasurementImpl(fe.Name, "", "", ds);
                        // The new row goes after the selected row: with 3 rows and
                        // indexMeasurements 1 it goes to position 2, and an index equal to the
                        // count appends. A negative index was raised to 0 above, so when rows
                        // exist it inserts at position 1; on an empty list it inserts at 0.
                        if (indexMeasurements < this.m_datasource.Count)
                        {
                            indexMeasurements++;
                        }

                        this.m_datasource.Insert(indexMeasurements, meas);
                        ds.AddMeasurement(meas);
                        result = true;
                    }
                    else
                    {
                        MessageBox.Show("This Dataset is not supported by the Wizard Editor.");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Detaches the measurement at rowIndex from its data set and drops the set from the list
        /// once no measurement uses it. An index at or past the count does nothing.
        /// </summary>
        public void RemoveMeasurement(int rowIndex)
        {
            Core.Instance().DataChanged = true;
            if (rowIndex < this.m_datasource.Count)
            {
                IMeasurement mo = this.m_datasource[rowIndex];
                IDataSet ds = mo.LinkedDataSet;
                if (ds != null)
                {
                    ds.RemoveMeasurement(mo);
                    if (ds.MeasurementCount == 0)
                    {
                        this.m_dataSetList.Remove(ds);
                    }
                }
            }
        }

        public bool NewMeasSetDef()
        {
            return this.ClearInternalData();
        }

        /// <summary>
        /// Checks consistency, then rebuilds the library's set and writes the file. Returns false
        /// and shows a message for any of the three wizard exception types.
        /// </summary>
        public bool SaveMeasSetDef(string filename)
        {
            this.CheckDataConsistency();
            bool result = true;


            try
            {
                // The library set is cleared first so the save steps start empty. SaveDataSets
                // must run before SaveMeasurements, because each measurement is saved with its
                // data set's position in m_dataSetList, and that position matches the order in
                // which the sets were added.
                this.m_fioLib.ClearMeasurementSet();
                this.SaveGlobalParams();
                this.SaveDataSets();
                this.SaveMeasurements();
                // The size is taken after all parts are added and is passed the encryption flag; a
                // set over the limit never reaches SaveMeasSetDef.
                int measSetSize = this.m_fioLib.CheckMeasSetSize(this.m_settingsModel.EncryptionEnabled);
                // The limit of 1 MiB is shown to the user as 1024 kb.
                if (measSetSize > Constants.MAX_SIZE_WIZ_MEAS_SET)
                {
                    throw new WizardSizeCheckException("Measurement Set is too large", measSetSize);
                }

                this.m_fioLib.SaveMeasSetDef(filename, this.m_settingsModel.EncryptionEnabled);
                // The unsaved-edits flag is reset only after the file write returns without an
                // exception.
                Core.Instance().DataChanged = false;
            }
            catch (WizardClearException clearEx)
            {
                MessageBox.Show(clearEx.Message, "Clearing Internal Data Failed", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                result = false;
            }
            catch (WizardSaveException saveEx)
            {
                MessageBox.Show(saveEx.Message, "Saving Measurement Set Failed!", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                result = false;
            }
            catch (WizardSizeCheckException sizeEx)
            {
                result = false;
                // A positive size is shown in whole kb by integer division, so 1,100,000 bytes
                // shows as 1074 kb. Zero or a negative value is treated as an error code and shown
                // in the title.
                if (sizeEx.MeasSetSize > 0)
                {
                    MessageBox.Show(
                        "The Measurement Set to be saved is too large!\n" +
                        "The current size is " + (sizeEx.MeasSetSize / 1024) + " kb. The maximum allowed size is " +
                        1024 + " kb.\n" +
                        "Please remove some measurements or instruction pictures.",
                        "Saving Measurement Set Failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(sizeEx.Message,
                        "Saving Measurement Set Failed! Errorcode:" + sizeEx.MeasSetSize, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }

            return result;
        }

        /// <summary>
        /// Loads a set into the models and returns true on success. A file name ending in ".xmdf"
        /// is treated as encrypted.
        /// </summary>
        public bool LoadMeasSet(string filename, string password)
        {
            bool result = false;
            try
            {
                this.m_fioLib.ClearMeasurementSet();
                bool encrypted = filename.EndsWith(".xmdf");
                this.m_fioLib.LoadMeasSet(filename, encrypted);
                // The password is read before any data is converted. LoadPassWordSettings sets
                // EncryptionEnabled from whether a password is stored, so a plain file that holds
                // a password, or an encrypted one without a password, fails the second check as
                // "Unsupported file".
                this.LoadPassWordSettings();
                if (encrypted && this.m_settingsModel.PassWord != password)
                {
                    throw new WizardLoadException("Invalid Password");
                }

                if (encrypted != this.m_settingsModel.EncryptionEnabled)
                {
                    throw new WizardLoadException("Unsupported file");
                }

                // Data sets must be loaded before measurements, because each measurement looks up
                // its set by id in m_dataSetList.
                this.LoadDataSets();
                this.LoadMeasurements();
                this.LoadGlobalParams();
                // Once everything is copied into the models, the library's measurements are
                // cleared.
                this.m_fioLib.ClearMeasurements();
                Core.Instance().DataChanged = false;
                result = true;
            }
            catch (WizardClearException clearEx)
            {
                // A clear failure leaves the local models untouched and returns false.
                MessageBox.Show(clearEx.Message, "Clearing Internal Data Failed", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            catch (WizardLoadException loadEx)
            {
                MessageBox.Show(loadEx.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Load and other failures also reset all local models and the library set, so no
                // partly loaded set stays in the editor.
                this.ClearInternalData();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error: loading unsupported Wizard set file", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                this.ClearInternalData();
            }

            return result;
        }

        /// <summary>
        /// Clears the library set, both lists and the settings. If the library throws
        /// WizardClearException, nothing local is cleared and false is returned.
        /// </summary>
        private bool ClearInternalData()
        {
            bool result = false;
            try
            {
                this.m_fioLib.ClearMeasurementSet();

                this.m_dataSetList.Clear();
                this.m_datasource.Clear();
                this.m_settingsModel.Clear();
                Core.Instance().DataChanged = false;
                result = true;
            }
            catch (WizardClearException clearEx)
            {
                MessageBox.Show(clearEx.Message, "Clearing Internal Data Failed", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }

            return result;
        }

        /// <summary>
        /// Adds one library measurement per grid row, in grid order, and fills it through the index
        /// the library returns.
        /// </summary>
        private void SaveMeasurements()
        {
            int nofMeas = this.m_datasource.Count;
            for (uint i = 0; i < nofMeas; i++)
            {
                IMeasurement meas = this.m_datasource[(int) i];
                // dsId is the set's position in m_dataSetList, which matches the order
                // SaveDataSets added the sets to the library.
                int dsId = this.m_dataSetList.FindIndex(delegate(IDataSet ds) { return ds == meas.LinkedDataSet; });
                uint index = this.m_fioLib.AddMeasurement((uint) dsId);

                // Name and text bitmaps are generated only for a font other than the sans-serif
                // default; the default font writes neither.
                if (this.m_settingsModel.CustomFont != CustomFont.SANSSERIF_FONT)
                {
                    int dataSize = 0;
                    int height = 0;
                    // The out parameters come height first, then data size.
                    byte[] nameBitmap = this.m_bitmapGenerator.Get1BppDataHalfLine(this.m_settingsModel.CustomFont.LargeFont,
                        meas.Name, out height, out dataSize);
                    this.m_fioLib.SetMeasurementNameBitmap(index, nameBitmap, dataSize, height);
                }

                if (meas.PictureBitmap != null)
                {
                    int newIndexStart = 0;
                    int newIndexStop = 0;
                    // The picture is saved combined with the name and instructions. The start and
                    // stop lines returned with it are stored so LoadMeasurements can crop the
                    // picture part back out.
                    Bitmap newImage = ImageUtil.GenerateCombinedBitmapExt(this.m_bitmapGenerator,
                        this.m_settingsModel.CustomFont.PrepareMeasurementFont,
                        meas.Name, meas.Instructions, meas.PictureBitmap, out newIndexStart, out newIndexStop);
                    byte[] data = ImageUtil.GetPngDataFromBitmap(newImage);
                    // The combined bitmap is disposed once its PNG bytes have been taken.
                    newImage.Dispose();

                    this.m_fioLib.SetBitmapName(index, meas.PictureBitmapName);
                    this.m_fioLib.SetBitmap(index, data, data.Length);
                    this.m_fioLib.SetBitmapStartStopLine(index, newIndexStart, newIndexStop);
                }

                if (this.m_settingsModel.CustomFont != CustomFont.SANSSERIF_FONT)
                {
                    int dataSize = 0;
                    int height = 0;
                    // The out parameters come height first, then data size.
                    byte[] textBitmap = this.m_bitmapGenerator.Get1BppData(
                        this.m_settingsModel.CustomFont.ExtraLargeFont, meas.Name, meas.Instructions,
                        out height, out dataSize);
                    this.m_fioLib.SetTextBitmap(index, textBitmap, dataSize, height);
                }

                // Text, bias-T settings and calibration type are written for every measurement,
                // whatever the font.
                this.m_fioLib.SetMeasData(index, meas.Dataset, meas.Name, meas.Instructions);
                this.m_fioLib.SetBiasTData(index, meas.Bnc1Mode, meas.Bnc2Mode, meas.BiasTMode, meas.BiasTLevel);
                this.m_fioLib.SetSpecificCalibrationType(index, meas.CalibrationType);
            }
        }

        /// <summary>
        /// Sets that came from a loaded file exist only as binary data and are written back as
        /// bytes. Sets added from disk are read by the library from their file name.
        /// </summary>
        private void SaveDataSets()
        {
            int nofSets = this.m_dataSetList.Count;
            for (int i = 0; i < nofSets; i++)
            {
                IDataSet ds = this.m_dataSetList[i];
                if (ds.HasBinaryData)
                {
                    this.m_fioLib.AddDataSetBinaryData(ds.BinaryData);
                }
                else
                {
                    this.m_fioLib.AddDataSetData(ds.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the set-wide settings. Serial numbers are written only when the set is limited to
        /// chosen serial numbers, and none written means all.
        /// </summary>
        private void SaveGlobalParams()
        {
            this.m_fioLib.SetVersionNumber();
            this.m_fioLib.SetMeasSetName(this.m_settingsModel.MeasurementSetName);
            this.m_fioLib.SetMeasSetDescription(this.m_settingsModel.Description);
            // A password is kept only in an encrypted set: LoadMeasSet refuses a plain set with one.
            this.m_fioLib.SetPassWord(this.m_settingsModel.EncryptionEnabled ? this.m_settingsModel.PassWord : "");

            if (!this.m_settingsModel.UseAllSerialNumbers)
            {
                foreach (string sn in this.m_settingsModel.SerialNumbers)
                {
                    this.m_fioLib.AddSerialNumber(sn);
                }
            }

            // There are three cases: a cable model picked from disk replaces the stored one; a
            // name that came from a loaded set, which is not marked opened, makes no cable-model
            // call; and no name clears the cable model.
            if (this.m_settingsModel.CableModelFileName != null && this.m_settingsModel.CableModelFileName != "" &&
                this.m_settingsModel.CableModelOpened)
            {
                this.m_fioLib.ClearCableModel();
                this.m_fioLib.AddCableModel(this.m_settingsModel.CableModelFileName);
            }
            else if (this.m_settingsModel.CableModelFileName == null || this.m_settingsModel.CableModelFileName == "")
            {
                this.m_fioLib.ClearCableModel();
            }

            // Text that doesn't parse is saved as 0, because TryParse leaves dValue at 0 on
            // failure; for example, "abc" is stored as length 0.
            if (this.m_settingsModel.CableLength != null && this.m_settingsModel.CableLength.Length > 0)
            {
                double dValue = 0;
                double.TryParse(this.m_settingsModel.CableLength, out dValue);
                this.m_fioLib.ClearCableLength();
                this.m_fioLib.SetCableLength(dValue);
            }
            else
            {
                this.m_fioLib.ClearCableLength();
            }

            this.m_fioLib.SetDefaultCalibrationType(this.m_settingsModel.CalibrationType);
            // The font name is always saved, so LoadMeasurements can look the font up by name.
            this.m_fioLib.SetMeasurementFontName(this.m_settingsModel.CustomFont.Name);

            if (this.m_settingsModel.CustomFont != CustomFont.SANSSERIF_FONT)
            {
                int dataSize = 0;
                int height = 0;
                // The out parameters come height first, then data size.
                byte[] descriptionBitmap = this.m_bitmapGenerator.Get1BppDataMultiLine(
                    this.m_settingsModel.CustomFont.LargeFont, this.m_settingsModel.Description, out height,
                    out dataSize);
                this.m_fioLib.SetDescriptionBitmap(descriptionBitmap, dataSize, height);
            }

            this.m_fioLib.SetSkipAndFinishMeasurement(this.m_settingsModel.SkipAndFinishMeasEnabled);
            this.m_fioLib.SetVariableNumberOfMeasurements(this.m_settingsModel.VarNrOfMeasEnabled);
            this.m_fioLib.SetChangeCableModelEachMeasurement(this.m_settingsModel.ChangeCableModelEnabled);
        }

        /// <summary>
        /// Rebuilds m_dataSetList from the library's stored sets in id order, so list position i
        /// equals dataset id i. A failure on any set becomes a WizardLoadException that names the
        /// set counting from 1.
        /// </summary>
        private void LoadDataSets()
        {
            this.m_dataSetList.Clear();
            uint nofSets = this.m_fioLib.GetNofDatasets();
            for (uint i = 0; i < nofSets; i++)
            {
                try
                {
                    byte[] binaryData;
                    this.m_fioLib.GetDataSetBinaryData(i, out binaryData);

                    // Loaded sets get an empty file name and keep only their bytes, which is why
                    // save and screenshot code check HasBinaryData.
                    this.m_dataSetList.Insert((int) i, new DataSetImpl("", binaryData, i));
                }
                catch (Exception)
                {
                    throw new WizardLoadException("unsupported wizard set file, could not load DataSet number:" + (i + 1));
                }
            }
        }


        /// <summary>
        /// Restores the font first, then creates one measurement per stored entry, linked to its
        /// data set through the id.
        /// </summary>
        private void LoadMeasurements()
        {
            this.m_datasource.Clear();

            // If the name lookup returns null, SetCustomFont falls back to sans-serif.
            this.SetCustomFont(
                ((CustomFontBindingList) this.m_fontBindingSource.DataSource).getCustomFontByName(
                    this.m_fioLib.GetMeasurementFontName()));

            uint nMeas = this.m_fioLib.GetNofMeasurements();
            for (uint index = 0; index < nMeas; index++)
            {
                string name = "";
                string instructions = "";
                string file = "";
                uint datasetId = this.m_fioLib.GetMeasDatasetId(index);
                BiasTInterfaces.Bnc1Mode bnc1Mode = BiasTInterfaces.defaultBnc1Mode;
                BiasTInterfaces.Bnc2Mode bnc2Mode = BiasTInterfaces.defaultBnc2Mode;
                BiasTInterfaces.BiasTMode biasTMode = BiasTInterfaces.defaultBiasTMode;
                double biasTLevel = BiasTInterfaces.defaultBiasTLevel;

                IDataSet ds = this.m_dataSetList[(int) datasetId];

                this.m_fioLib.GetMeasData(index, out file, out name, out instructions);
                this.m_fioLib.GetBiasTData(index, out bnc1Mode, out bnc2Mode, out biasTMode, out biasTLevel);
                CalibrationTypeWrapper.CalibrationTypeEnum type =
                    this.m_fioLib.GetSpecificCalibrationType(index);

                IMeasurement meas = new MeasurementImpl(file, name, instructions, ds);
                meas.Bnc1Mode = bnc1Mode;
                meas.Bnc2Mode = bnc2Mode;
                meas.BiasTMode = biasTMode;
                meas.BiasTLevel = biasTLevel;
                meas.CalibrationType = type;
                ds.AddMeasurement(meas);
                this.m_datasource.Add(meas);

                meas.PictureBitmapName = this.m_fioLib.GetBitmapName(index);
                // An empty bitmap name means the measurement has no picture.
                if (meas.PictureBitmapName != "")
                {
                    byte[] bytes = this.m_fioLib.GetBitmap(index);
                    MemoryStream ms = new MemoryStream(bytes);
                    Bitmap bmp = new Bitmap(ms);

                    int indexStart = this.m_fioLib.GetBitmapStartLine(index);
                    int indexStop = this.m_fioLib.GetBitmapStopLine(index);

                    // Keeps only the rows from the stored start line of the combined image written
                    // at save, using the stop line plus one as the last argument. This strips the
                    // rendered text and restores the plain picture.
                    meas.PictureBitmap = ImageUtil.CropImage(bmp, 0, indexStart, bmp.Width, indexStop + 1);
                    bmp.Dispose();
                    ms.Dispose();
                }
            }
        }

        /// <summary>
        /// Encryption is derived from the stored password: an empty password means the set is
        /// plain.
        /// </summary>
        private void LoadPassWordSettings()
        {
            this.m_settingsModel.PassWord = this.m_fioLib.GetPassWord();

            this.m_settingsModel.EncryptionEnabled = !(this.m_settingsModel.PassWord.Length == 0);
        }

        private void LoadGlobalParams()
        {
            try
            {
                this.m_settingsModel.MeasurementSetName = this.m_fioLib.GetMeasSetName();
                this.m_settingsModel.Description = this.m_fioLib.GetMeasSetDescription();
                this.m_settingsModel.CableModelFileName = this.m_fioLib.GetCableModel();
                // The loaded set holds the cable model; the name is not a file to read at save.
                this.m_settingsModel.CableModelOpened = false;
                this.m_settingsModel.CableLength = this.m_fioLib.GetCableLength();
                this.m_settingsModel.CalibrationType = this.m_fioLib.GetDefaultCalibrationType();
                this.m_settingsModel.SkipAndFinishMeasEnabled = this.m_fioLib.GetSkipAndFinishMeasurement();
                this.m_settingsModel.VarNrOfMeasEnabled = this.m_fioLib.GetVariableNumberOfMeasurements();
                this.m_settingsModel.ChangeCableModelEnabled = this.m_fioLib.GetChangeCableModelEachMeasurement();
                this.LoadPassWordSettings();

                this.m_settingsModel.SerialNumbers.Clear();
                List<string> serStrings = this.m_fioLib.GetSerialsNumbers();
                foreach (string ser in serStrings)
                {
                    this.m_settingsModel.SerialNumbers.Add(ser);
                }

                // No stored serial numbers means the set applies to all serial numbers, matching
                // how SaveGlobalParams writes them.
                this.m_settingsModel.UseAllSerialNumbers = (serStrings.Count == 0);
            }
            catch (Exception)
            {
                throw new WizardLoadException("unsupported wizard set file, could not load Global Parameters");
            }
        }

        /// <summary>
        /// Accepts a data set file only if the model-number check returns 0, the file holds no
        /// password and the library can add it. The trial add is undone by clearing the library
        /// set, and any exception counts as invalid.
        /// </summary>
        private bool TestValidDataSet(string datasetFileName)
        {
            bool valid = true;

            try
            {
                if (this.m_fioLib.DatasetCheckModelNumber(datasetFileName) != 0)
                    valid = false;

                if (valid && this.m_fioLib.DatasetContainsPassword(datasetFileName))
                    valid = false;

                if (valid)
                {
                    this.m_fioLib.AddDataSetData(datasetFileName);
                    this.m_fioLib.ClearMeasurementSet();
                }
            }
            catch (Exception e)
            {
                valid = false;
                Console.WriteLine(e.GetType().ToString());
            }

            return valid;
        }

        /// <summary>
        /// Loads the dataset file into the library and returns its screenshot bytes, or throws
        /// NoFileException if the file is absent. Call CleanUpScreenShotMemory afterwards to unload
        /// the dataset the library holds.
        /// </summary>
        public byte[] ExtractScreenShotFromDataSet(string folder, int indexFile)
        {
            byte[] bytes = null;
            IFileEntry fe = this.m_fileViewController.GetFile(indexFile);
            string fullFileName = folder + Path.DirectorySeparatorChar + fe.Name;
            if (!File.Exists(fullFileName))
            {
                throw new NoFileException("this is not an existing file");
            }

            this.m_fioLib.LoadDataSetFromFile(fullFileName);
            bytes = this.m_fioLib.DatasetGetScreenShotData();
            return bytes;
        }
       
        /// <summary>
        /// Sets from a loaded file are read from their bytes, and sets added from disk are read
        /// from their file.
        /// </summary>
        public byte[] ExtractScreenShotFromMeasSet(int rowIndex)
        {
            IMeasurement meas = this.m_datasource[rowIndex];
            IDataSet ds = meas.LinkedDataSet;
            byte[] bytes = null;
            if (ds.HasBinaryData)
            {
                this.m_fioLib.DatasetLoadFromArray(ds.BinaryData);
                bytes = this.m_fioLib.DatasetGetScreenShotData();
            }
            else
            {
                this.m_fioLib.LoadDataSetFromFile(ds.FileName);
                bytes = this.m_fioLib.DatasetGetScreenShotData();
            }

            return bytes;
        }

        /// <summary>
        /// Releases the dataset loaded by either screenshot method.
        /// </summary>
        public void CleanUpScreenShotMemory()
        {
            this.m_fioLib.DatasetUnloadFile();
        }

        public MeasurementDataSource MeasurementDataSource => this.m_datasource;

        public IFioLib IFioLib { get => this.m_fioLib; set => this.m_fioLib = value; }

        public bool IsEncrytionEnabled()
        {
            return this.m_settingsModel.EncryptionEnabled;
        }
    }
}
