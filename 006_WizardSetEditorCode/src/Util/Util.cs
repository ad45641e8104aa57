/*
 * Resolves folder paths for the editor. The all-users documents folder comes from the Windows
 * shell through SHGetFolderPath. Measurement-set, cable-model, bitmap and data-set folders come
 * from application settings, and any folder that does not exist is replaced by c:\.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace WizardSetEditor.Code.Util {
    class Util {

        /// <summary>
        /// These are HRESULT values; only the comparison with S_OK decides success.
        /// </summary>
        private const long S_OK = 0L;
        private const long S_FALSE = 1L;
        private const long E_INVALIDARG = 2147942487L;

        /// <summary>
        /// These are CSIDL folder identifiers. OR-ing in CSIDL_FLAG_CREATE asks the shell to create
        /// the folder if it is missing.
        /// </summary>
        private const int CSIDL_LOCAL_APPDATA = 28;
    	private const int CSIDL_COMMON_DOCUMENTS = 46;
        private const int CSIDL_FLAG_CREATE = 0x8000;
        private const UInt32 SHGFP_TYPE_CURRENT  =  0;
        private const UInt32 SHGFP_TYPE_DEFAULT  = 1;
        /// <summary>
        /// SHGetFolderPath needs an output buffer of at least MAX_PATH characters.
        /// </summary>
        private const int MAX_PATH = 260;

        [DllImport("shell32.dll")]
        private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, UInt32 dwFlags, [Out] StringBuilder pszPath);

        public static string IniGetAllUserDocumentsPath() {
            long lResult;
            StringBuilder szPath =  new StringBuilder(MAX_PATH);
            // The dwFlags argument is 0, which equals SHGFP_TYPE_CURRENT, so the current folder
            // location is requested rather than the default.
            lResult = SHGetFolderPath(System.IntPtr.Zero, CSIDL_COMMON_DOCUMENTS | CSIDL_FLAG_CREATE, IntPtr.Zero, 0, szPath);

            // Any non-zero result, S_FALSE included, counts as failure, and c:\ is appended to the
            // buffer.
            if (lResult != S_OK)
            {
                  szPath.Append(@"c:\");
            }

            return szPath.ToString();
        }

        /// <summary>
        /// Each of these four wrappers resolves one settings path. The data-set folder uses the
        /// last current folder rather than a default.
        /// </summary>
        public static string DeterMineMeasSetFolder() {
            return DeterMinePreferredFolders(WizardSetEditor.Properties.Settings.Default.m_defaultMeasSetFolder);
        }

        public static string DeterMineCableModelFolder() {
            return DeterMinePreferredFolders(WizardSetEditor.Properties.Settings.Default.m_defaultCableModelFolder);
        }

        public static string DeterMineBitmapFolder() {
            return DeterMinePreferredFolders(WizardSetEditor.Properties.Settings.Default.m_defaultBitmapFolder);
        }

        public static string DeterMineDataSetFolder() {
            return DeterMinePreferredFolders(WizardSetEditor.Properties.Settings.Default.m_currentFolder);
        }



        /// <summary>
        /// DirectoryInfo throws on a null or empty setting. A path that is missing or cannot be
        /// accessed reports Exists as false and is replaced by c:\. FullName makes a relative
        /// setting absolute, resolving it against the working directory.
        /// </summary>
        public static string DeterMinePreferredFolders(String preferred) {
            String folder = "";
            DirectoryInfo dirInfo = new DirectoryInfo(preferred);

            if (!dirInfo.Exists) {
                dirInfo = new DirectoryInfo(@"c:\");
            }

            folder = dirInfo.FullName;

            return folder;
        }

    }
}
