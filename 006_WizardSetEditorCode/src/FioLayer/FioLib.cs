/*
 * Wraps a native library of measurement-set and dataset functions behind IFioLib. Most methods
 * turn any native failure into one of the application's exception types, with the base exception's
 * details appended. The state lives on the native side, since no handle is ever passed: setters
 * push the set's name, description, password, serial numbers, cable settings, calibration types,
 * datasets, measurements, bitmaps and BNC/bias-T values; SaveMeasSetDef writes that state to a
 * file; LoadMeasSet followed by the getters reads it back. Non-zero short status codes and
 * negative sizes from native calls also become exceptions. Separate methods load one dataset from
 * a file or byte array, unloading first, and read its screenshot bytes, while the MediatingEnv
 * methods start, stop and drive a mediating environment with controller callbacks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WizardSetEditor.Code.FioLayer.Exceptions;
using WizardSetEditor.Code.FioLayer.Interfaces;
using WizardSetEditor.Code.ModelViewController.Model;
using static WizardSetEditor.Code.ModelViewController.Model.Interfaces.BiasTInterfaces;
using WizardSetEditor.Code.Util;


namespace WizardSetEditor.Code.FioLayer
{
    /// <summary>
    /// Holds no instance fields, so every FioLib instance reads and writes the same native state.
    /// Methods are thin pass-throughs: they make one or a few NativeFunctions calls, check any
    /// status value, and rethrow failures with the operation and its arguments in the message.
    /// </summary>
    class FioLib:IFioLib
    {
        /// <summary>
        /// Shared by all instances. It stays true until RegisterDatasetCreateFuncs has returned
        /// without throwing once, so a failed registration is retried by the next construction.
        /// </summary>
        static bool s_firstInstance = true;

        /// <summary>
        /// Registration runs inside the constructor, so a FioLib that was constructed without an
        /// exception always has the dataset create functions registered.
        /// </summary>
        public FioLib ()
        {
            if (s_firstInstance)
            {
                try
                {
                    NativeFunctions.RegisterDatasetCreateFuncs();
                    // The flag is cleared only after the call returns. If registration throws, the
                    // flag keeps its value and no instance is produced.
                    s_firstInstance = false;
                }
                catch (Exception exception)
                {
                    // Construction fails with RegisterDataSetFailedException. The caller gets no
                    // object, and the message carries the base exception's details.
                    throw new RegisterDataSetFailedException ("NativeFunctions.RegisterDatasetCreateFuncs() failed, stopping execution Program" + ExceptionInformation.GetBaseExceptionInformation (exception));
                }                
            }
        }

        /// <summary>
        /// Any failure becomes WizardClearException. The message warns that the native state may no
        /// longer be consistent after a failed clear.
        /// </summary>
        public void ClearMeasurementSet ()
        {            
            try
            {
                NativeFunctions.ClearMeasurementSet();
            }
            catch (Exception exception)
            {
                throw new WizardClearException ("Clear failed. Application may be Instable, please restart." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Uses the same wrapping and message as ClearMeasurementSet; only the native entry point
        /// differs.
        /// </summary>
        public void ClearMeasurements()
        {
            try
            {
                NativeFunctions.ClearMeasurements();
            }
            catch (Exception exception)
            {
                throw new WizardClearException("Clear failed. Application may be Instable, please restart." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// The `encrypted` flag is passed through unchanged to the native writer. Everything set
        /// through the setters beforehand is what the native side serializes.
        /// </summary>
        public void SaveMeasSetDef (string fileName, bool encrypted)
        {
            // Starts at 0, but that value is never checked on its own: if the native call throws,
            // the catch rethrows before the status test.
            short res = 0;
            try
            {
                // The native writer reports failure in two ways, by throwing or by returning a
                // non-zero short. Both end in WizardSaveException.
                res = NativeFunctions.MeasSetSaveFile(fileName, encrypted);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException ("Serializing using Filename: " + fileName + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }

            // Any non-zero status counts as failure. For example, a return of 3 throws a
            // WizardSaveException that names the file, but the numeric code is not put in the
            // message.
            if (res != 0)
            {
                string exceptionMsg = "Saving Filename: " + fileName + " failed.";                
                throw new WizardSaveException(exceptionMsg);
            }
        }

        /// <summary>
        /// Returns the size the native side reports for the set in the chosen encrypted or plain
        /// form. Negative values are reserved for errors.
        /// </summary>
        public int CheckMeasSetSize(bool encrypted)
        {
            int sizeOfArray = 0;
            try
            {
                sizeOfArray = NativeFunctions.CheckMeasSetSize(encrypted);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("CheckMeasSetSize failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }            
            // A negative result encodes an error code. For example, -7 gives "ErrorCode: 7" in the
            // message, while WizardSizeCheckException receives the original -7. Zero is returned
            // as a valid size.
            if (sizeOfArray < 0)
            {
                int errorCode = -sizeOfArray;
                string exceptionMsg = "Checking Measurement Set Size failed with ErrorCode: " + errorCode;
                throw new WizardSizeCheckException(exceptionMsg, sizeOfArray);
            }
            return sizeOfArray;
        }

        /// <summary>
        /// Passes the name straight to the native set. GetMeasSetName reads it back as a UTF-16
        /// string.
        /// </summary>
        public void SetMeasSetName (string measSetName)
        {      
            try
            {
                NativeFunctions.SetMeasSetName(measSetName);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Measurement Set Name: " + measSetName + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }                        
        }

        /// <summary>
        /// Stores the font name natively. GetMeasurementFontName reads it back with ANSI
        /// conversion, not UTF-16 like the other strings.
        /// </summary>
        public void SetMeasurementFontName(string fontName)
        {
            try
            {
                NativeFunctions.SetMeasurementFontName(fontName);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting fontName: " + fontName + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Takes no argument: the stored version is always this application's product version.
        /// </summary>
        public void SetVersionNumber()
        {
            // Application.ProductVersion is the WinForms product version of the running
            // application, read before the try so the message can include it.
            string assemblyVersion = Application.ProductVersion;
            try
            {
                NativeFunctions.SetVersionNumber(assemblyVersion);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Version Number: " + assemblyVersion + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }        

        /// <summary>
        /// Description text is echoed in full into the exception message on failure.
        /// </summary>
        public void SetMeasSetDescription (string description)
        {            
            try
            {
                NativeFunctions.SetMeasSetDescription(description);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Measurement Description: " + description + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }    
        }

        /// <summary>
        /// Unlike the other setters, the failure message leaves out its argument, so the password
        /// value never ends up in exception text.
        /// </summary>
        public void SetPassWord(string passWord)
        {            
            try
            {
                NativeFunctions.SetPassWord(passWord);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Password failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Adds one serial number per call. GetSerialsNumbers reads them back by count and index.
        /// </summary>
        public void AddSerialNumber(string serialNumber)
        {   
            try
            {
                NativeFunctions.AddSerialNumber(serialNumber);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Adding SerialNumber: " + serialNumber + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Each of the three boolean options set here and below has a matching getter further down
        /// that reads the native value back.
        /// </summary>
        public void SetVariableNumberOfMeasurements(bool on)
        {   
            try
            {
                NativeFunctions.SetVariableNumberOfMeasurements(on);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Variable Number of Measurements: " + on + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        public void SetSkipAndFinishMeasurement(bool on)
        {   
            try
            {
                NativeFunctions.SetSkipAndFinishMeasurement(on);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting skip and finish meas: " + on + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        public void SetChangeCableModelEachMeasurement(bool on)
        {
            try
            {
                NativeFunctions.SetChangeCableModelEachMeasurement(on);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Cable model prompt: " + on + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Clears the cable model natively. Failures surface as WizardSaveException, like the other
        /// setters.
        /// </summary>
        public void ClearCableModel()
        {
            try
            {
                NativeFunctions.ClearCableModel();
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("ClearCableModel failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// The message asks the user to load a valid cable model, since a failure here is reported
        /// against the given file name.
        /// </summary>
        public void AddCableModel(string cableModelFileName)
        {   
            try
            {
                NativeFunctions.AddCableModel(cableModelFileName);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Cable Model: " + cableModelFileName + " failed.\nPlease load a valid Cable Model." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// The double is passed as given. GetCableLength later turns 0.0 back into an empty string.
        /// </summary>
        public void SetCableLength(double cableLength)
        {
            try
            {
                NativeFunctions.SetCableLength(cableLength);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Cable Length: " + cableLength + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Clears the stored cable length natively.
        /// </summary>
        public void ClearCableLength()
        {
            try
            {
                NativeFunctions.ClearCableLength();
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Clear Cable Length failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// The enum crosses to native code as a short.
        /// </summary>
        public void SetDefaultCalibrationType(CalibrationTypeWrapper.CalibrationTypeEnum calType)
        {
            try
            {
                // A C# enum cast does no range check, so any underlying value of calType is passed
                // on as its short value.
                NativeFunctions.SetDefaultCalibrationType((short)calType);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException ("Setting Default Calibration Type: " + calType + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// The native side receives the bytes and their count as separate arguments; the count is
        /// taken from the array's own length as a uint.
        /// </summary>
        public void AddDataSetBinaryData(byte[] binaryData)
        {
            try
            {
                uint length = (uint) binaryData.Length;
                NativeFunctions.AddBinaryData(binaryData, length);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException ("Adding Binary DataSetData, length: " + binaryData.Length + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }            
        }

        /// <summary>
        /// The catch drops the inner exception's details. The message points the user at
        /// measurements that refer to this dataset file instead.
        /// </summary>
        public void AddDataSetData(string fileName)
        {
            try
            {
                NativeFunctions.AddDataset (fileName);
            }
            catch (Exception)
            {
                throw new WizardSaveException ("Adding DataSet with FileName: " + fileName + " failed.\nPlease remove any measurement that refers to this unsupported dataset."); 
            }
            
        }

        /// <summary>
        /// Returns the native result unchanged. Any failure becomes WizardSaveException with the
        /// dataId in the message.
        /// </summary>
        public uint AddMeasurement(uint dataId)
        {
            try
            {
               return NativeFunctions.AddMeasurement(dataId);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException ("Adding Measurement Data, dataId: " + dataId + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Writes three fields for one measurement index in a fixed order: dataset file name, then
        /// name, then instruction.
        /// </summary>
        public void SetMeasData(uint index, string measurement, string name,
                                      string instruction)
        {
            try
            {
                // The three writes are separate native calls and are not undone on failure. If the
                // name write throws, the file name set here is already stored.
                NativeFunctions.SetMeasDatasetFileName(index, measurement);
                NativeFunctions.SetMeasName(index, name);
                NativeFunctions.SetMeasInstruction(index, instruction);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting MeasData, Index: " + index + " Measurement: " + measurement + " Name: " + name + " Instruction: " + instruction + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }   
        }

        /// <summary>
        /// The bitmap bytes, their dataSize and the bitmap height go to native code as given.
        /// dataSize is passed on its own rather than taken from the array length.
        /// </summary>
        public void SetMeasurementNameBitmap(uint index, byte[] instructionBitmap, int dataSize,
            int heightBitmap)
        {
            try
            {
                NativeFunctions.SetMeasurementNameBitmap (index, instructionBitmap, dataSize, heightBitmap);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting SetBitmap Name, Index: " + index + " dataSize: " + dataSize + " heightBitmap: " + heightBitmap + ExceptionInformation.GetBaseExceptionInformation (exception));
            }   
        }

        /// <summary>
        /// Same bitmap shape as SetMeasurementNameBitmap, but for the whole set's description, so
        /// no index is taken.
        /// </summary>
        public void SetDescriptionBitmap(byte[] bitmap, int dataSize, int heightBitmap)
        {
            try
            {
                NativeFunctions.SetDescriptionBitmap(bitmap, dataSize, heightBitmap);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Set Description Bitmap failed , dataSize: " + dataSize + " heightBitmap: " + heightBitmap + ExceptionInformation.GetBaseExceptionInformation(exception));                
            }
        }

        /// <summary>
        /// Stores a text bitmap for one measurement index, with the same data, size and height
        /// arguments as the other bitmap setters.
        /// </summary>
        public void SetTextBitmap(uint index, byte[] instructionBitmap, int dataSize, int heightBitmap)
        {
            try
            {
                NativeFunctions.SetTextBitmap(index, instructionBitmap, dataSize, heightBitmap);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting SetBitmap Name Instruction Text, Index: " + index + " dataSize: " + dataSize + " heightBitmap: " + heightBitmap + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Unlike the text bitmaps, this takes no height, only the byte data and its size.
        /// GetBitmap reads it back using the size that native code reports.
        /// </summary>
        public void SetBitmap(uint index, byte[] bitmap, int dataSize)
        {
            try
            {
                NativeFunctions.SetBitmap(index, bitmap, dataSize);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting SetBitmap Name Instruction, Index: " + index + " dataSize: " + dataSize + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Stores a name next to the indexed bitmap. GetBitmapName reads it back as UTF-16.
        /// </summary>
        public void SetBitmapName(uint index, string name)
        {
            try
            {
                NativeFunctions.SetBitmapName(index, name);
            }
            catch (Exception exception)
            {                
                throw new WizardSaveException("Setting SetBitmap Name Instruction Name, Index: " + index + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Start and stop lines are stored as a pair for one measurement. GetBitmapStartLine and
        /// GetBitmapStopLine read them back one at a time.
        /// </summary>
        public void SetBitmapStartStopLine(uint measDataIndex, int pictureStartLine, int pictureStopLine)
        {
            try
            {
                NativeFunctions.SetBitmapStartStopLine(measDataIndex, pictureStartLine, pictureStopLine);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting SetBitmap Name Instruction Name Start Stop Line, Index: " + measDataIndex + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Returns the native stop line unchanged; no range check is done here.
        /// </summary>
        public int GetBitmapStopLine(uint measId)
        {
            try
            {
                return NativeFunctions.GetBitmapStopLine(measId);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Getting SetBitmap Name Instruction Name  Stop Line, Index: " + measId + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Returns the native start line unchanged, the counterpart of GetBitmapStopLine.
        /// </summary>
        public int GetBitmapStartLine(uint measId)
        {
            try
            {
                return NativeFunctions.GetBitmapStartLine(measId);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Getting SetBitmap Name Instruction Name Start Line, Index: " + measId + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }       

        /// <summary>
        /// Per-measurement counterpart of SetDefaultCalibrationType, using the same enum-to-short
        /// cast.
        /// </summary>
        public void SetSpecificCalibrationType (uint measId, CalibrationTypeWrapper.CalibrationTypeEnum calType)
        {
            try
            {
                NativeFunctions.SetSpecificCalibrationType (measId, (short)calType);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Setting Default Calibration Type: " + calType + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Returns the native short unchanged. Its meaning is left to the caller.
        /// </summary>
        public short DatasetCheckModelNumber(string fileName)
        {
            try
            {
                return NativeFunctions.DatasetCheckModelNumber(fileName);
            }
            catch (Exception exception)
            {
                // Failure surfaces as a plain Exception, not one of the Wizard exception types, so
                // handlers that filter on those types do not catch it.
                throw new Exception ("DatasetCheckModelNumber failed." + ExceptionInformation.GetBaseExceptionInformation (exception));                
            }
        }

        /// <summary>
        /// Tells whether a dataset file is password protected. A native exit code is checked in
        /// addition to the returned flag.
        /// </summary>
        public bool DatasetContainsPassword(string fileName)
        {
            bool isEncrypted = false;
            short exitCode = 0;
            try
            {
                // Both arguments go by reference: native code writes exitCode, and fileName is
                // passed as a ref string as well.
                isEncrypted = NativeFunctions.DatasetContainsPassword(ref exitCode, ref fileName);             
            }
            catch (Exception exception)
            {
                throw new Exception ("loading dataset failed." + ExceptionInformation.GetBaseExceptionInformation (exception)); 
            }             
            // A non-zero exit code overrides the returned flag. The caller gets a plain Exception
            // even if isEncrypted came back true.
            if (exitCode != 0)
            {
                String exceptionMsg = "loading dataset failed"; 
                throw new Exception (exceptionMsg); 
            }    
            return isEncrypted;                       
        }
        
        /// <summary>
        /// Loads a saved set into native state; the getters below then read it. Like
        /// SaveMeasSetDef, it fails on either a thrown native error or a non-zero exit code.
        /// </summary>
        public void LoadMeasSet(string fileName,bool encrypted)
        {
            // Records that the catch has already thrown. Without it, the finally block could throw
            // a second WizardLoadException, replacing the one that carries the base exception
            // details.
            Boolean errorOccurred = false;
            short exitCode = 0;

            try
            {
                exitCode = NativeFunctions.MeasSetLoadFile (fileName, encrypted);
            }
            catch (Exception exception)
            {
                errorOccurred = true;
                throw new WizardLoadException ("Loading filename: " + fileName + " failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }                
            finally
            {
                // The status test is in finally but runs only on the normal path: exitCode stays 0
                // if the native call threw, and errorOccurred is then true anyway.
                if ((exitCode != 0)
                    && (errorOccurred == false))
                {
                    string exceptionMsg = "Loading filename: " + fileName + " failed.";                    
                    throw new WizardLoadException(exceptionMsg);
                }
            }
        }

        /// <summary>
        /// Converts the native pointer as a UTF-16 string. Marshal.PtrToStringUni yields null for a
        /// zero pointer, so a caller may receive null rather than an empty string.
        /// </summary>
        public string GetMeasSetName ()
        {            
            try
            {
                return Marshal.PtrToStringUni(NativeFunctions.GetMeasSetName());
            }
            catch (Exception exception)
            {
                throw new WizardLoadException ("Getting MeasSetName failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Uses PtrToStringAnsi, matching how the font name is read back, unlike the UTF-16 reads
        /// elsewhere.
        /// </summary>
        public string GetMeasurementFontName()
        {
            try
            {
                return Marshal.PtrToStringAnsi(NativeFunctions.GetMeasurementFontName());
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("Getting MeasSetName failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Reads the indexed bitmap's name as UTF-16.
        /// </summary>
        public string GetBitmapName(uint index)
        {
            try
            {
                return Marshal.PtrToStringUni(NativeFunctions.GetBitmapName(index));
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("Getting Name of BitmapNameInstrPicture failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Copies native bitmap memory into a managed array sized by GetBitmapSize. The copy is
        /// made so the caller does not keep a native pointer.
        /// </summary>
        public byte[] GetBitmap(uint index)
        {
            try
            {
                // The size is queried before the pointer. The array is allocated from it, and
                // exactly that many bytes are copied.
                int sizeOfBitmapData = NativeFunctions.GetBitmapSize(index);
                byte[] binaryData = new byte[sizeOfBitmapData];
                IntPtr ptrToBitmapData = NativeFunctions.GetBitmap(index);
                // Copies sizeOfBitmapData bytes from the native pointer. A negative size already
                // fails at the allocation above and is reported through the catch.
                Marshal.Copy(ptrToBitmapData, binaryData, 0, sizeOfBitmapData);
                return binaryData;
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Getting DataSetBinaryData, index: " + index + " failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Reads the set description as UTF-16, the counterpart of SetMeasSetDescription.
        /// </summary>
        public string GetMeasSetDescription ()
        {
            try
            {
                return Marshal.PtrToStringUni(NativeFunctions.GetMeasSetDescription());
            }
            catch (Exception exception)
            {
                throw new WizardLoadException ("Getting MeasSetDescription failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }
        
        /// <summary>
        /// Reads the stored password as UTF-16. The failure message leaves out any value.
        /// </summary>
        public string GetPassWord()
        {
            try
            {
                return Marshal.PtrToStringUni(NativeFunctions.GetPassWord());
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("Getting GetPassWord failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Builds the list by asking for the count, then reading each serial by index from 0 to
        /// count minus 1. A count of 0 returns an empty list, not null.
        /// </summary>
        public List<string> GetSerialsNumbers()
        {
            try
            {                
                List<string> serialList = new List<string>();
                uint numberOfSerials = NativeFunctions.GetNofSerialNumbers();
                for (uint i = 0; i < numberOfSerials; i ++)
                {
                    // Each entry is converted separately; a zero pointer for one index would add a
                    // null entry.
                    serialList.Add(Marshal.PtrToStringUni(NativeFunctions.GetSerialNumber(i)));
                }
                return serialList;
            }
            catch (Exception exception)
            {                
                throw new WizardLoadException(
                        "Getting SerialsNumbers failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Reads the cable model name as UTF-16.
        /// </summary>
        public string GetCableModel()
        {
             try
             {
                 return Marshal.PtrToStringUni(NativeFunctions.GetCableModel());
             }
             catch (Exception exception)
             {
                throw new WizardLoadException ("Getting CableModel failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
             }
        }

         /// <summary>
         /// Returns the cable length as text so that "not set" can be shown as empty.
         /// </summary>
         public string GetCableLength()
         {
             try
             {
                 string cableLength = "";
                 double fpCableLength = NativeFunctions.GetCableLength();
                 // 0.0 is treated as "no length": for example 0.0 gives "", while 12.5 gives
                 // "12.5" formatted with the current culture by double.ToString().
                 if (fpCableLength != 0.0)
                 {
                     cableLength = fpCableLength.ToString();
                 }
                 else
                 {
                     cableLength = "";
                 }
                 return cableLength;
             }
             catch (Exception exception)
             {
                 throw new WizardLoadException("Getting CableLength failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
             }
         }        

        /// <summary>
        /// Casts the native short back to the enum without validation, the reverse of
        /// SetDefaultCalibrationType.
        /// </summary>
        public CalibrationTypeWrapper.CalibrationTypeEnum GetDefaultCalibrationType ()
        {
            try
            {
                return (CalibrationTypeWrapper.CalibrationTypeEnum)NativeFunctions.GetDefaultCalibrationType();
            }
            catch (Exception exception)
            {
                throw new WizardLoadException ("Getting Default CalibrationType failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Calls straight through without a try, so any exception from the native call reaches the
        /// caller unwrapped.
        /// </summary>
        public uint GetNofDatasets()
        {
            return NativeFunctions.GetNofDatasets();
        }

        /// <summary>
        /// Copies one dataset's binary data out of native memory into a new array returned through
        /// the out parameter.
        /// </summary>
        public void GetDataSetBinaryData(uint index, out byte[] binaryData)
        {
            try
            {
                uint sizeOfArray = NativeFunctions.GetBinaryDataSize(index);
                // The uint size is used for allocation and then cast to int for Marshal.Copy,
                // which takes an int length.
                binaryData = new byte[sizeOfArray];
                IntPtr ptrToArray = NativeFunctions.GetBinaryData(index);
                Marshal.Copy(ptrToArray, binaryData, 0, (int) sizeOfArray);
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Getting DataSetBinaryData, index: " + index + " failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Returns the native measurement count. Callers can use it as the exclusive upper bound
        /// for the index-taking getters.
        /// </summary>
        public uint GetNofMeasurements()
        {
            try
            {
                return NativeFunctions.GetNofMeasurements();
            }
            catch (Exception exception)
            {
                throw new WizardLoadException ("Getting NofMeasurements failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Reads back the three fields that SetMeasData writes, but in a different order: file
        /// name, instruction, then name.
        /// </summary>
        public void GetMeasData(uint index, out string measurement,
                                      out string name, out string instruction)
        {
            // The out values are set to empty first, so the failure message can show whatever was
            // read before the failing call.
            measurement = "";
            name = "";
            instruction = "";

            try
            {
                measurement = Marshal.PtrToStringUni(NativeFunctions.GetMeasDatasetFileName(index));
                instruction = Marshal.PtrToStringUni(NativeFunctions.GetMeasInstruction(index));
                name = Marshal.PtrToStringUni(NativeFunctions.GetMeasName(index));
            }
            catch (Exception exception)
            {
                throw new WizardSaveException("Getting MeasData, index: " + index + "measurement: " + measurement + "name: " + name + "instruction: " + instruction + "failed."+ ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Returns the dataset id the native side links to the given measurement.
        /// </summary>
        public uint GetMeasDatasetId(uint measId)
        {
            try
            {
                return NativeFunctions.GetMeasDatasetId(measId);
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("Getting MeasDatasetId, measId: " + measId + " failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }     
        
        /// <summary>
        /// Reads back the flag set by SetVariableNumberOfMeasurements.
        /// </summary>
        public bool GetVariableNumberOfMeasurements ()
        {
            try
            {
                return NativeFunctions.GetVariableNumberOfMeasurements();
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("GetVariableNumberOfMeasurements failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }
        
        /// <summary>
        /// Reads back the flag set by SetSkipAndFinishMeasurement.
        /// </summary>
        public bool GetSkipAndFinishMeasurement ()
        {
            try
            {
                return NativeFunctions.GetSkipAndFinishMeasurement();
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("GetSkipAndFinishMeasurement failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Reads back the flag set by SetChangeCableModelEachMeasurement.
        /// </summary>
        public bool GetChangeCableModelEachMeasurement()
        {
            try
            {
                return NativeFunctions.GetChangeCableModelEachMeasurement();
            }
            catch (Exception exception)
            {
                throw new WizardLoadException("GetChangeCableModelEachMeasurement failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }

        /// <summary>
        /// Returns a copy of the screenshot bytes of the currently loaded dataset. A size of 0 is
        /// treated as failure.
        /// </summary>
        public byte[] DatasetGetScreenShotData()
        {
            try
            {
                uint size = 0;
                // The native call returns the data pointer and writes the byte count through the
                // ref argument.
                IntPtr ptr2ScreenShotData = NativeFunctions.DatasetGetScreenShotData(ref size);
                // A zero size means there is no screenshot, and no copy is made from the pointer.
                if (size != 0)
                {
                    byte[] byteArray = new byte[size];
                    Marshal.Copy(ptr2ScreenShotData, byteArray, 0, (int)size);
                    return byteArray;
                }
                else
                {
                    string exceptionMsg = "no ScreenShotData";
                    throw new DeserializeDataSetException(exceptionMsg);
                }
            }
            catch (Exception)
            {
                // The "no ScreenShotData" exception thrown above is also caught here. Callers
                // therefore see "could not get ScreenShotData." for a missing screenshot and for a
                // native failure alike.
                string exceptionMsg = "could not get ScreenShotData.";
                throw new DeserializeDataSetException(exceptionMsg);
            }
        }

        /// <summary>
        /// Loads one dataset from a file into native memory, replacing whatever dataset was loaded
        /// before.
        /// </summary>
        public void LoadDataSetFromFile(string filename)
        {
            short exitCode = 0;

            try
            {
                // Unloads first so the new file replaces the previous dataset. If the unload
                // throws, the load is not attempted.
                NativeFunctions.DatasetUnloadFile();
                exitCode = NativeFunctions.DatasetXmlLoadFile(filename);
            }
            catch (Exception)
            {
                string exceptionMsg = "loading dataset failed";
                throw new DeserializeDataSetException(exceptionMsg);
            }            

            // A non-zero XML loader status is reported with the same generic message as a thrown
            // failure, so the two cases look the same to the caller.
            if (exitCode != 0)
            {
                String exceptionMsg = "loading dataset failed";
                throw new DeserializeDataSetException(exceptionMsg);
            }
        }

        /// <summary>
        /// Releases the dataset loaded by LoadDataSetFromFile or DatasetLoadFromArray. The message
        /// ties this to the preview-screenshot use.
        /// </summary>
        public void DatasetUnloadFile()
        {
            try
            {
                NativeFunctions.DatasetUnloadFile();
            }
            catch (Exception)
            {
                String exceptionMsg = "cleaning up dataset memory for viewing preview screenshots failed.";
                throw new WizardClearException(exceptionMsg);
            }
        }

        /// <summary>
        /// Byte-array counterpart of LoadDataSetFromFile: same unload-then-load order and the same
        /// error handling.
        /// </summary>
        public void DatasetLoadFromArray(byte[] binaryDataSet)
        {
            short exitCode = 0;

            try
            {
                NativeFunctions.DatasetUnloadFile();
                // The array's length goes to native code as a uint alongside the array.
                exitCode = NativeFunctions.DatasetLoadFromArray (binaryDataSet, (uint) binaryDataSet.Length);
            }
            catch (Exception)
            {
                string exceptionMsg = "loading dataset failed";
                throw new DeserializeDataSetException(exceptionMsg);
            }

            if (exitCode != 0)
            {
                String exceptionMsg = "loading dataset failed";
                throw new DeserializeDataSetException(exceptionMsg);
            }
        }

        /// <summary>
        /// Writes the four BNC and bias-T values for one measurement index in sequence. There is no
        /// try here, so native exceptions pass through unwrapped, and values already written stay
        /// set if a later call fails.
        /// </summary>
        public void SetBiasTData(uint index,
                              Bnc1Mode bnc1Mode,
                              Bnc2Mode bnc2Mode,
                              BiasTMode biasTMode,
                              double biasTLevel)
        {
            NativeFunctions.SetBnc1Mode(index, bnc1Mode);
            NativeFunctions.SetBnc2Mode(index, bnc2Mode);
            NativeFunctions.SetBiasTMode(index, biasTMode);
            NativeFunctions.SetBiasTLevel(index, biasTLevel);
        }

        /// <summary>
        /// Reads the four values written by SetBiasTData. Any failure becomes WizardLoadException,
        /// and the out values are then not returned to the caller.
        /// </summary>
        public void GetBiasTData(uint index,
                               out Bnc1Mode bnc1Mode,
                               out Bnc2Mode bnc2Mode,
                               out BiasTMode biasTMode,
                               out double biasTLevel)
        {
            try
            {
                bnc1Mode = NativeFunctions.GetBnc1Mode (index);
                bnc2Mode = NativeFunctions.GetBnc2Mode(index);                
                biasTMode = NativeFunctions.GetBiasTMode(index);
                biasTLevel = NativeFunctions.GetBiasTLevel(index);
            }
            catch (Exception exception)
            {
                throw new WizardLoadException ("Getting GetBiasTData failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Per-measurement counterpart of GetDefaultCalibrationType, casting the native short back
        /// without validation.
        /// </summary>
        public CalibrationTypeWrapper.CalibrationTypeEnum GetSpecificCalibrationType(uint index)
        {
            try
            {
                return (CalibrationTypeWrapper.CalibrationTypeEnum)NativeFunctions.GetSpecificCalibrationType(index);
            }
            catch (Exception exception)
            {
                throw new WizardLoadException ("Getting Specific CalibrationType failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Starts the native mediating environment. Failures here and in the other MediatingEnv
        /// methods surface as MediatingEnvironmentException.
        /// </summary>
        public void MediatingEnvStartUp()
        {
            try
            {
                NativeFunctions.MediatingEnvStartUp();
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException (" StartUp of mediating environment failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Shuts the mediating environment down through the same wrapping as MediatingEnvStartUp.
        /// </summary>
        public void MediatingEnvShutDown()
        {
            try
            {
                NativeFunctions.MediatingEnvShutDown();
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException (" Shutdown of mediating environment failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Hands four controller delegates to native code, which calls them when BNC modes, the
        /// bias-T mode or the bias-T voltage change.
        /// </summary>
        public void MediatingEnvSetCallbacks (
            ModelViewController.Controller.Bnc1ModeChangedDelegate callbackBnc1Mode,
            ModelViewController.Controller.Bnc2ModeChangedDelegate callbackBnc2Mode,
            ModelViewController.Controller.BiasTModeChangedDelegate callbackBiasTMode,
            ModelViewController.Controller.BiasTLevelChangedDelegate callbackBiasTVoltage)
        {
            try
            {
                NativeFunctions.MediatingEnvSetCallbacks (
                    callbackBnc1Mode, callbackBnc2Mode, callbackBiasTMode, callbackBiasTVoltage);
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException ("SetCallbacks of mediating environment failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Sends a single BNC1 mode change through the mediator. The value is named in the message
        /// on failure.
        /// </summary>
        public void MediatingEnvChangeBnc1Mode(Bnc1Mode bnc1Mode)
        {
            try
            {
                NativeFunctions.MediatingEnvChangeBnc1Mode (bnc1Mode);
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException ("ChangeBnc1Mode:" + bnc1Mode + " using mediator failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Same as MediatingEnvChangeBnc1Mode, for the BNC2 mode.
        /// </summary>
        public void MediatingEnvChangeBnc2Mode (Bnc2Mode bnc2Mode)
        {
            try
            {
                NativeFunctions.MediatingEnvChangeBnc2Mode(bnc2Mode);
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException("ChangeBnc2Mode:" + bnc2Mode + " using mediator failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Sends a single bias-T mode change through the mediator.
        /// </summary>
        public void MediatingEnvChangeBiasTMode(BiasTMode biasTMode)
        {
            try
            {
                NativeFunctions.MediatingEnvChangeBiasTMode(biasTMode);
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException("ChangeBiasTMode:" + biasTMode + "  using mediator failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }

        /// <summary>
        /// Sends a single bias-T level change through the mediator. The level is named in the
        /// message on failure.
        /// </summary>
        public void MediatingEnvChangeBiasTLevel(double level)
        {
            try
            {
                NativeFunctions.MediatingEnvChangeBiasTLevel(level);
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException("ChangeBiasTLevel:" + level + "  using mediator failed." + ExceptionInformation.GetBaseExceptionInformation (exception));
            }
        }
        
        /// <summary>
        /// Sends all four settings in one native call, unlike SetBiasTData, which makes four
        /// separate calls. The failure message does not name the values.
        /// </summary>
        public void MediatingEnvChangeAllSettings(Bnc1Mode bnc1Mode,
            Bnc2Mode bnc2Mode,
            BiasTMode biasTMode,
            double level)
        {
            try
            {
                NativeFunctions.MediatingEnvChangeAllSettings (bnc1Mode, bnc2Mode, biasTMode, level);
            }
            catch (Exception exception)
            {
                throw new MediatingEnvironmentException("ChangeAll using mediator failed."  + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
        }
    }
}
