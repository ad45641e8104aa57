/*
 * Declares the managed bindings to the native safio library: a measurement set with its
 * measurements, datasets, binary data and bitmaps, plus a bias-T mediating environment. No call
 * takes a handle, so the set being edited lives inside the native library between calls, and every
 * setter, Add, Clear, Load and Save call works on that one shared state. Callers fill it through
 * setters and Add calls and write it out with MeasSetSaveFile, or fill it with MeasSetLoadFile and
 * read it back through getters. Measurements and data blocks are addressed by the UInt32
 * identifiers that the Add calls return.
 */
using System;
using System.Runtime.InteropServices;

using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using WizardSetEditor.Code.ModelViewController.Controller;

namespace WizardSetEditor.Code.FioLayer
{
  /// <summary>
  /// All members are static extern declarations, so the class is used only through its type name,
  /// and with no access modifier it is internal to its assembly. Each binding resolves the export
  /// with the same name as the method, and the runtime loads the DLL and looks up the entry on
  /// first call. A missing library or export therefore shows up as an exception at that first call,
  /// not at startup.
  /// </summary>
  class NativeFunctions
  {
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void RegisterDatasetCreateFuncs();

    // Measurement Set commands
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void ClearMeasurementSet();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void ClearMeasurements();
    /// <summary>
    /// The file name goes out as a null-terminated UTF-16 string. The bool has no MarshalAs, so it
    /// travels with the default four-byte Win32 BOOL layout, and the Int16 status comes back to the
    /// caller uninterpreted.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 MeasSetSaveFile([MarshalAs(UnmanagedType.LPWStr)] String filename, bool encrypted);
    /// <summary>
    /// Takes the same encrypted flag as MeasSetSaveFile, so a caller can ask for the size under the
    /// same setting it will later save with.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 CheckMeasSetSize(bool encrypted);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasSetName([MarshalAs(UnmanagedType.LPWStr)]String measSetName);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetVersionNumber([MarshalAs(UnmanagedType.LPWStr)]String versionNumber);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasSetDescription([MarshalAs(UnmanagedType.LPWStr)]String measSetDesc);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void ClearCableModel();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void AddCableModel([MarshalAs(UnmanagedType.LPWStr)]String cableModel);
    /// <summary>
    /// The read side of this value is GetCableLength together with HasCableLength, and
    /// ClearCableLength below resets it.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetCableLength(Double cableLength);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void ClearCableLength();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetDefaultCalibrationType(Int16 calType);
    /// <summary>
    /// Unlike SetDefaultCalibrationType, which takes no identifier, this takes a measId, and
    /// GetSpecificCalibrationType reads it back for that same measurement.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetSpecificCalibrationType(UInt32 measId, Int16 calType);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 AddDataset([MarshalAs(UnmanagedType.LPWStr)]String fileName);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 AddBinaryData(byte[] binaryData, UInt32 size);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 AddMeasurement(UInt32 dataId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasDatasetFileName(UInt32 measId, [MarshalAs(UnmanagedType.LPWStr)]String filename);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasName(UInt32 measId, [MarshalAs(UnmanagedType.LPWStr)]String name);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasInstruction(UInt32 measId, [MarshalAs(UnmanagedType.LPWStr)]String instruction);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBitmap(UInt32 measId, byte[] instructionBitmap, Int32 dataSize);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetTextBitmap(UInt32 measId, byte[] instructionBitmap, Int32 dataSize, Int32 heightBitmap);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasurementNameBitmap(UInt32 measId, byte[] instructionBitmap, Int32 dataSize, Int32 heightBitmap);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetMeasurementFontName([MarshalAs(UnmanagedType.LPStr)]String fontName);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 DatasetCheckModelNumber([MarshalAs(UnmanagedType.LPWStr)]String filename);
    /// <summary>
    /// Both arguments are passed by reference, so the native side can write back into the caller's
    /// Int16 and string. The bool result is marshaled as a single byte.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool DatasetContainsPassword(ref Int16 result, [MarshalAs(UnmanagedType.LPWStr)]ref String filename);
    /// <summary>
    /// Takes no measId, so this bitmap belongs to the whole set rather than to one measurement.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetDescriptionBitmap(byte[] instructionBitmap, Int32 dataSize, Int32 heightBitmap);

    /// <summary>
    /// The enum values cross the boundary as their underlying integers, so the member values in
    /// BiasTInterfaces have to match the numbers the native library expects.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBnc1Mode(UInt32 measId, BiasTInterfaces.Bnc1Mode bnc1Mode);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBnc2Mode(UInt32 measId, BiasTInterfaces.Bnc2Mode bnc2Mode);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBiasTMode(UInt32 measId, BiasTInterfaces.BiasTMode biasTMode);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBiasTLevel(UInt32 measId, Double level);

    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetPassWord([MarshalAs(UnmanagedType.LPWStr)]String passWord);
    /// <summary>
    /// Serial numbers are appended one call at a time, and GetNofSerialNumbers and
    /// GetSerialNumber(index) read them back.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void AddSerialNumber([MarshalAs(UnmanagedType.LPWStr)]String serialNumber);

