/*
 * Declares the entry points of the native KmzCore library through P/Invoke. Each static method
 * forwards its arguments straight to the export of the same name and adds no checks or call
 * ordering of its own.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using GeoTagMapping.Code.Model;

namespace GeoTagMapping.Code.DLL
{
    internal class Functions
    {
        [DllImport("KmzCore.dll", EntryPoint = "Init")]
        public static extern void Init();

        [DllImport("KmzCore.dll", EntryPoint = "SetName")]
        public static extern void SetName(string name);

        /// <summary>
        /// Strings go out as ANSI text, the DllImport default. The bool is marshalled as a
        /// four-byte Win32 BOOL, while valueValid is passed as a plain int.
        /// </summary>
        [DllImport("KmzCore.dll", EntryPoint = "AddSample")]
        public static extern void AddSample(double value, int valueValid, string receiverStatus, bool gpsFix, double gpsLongitude, double gpsLatitude);

        [DllImport("KmzCore.dll", EntryPoint = "AddDescription")]
        public static extern void AddDescription(string group, string name, string value);

        /// <summary>
        /// Enum arguments cross as their underlying integers, so renumbering
        /// ValueInterpretationType, ColorType or ValueIndicatorType changes what the library
        /// receives.
        /// </summary>
        [DllImport("KmzCore.dll", EntryPoint = "AddValueProperty")]
        public static extern void AddValueProperty(string name, ValueInterpretationType.Enum interpretationType, int precision);

        [DllImport("KmzCore.dll", EntryPoint = "SetColor")]
        public static extern void SetColor(ColorType.Enum good, ColorType.Enum average, ColorType.Enum bad);
        
        [DllImport("KmzCore.dll", EntryPoint = "SetColorValues")]
        public static extern void SetColorValues(double good, double average, double bad);

        [DllImport("KmzCore.dll", EntryPoint = "SetDefaultIndicator")]
        public static extern void SetDefaultIndicator(ValueIndicatorType.Enum indicator);

        [DllImport("KmzCore.dll", EntryPoint = "SetMaxZoomDistance")]
        public static extern void SetMaxZoomDistance(double distance);
        
        [DllImport("KmzCore.dll", EntryPoint = "Save")]
        public static extern void Save(string filename);

        [DllImport("KmzCore.dll", EntryPoint = "Abort")]
        public static extern void Abort();

        [DllImport("KmzCore.dll", EntryPoint = "Clear")]
        public static extern void Clear();

        /// <summary>
        /// The returned integer is cast to KmzThreadStateType without a range check, so a code not
        /// listed there arrives as an unnamed enum value.
        /// </summary>
        [DllImport("KmzCore.dll", EntryPoint = "QueryState")]
        public static extern KmzThreadStateType.Enum QueryState();

        [DllImport("KmzCore.dll", EntryPoint = "QueryProgress")]
        public static extern int QueryProgress();

        /// <summary>
        /// The library writes into the caller's buffer, so the StringBuilder needs enough capacity
        /// for the message before the call.
        /// </summary>
        [DllImport("KmzCore.dll", EntryPoint = "GetError")]
        public static extern void GetError(StringBuilder error);
    }
}
