/*
 * Declares the managed entry points into the native library safio.dll, one static extern method
 * per native export, using the default Winapi calling convention. Most getters take no arguments,
 * so any dataset they report on is state kept inside the native library, not passed in from C#.
 * Text goes in as UTF-16 pointers and mostly comes back as raw pointers, so callers handle all
 * string and buffer conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace Report.Code.FioLayer
{
    class NativeFunctions
    {
        [DllImport("safio.dll")]
        public static extern void VbLoad();

        /// <summary>
        /// LPWStr marshals the filename as a null-terminated UTF-16 pointer that lives only for the
        /// duration of the call.
        /// </summary>
        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlLoadFile([MarshalAs(UnmanagedType.LPWStr)] string filename);

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlLoadEncryptedFile([MarshalAs(UnmanagedType.LPWStr)] string filename, [MarshalAs(UnmanagedType.LPWStr)] string password);

        [DllImport("safio.dll")]
        public static extern void DatasetUnloadFile();
        
        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetDateDay();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetDateMonth();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetDateYear();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetTimeHour();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetTimeMinute();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetTimeSecond();

        /// <summary>
        /// Returning IntPtr means the runtime neither converts nor frees the native text; callers
        /// must read it themselves, for example with Marshal.PtrToStringUni.
        /// </summary>
        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetModelNumber();
 
        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetSerialNumber();

        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetSoftwareVersion();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetGpsDataIsValid();

        [DllImport("safio.dll")]
        public static extern Int32 DatasetXmlGetLatitudeDegrees();

        [DllImport("safio.dll")]
        public static extern Int32 DatasetXmlGetLatitudeMinutes();

        [DllImport("safio.dll")]
        public static extern double DatasetXmlGetLatitudeSeconds();

        /// <summary>
        /// The sign comes from its own call, so 0 degrees 30 minutes south keeps its sign, which an
        /// Int32 degrees value of minus zero could not carry.
        /// </summary>
        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetLatitudeNegative();

        [DllImport("safio.dll")]
        public static extern Int32 DatasetXmlGetLongitudeDegrees();

        [DllImport("safio.dll")]
        public static extern Int32 DatasetXmlGetLongitudeMinutes();

        [DllImport("safio.dll")]
        public static extern double DatasetXmlGetLongitudeSeconds();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetXmlGetLongitudeNegative();
        
        [DllImport("safio.dll")]
        public static extern double DatasetXmlGetAltitudeInMeters();

        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetSiteName();

        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetComments();

        [DllImport("safio.dll")]
        public static extern IntPtr DatasetXmlGetUserName();

        [DllImport("safio.dll")]
        public static extern Int16 DatasetCheckModelNumber([MarshalAs(UnmanagedType.LPWStr)] string filename);

        [DllImport("safio.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DatasetContainsPassword(ref short result, [MarshalAs(UnmanagedType.LPWStr)] ref string filename);

        [DllImport("safio.dll")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool DatasetVerifyPassword(ref short result, [MarshalAs(UnmanagedType.LPWStr)] ref string filename, [MarshalAs(UnmanagedType.LPWStr)] ref string password);

        /// <summary>
        /// size is passed by reference, so the native side can write back the screenshot's byte count.
        /// </summary>
        [DllImport("safio.dll")]
        public static extern IntPtr DatasetGetScreenShotData(ref uint size);

        /// <summary>
        /// Like the other text getters, this hands back a raw pointer that callers must convert
        /// themselves.
        /// </summary>
        [DllImport("safio.dll")]
        public static extern IntPtr GetString(int id);
       
    }
}
