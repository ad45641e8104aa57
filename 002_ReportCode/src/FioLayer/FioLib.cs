/*
 * Loads a dataset file through native calls and exposes its header values, screenshot bytes and
 * indexed strings. LoadDataSetFromFile is the entry point. It unloads any dataset first, then
 * DatasetXmlLoadFile picks the plain or the encrypted native load depending on whether a password
 * was given. Native exceptions and non-zero result codes both become DatasetReadError, so a caller
 * handles a single exception type. Numeric getters pass native values through unchanged, and
 * string getters convert native pointers with Marshal.PtrToStringUni.
 */
using System;
using System.Runtime.InteropServices;
using Report.Code.FioLayer.Interfaces;
using Report.Code.ModelViewController.Controller.Exceptions;
using Report.Code.Util;

namespace Report.Code.FioLayer
{
    /// <summary>
    /// Wraps NativeFunctions for the report: loads a dataset (protected ones with their password)
    /// and reads its header, screenshot and the instrument's strings. A failed load surfaces as
    /// DatasetReadError; the getters read the dataset loaded last.
    /// </summary>
    class FioLib : IFioLib
    {
        public void DatasetXmlLoadFile(string fileName, string password)
        {
            // It is assigned in both branches of the try, so it always holds the native result
            // code by the time the check after the catch runs.
            short exitCode;
            try
            {
                // A null or empty password selects the plain load. Any other text, even a single
                // space, selects the encrypted load with that text as the password.
                if (String.IsNullOrEmpty(password))
                {
                    exitCode = NativeFunctions.DatasetXmlLoadFile(fileName);
                }
                else
                {
                    exitCode = NativeFunctions.DatasetXmlLoadEncryptedFile(fileName, password);
                }
            }
            catch (Exception exception)
            {
                // The base exception's details are added to the message text only. The caught
                // exception object is not passed on as an inner exception.
                throw new DatasetReadError("loading dataset " + fileName + " failed." + ExceptionInformation.GetBaseExceptionInformation(exception));
            }
            if (exitCode != 0)
            {
                // A native call that returns without throwing but with a non-zero code also fails
                // here. This message carries no exception details, so the two failure paths can be
                // told apart by their text.
                throw new DatasetReadError("loading dataset " + fileName + " failed.");
            }
        }

        /// <summary>
        /// Any dataset loaded before is unloaded first, so only the new one stays loaded.
        /// </summary>
        public void LoadDataSetFromFile(string filename, string password)
        {
            DatasetUnloadFile();
            DatasetXmlLoadFile(filename, password);
        }

        public void DatasetUnloadFile()
        {
            NativeFunctions.DatasetUnloadFile();
        }