    /// <summary>
    /// These three flags go in with the default four-byte BOOL layout, while their getters further
    /// down return a one-byte I1 bool.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetVariableNumberOfMeasurements(bool on);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetSkipAndFinishMeasurement(bool on);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetChangeCableModelEachMeasurement(bool on);

    /// <summary>
    /// Uses the same encrypted flag and Int16 status as MeasSetSaveFile, and after a load the
    /// getters below read the loaded state.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 MeasSetLoadFile([MarshalAs(UnmanagedType.LPWStr)]String filename, bool encrypted);

    /// <summary>
    /// String getters return a raw IntPtr instead of string, so the marshaler neither copies nor
    /// frees the native buffer. The caller converts it with the Marshal.PtrToString method that
    /// matches the native encoding, and the memory stays with the native library.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetMeasSetName();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetMeasurementFontName();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetMeasSetDescription();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetCableModel();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Double GetCableLength();
    /// <summary>
    /// Without the I1 attribute, the return would be read as a four-byte BOOL, so a one-byte native
    /// bool must keep this attribute.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool HasCableLength();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 GetDefaultCalibrationType();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 GetSpecificCalibrationType(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 GetNofDatasets();
    /// <summary>
    /// The pointer has no length, so a caller copying the block needs GetBinaryDataSize for the
    /// same dataId first.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetBinaryData(UInt32 dataId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 GetBinaryDataSize(UInt32 dataId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 GetNofMeasurements();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetMeasDatasetFileName(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetMeasInstruction(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetMeasName(UInt32 measId);
    /// <summary>
    /// Maps a measId back to the dataId of its data, the inverse of the link that AddMeasurement
    /// made.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 GetMeasDatasetId(UInt32 measId);

    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern BiasTInterfaces.Bnc1Mode GetBnc1Mode(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern BiasTInterfaces.Bnc2Mode GetBnc2Mode(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern BiasTInterfaces.BiasTMode GetBiasTMode(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Double GetBiasTLevel(UInt32 measId);

    /// <summary>
    /// For example, if this returns 1024, a caller allocates a byte[1024] and copies that many
    /// bytes from GetBitmap with Marshal.Copy.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 GetBitmapSize(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetBitmap(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetBitmapName(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBitmapName(UInt32 measId, [MarshalAs(UnmanagedType.LPWStr)]String name);
    /// <summary>
    /// The start and stop lines are set in one call but read back separately through
    /// GetBitmapStartLine and GetBitmapStopLine.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void SetBitmapStartStopLine(UInt32 measId, Int32 pictureStartLine, Int32 pictureStopLine);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 GetBitmapStopLine(UInt32 measId);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int32 GetBitmapStartLine(UInt32 measId);

    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetPassWord();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr GetSerialNumber(UInt32 index);
    /// <summary>
    /// Serial numbers are read back by calling GetSerialNumber with each index up to the count this
    /// returns.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern UInt32 GetNofSerialNumbers();

    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool GetVariableNumberOfMeasurements();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool GetSkipAndFinishMeasurement();
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool GetChangeCableModelEachMeasurement();

    /// <summary>
    /// The size of the screenshot data is passed by reference, so the native side writes it back
    /// into the caller's variable; the returned pointer refers to native memory.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern IntPtr DatasetGetScreenShotData(ref UInt32 size);

    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 DatasetXmlLoadFile([MarshalAs(UnmanagedType.LPWStr)]String filename);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void DatasetUnloadFile();
    /// <summary>
    /// The same pointer-and-count rule as AddBinaryData applies here: size must not exceed
    /// binaryDataSet.Length.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern Int16 DatasetLoadFromArray(byte[] binaryDataSet, UInt32 size);

    // Bias T commands
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvStartUp();
    // Bias T commands
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvShutDown();
    // Bias T commands
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvSetCallbacks(Bnc1ModeChangedDelegate callbackBnc1Mode, Bnc2ModeChangedDelegate callbackBnc2Mode, BiasTModeChangedDelegate callbackBiasTMode, BiasTLevelChangedDelegate callbackBiasTVoltage);
    /// <summary>
    /// Delegates handed to MediatingEnvSetCallbacks are turned into native function pointers, so
    /// managed code must keep those delegate instances referenced while the native side may still
    /// call them. Otherwise the garbage collector can reclaim them.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvChangeBnc1Mode(BiasTInterfaces.Bnc1Mode bnc1Mode);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvChangeBnc2Mode(BiasTInterfaces.Bnc2Mode bnc2Mode);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvChangeBiasTMode(BiasTInterfaces.BiasTMode biasTMode);
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvChangeBiasTLevel(Double level);
    /// <summary>
    /// Passes all four bias-T settings in one call, the same values the four single Change calls
    /// above take one at a time.
    /// </summary>
    [DllImport("safio.dll", CallingConvention = CallingConvention.StdCall)]
    public static extern void MediatingEnvChangeAllSettings(BiasTInterfaces.Bnc1Mode bnc1Mode, BiasTInterfaces.Bnc2Mode bnc2Mode, BiasTInterfaces.BiasTMode biasTMode, Double level);
    // end of Bias T commands
  }
}
