/*
 * Static helpers that pick folders and check file extensions: the common documents path comes from
 * the Windows shell, and the preferred report and dataset folders come from saved settings,
 * falling back to c:\ when missing. The extension checks compare a lowercased extension against
 * fixed lists.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace Report.Code.Util
{
  /// <summary>
  /// collection of utility services
  /// </summary>
  class Util
  {
 #region public members
 	/// <summary>
 	/// This Win32 shell call writes a folder path into the StringBuilder and returns an HRESULT
 	/// that is zero on success.
 	/// </summary>
 	[DllImport("shell32.dll", EntryPoint = "SHGetFolderPath")]
	private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken,
       		       uint dwFlags, [Out] System.Text.StringBuilder pszPath);
    private const long S_OK = 0;
    private const long S_FALSE = 0x00000001L;
    private const long E_INVALIDARG = 0x80070057;
    private const int CSIDL_LOCAL_APPDATA = 0x1C; // <user name>\Local Settings\Application Data (non roaming)
    private const int CSIDL_COMMON_DOCUMENTS = 0x2E; // All Users\Documents
    private const int CSIDL_FLAG_CREATE = 0x8000;
    private const uint SHGFP_TYPE_CURRENT = 0; // current value for user, verify it exists
    private const uint SHGFP_TYPE_DEFAULT = 1; // default value, may not exist
    private const int MAX_PATH = 260;
    public static string IniGetAllUserDocumentsPath()
    {
	  	uint hrResult;
        System.Text.StringBuilder strPath = new System.Text.StringBuilder(MAX_PATH);

	  	// Flags 0x2E | 0x8000 = 0x802E ask for All Users Documents and for it to be created if
	  	// absent. Any nonzero result, S_FALSE included, appends the c:\ fallback to the buffer.
	  	hrResult = (uint) SHGetFolderPath(new IntPtr(), (CSIDL_COMMON_DOCUMENTS|CSIDL_FLAG_CREATE), new IntPtr(), 0, strPath);
        if (hrResult != S_OK)
        {
            strPath.Append("c:\\");
        }
        return strPath.ToString();
    }
 
    public static String DeterMineWizardReportFolder() {
      return DeterMinePreferredFolders(Properties.Settings.Default.m_currentReportFolder);
    }

    public static String DeterMineDataSetFolder() {
      return DeterMinePreferredFolders(Properties.Settings.Default.m_currentFolder);
    }

    public static String DeterMinePreferredFolders(String preferred) { 
      String defaultFolder;

      // Directory.Exists returns false for null, empty or missing paths, so an unset setting
      // yields c:\.
      if (Directory.Exists(preferred)) {
        defaultFolder = preferred;
      }
      else {
        defaultFolder = "c:\\";
      }
      return defaultFolder;
    }

    public static bool IsValidDatasetExtension(string path)
    {
      // Matches in any case; for example, data.XSET gives .xset and passes. A null path makes
      // GetExtension return null, and ToLower then throws.
      return (Path.GetExtension(path).ToLower() == ".set") || (Path.GetExtension(path).ToLower() == ".xset");
    }

    /// <summary>
    /// Accepts the .png, .jpg and .bmp picture extensions in any letter case.
    /// </summary>
    public static bool IsValidPictureExtension(string path)
    {
      string extension = Path.GetExtension(path).ToLower();
      return extension == ".png" || extension == ".jpg" || extension == ".bmp";
    }

    #endregion
  }
}