        public short DatasetXmlGetDateDay() { return NativeFunctions.DatasetXmlGetDateDay(); }
        public short DatasetXmlGetDateMonth() { return NativeFunctions.DatasetXmlGetDateMonth(); }
        public short DatasetXmlGetDateYear() { return NativeFunctions.DatasetXmlGetDateYear(); }
        public short DatasetXmlGetTimeHour() { return NativeFunctions.DatasetXmlGetTimeHour(); }
        public short DatasetXmlGetTimeMinute() { return NativeFunctions.DatasetXmlGetTimeMinute(); }
        public short DatasetXmlGetTimeSecond() { return NativeFunctions.DatasetXmlGetTimeSecond(); }
        /// <summary>
        /// PtrToStringUni reads UTF-16 text up to the first null character. A zero pointer yields
        /// null rather than an empty string, so any string getter can return null.
        /// </summary>
        public string DatasetXmlGetModelNumber() { return Marshal.PtrToStringUni(NativeFunctions.DatasetXmlGetModelNumber()); }
        public string DatasetXmlGetSerialNumber() { return Marshal.PtrToStringUni(NativeFunctions.DatasetXmlGetSerialNumber()); }
        public string DatasetXmlGetSoftwareVersion() { return Marshal.PtrToStringUni(NativeFunctions.DatasetXmlGetSoftwareVersion()); }
        /// <summary>
        /// The GPS validity flag is returned as the native short and is not converted to bool.
        /// </summary>
        public short DatasetXmlGetGpsDataIsValid() { return NativeFunctions.DatasetXmlGetGpsDataIsValid(); }
        public int DatasetXmlGetLatitudeDegrees() { return NativeFunctions.DatasetXmlGetLatitudeDegrees(); }
        public int DatasetXmlGetLatitudeMinutes() { return NativeFunctions.DatasetXmlGetLatitudeMinutes(); }
        public double DatasetXmlGetLatitudeSeconds() { return NativeFunctions.DatasetXmlGetLatitudeSeconds(); }
        /// <summary>
        /// The hemisphere flags for latitude and longitude are also raw shorts, kept apart from the
        /// degree, minute and second values, which are all non-signed magnitudes as far as this
        /// wrapper is concerned.
        /// </summary>
        public short DatasetXmlGetLatitudeNegative() { return NativeFunctions.DatasetXmlGetLatitudeNegative(); }
        public int DatasetXmlGetLongitudeDegrees() { return NativeFunctions.DatasetXmlGetLongitudeDegrees(); }
        public int DatasetXmlGetLongitudeMinutes() { return NativeFunctions.DatasetXmlGetLongitudeMinutes(); }
        public double DatasetXmlGetLongitudeSeconds() { return NativeFunctions.DatasetXmlGetLongitudeSeconds(); }
        public short DatasetXmlGetLongitudeNegative() { return NativeFunctions.DatasetXmlGetLongitudeNegative(); }
        public double DatasetXmlGetAltitudeInMeters() { return NativeFunctions.DatasetXmlGetAltitudeInMeters(); }
        public string DatasetXmlGetSiteName() { return Marshal.PtrToStringUni(NativeFunctions.DatasetXmlGetSiteName()); }
        public string DatasetXmlGetComments() { return Marshal.PtrToStringUni(NativeFunctions.DatasetXmlGetComments()); }
        public string DatasetXmlGetUserName() { return Marshal.PtrToStringUni(NativeFunctions.DatasetXmlGetUserName()); }

        public short DatasetCheckModelNumber(string fileName)
        {
            return NativeFunctions.DatasetCheckModelNumber(fileName);
        }

        /// <summary>
        /// A non-zero result code means the file could not be read; then DatasetReadError is
        /// thrown and no bool is returned.
        /// </summary>
        public bool DatasetContainsPassword(string fileName)
        {
            short exitCode = 0;
            // The file name is passed by reference, so the error message below uses whatever the
            // variable holds after the native call returns.
            bool isEncrypted = NativeFunctions.DatasetContainsPassword(ref exitCode, ref fileName);
            if (exitCode != 0)
            {
                throw new DatasetReadError("loading dataset " + fileName + " failed.");
            }
            return isEncrypted;
        }

        public bool DatasetVerifyPassword(string fileName, string password)
        {
            short exitCode = 0;
            bool verified = NativeFunctions.DatasetVerifyPassword(ref exitCode, ref fileName, ref password);
            // Returns true only when the native call reports a match and its result code is zero.
            // Unlike DatasetContainsPassword, a non-zero code gives false here and no exception.
            return verified && (exitCode == 0);
        }

        /// <summary>
        /// The native call returns the byte count of the screenshot through its ref argument; a
        /// dataset without one gives DatasetReadError.
        /// </summary>
        public byte[] DatasetGetScreenShotData()
        {
            uint size = 0;
            IntPtr ptr2ScreenShotData = NativeFunctions.DatasetGetScreenShotData(ref size);
            if (size == 0 || ptr2ScreenShotData == IntPtr.Zero)
            {
                throw new DatasetReadError("no ScreenShotData");
            }
            // The bytes are copied into a managed array of exactly size bytes, so the returned
            // array no longer refers to native memory.
            byte[] byteArray = new byte[size];
            Marshal.Copy(ptr2ScreenShotData, byteArray, 0, (int)size);
            return byteArray;
        }

        public String GetString(int ID)
        {
            // The ID goes straight to the native lookup, and the result is converted like the
            // other string getters, so an unknown ID can come back as null.
            return Marshal.PtrToStringUni(NativeFunctions.GetString(ID));
        }
    }
}
