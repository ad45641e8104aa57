/*
 * Lets the user pick a folder and shows that folder's entries in the grid. The full path is kept
 * in application settings behind CurrentFullFolder. Its setter checks the directory and can fail
 * quietly with only a message. On success it updates the short name in CurrentFolder, which the
 * text box shows through data binding, saves the settings, sets the tooltip and raises
 * FolderChanged so subscribers can reload the list. The up button, the browse dialog, a
 * double-click on a row, F5 and assigning a DataSource all change folders through that one setter.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Report.Code.Util;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Report.Code.ModelViewController.View.UserControls.DataSetUserControls
{
    #region Folder Change Delender
    /// <summary>
    /// Receives the full path exactly as it was passed to CurrentFullFolder, not the short name
    /// shown in the text box.
    /// </summary>
    public delegate void FolderChangedEventHandler(string newFolder);
    #endregion

    public partial class FileViewUserControl : UserControl, INotifyPropertyChanged
    {
        #region from shlwapi.dll
        /// <summary>
        /// Formats a byte size into a string using standard Windows locale formatting.
        /// </summary>
        /// <param name="fileSize">The byte size value to format.</param>
        /// <param name="buffer">Buffer to receive the formatted string.</param>
        /// <param name="bufferSize">Length of the buffer.</param>
        /// <returns>Pointer to the formatted string on success, zero on error</returns>
        [DllImport("Shlwapi.dll", CharSet = CharSet.Auto)]
        public static extern long StrFormatByteSize(
            long fileSize,
            [MarshalAs( UnmanagedType.LPTStr )]
            StringBuilder buffer,
            int bufferSize);
        #endregion


        #region private data
        // Folder Browser Stuff
        private String m_selectedDir = "";
        #endregion

        #region public memnber
        /// <summary>
        /// Holds only the last segment of the current path for display; the full path lives in
        /// settings.
        /// </summary>
        [Browsable(false)]
        public string CurrentFolder
        {
            get
            {
                return m_selectedDir;
            }
            private set
            {
                // The value is rebuilt from scratch on each set, so repeated sets do not pile up
                // backslashes.
                m_selectedDir = "";
                // A drive root's DirectoryInfo.Name looks like "C:\" and matches, so it is kept as
                // is; any other name gets a leading backslash, for example "Run1" becomes "\Run1".
                Regex winDrive = new Regex(@"([a-zA-Z]):\\");
                if( !winDrive.IsMatch(value) )
                {
                    m_selectedDir += "\\";
                }
                m_selectedDir += value;

                // Both events are raised so the text box binding made in the constructor picks up
                // the new text.
                if( PropertyChanged != null )
                {
                    PropertyChanged(
                        this,
                        new PropertyChangedEventArgs("CurrentFolder"));
                }
                // Mono's Binding listens to the <Property>Changed event, not to PropertyChanged.
                if( CurrentFolderChanged != null )
                {
                    CurrentFolderChanged(this, EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        public int SelectedFileIndex
        {
            get
            {
                // Returns -1 when no row is selected, for example on an empty list.
                int selIndex = -1;
                // A row is always fully selected!
                if(m_filesDataGridView.SelectedRows.Count > 0)
                {
                    selIndex = m_filesDataGridView.SelectedRows[0].Index;
                }
                return selIndex;
            }
        }

        [Browsable(false)]
        public DataGridViewSelectedRowCollection SelectedFileIndexes
        {
            get
            {
                return m_filesDataGridView.SelectedRows;
            }
        }

        /// <summary>
        /// Reads the stored path directly from settings, so it can name a folder that the setter
        /// never accepted, such as the constructor's default.
        /// </summary>
        [Browsable(false)]
        public string CurrentFullFolder
        {
            get
            {
                return Properties.Settings.Default.m_currentFolder;
            }
            set
            {
                try
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(value);
                    if(directoryInfo.Exists)
                    {
                        try
                        {
                            // Listing the subdirectories is a probe: if access is refused it
                            // throws, the message box shows, and neither the settings nor the
                            // display change.
                            directoryInfo.GetDirectories();
                            CurrentFolder = directoryInfo.Name;
                            // remember folder
                            Properties.Settings.Default.m_currentFolder = value;
                            Properties.Settings.Default.Save();
                            m_toolTip.SetToolTip(m_curFolderTextBox, "Full Path: " + directoryInfo.FullName); // use same tip as explorer
                            OnFolderChanged(value);
                        }
                        catch( Exception except )
                        {
                            MessageBox.Show("Error: " + except.Message);
                        }
                    }
                    // Root is C: for C:/ (same with other letters)
                    m_folderUpButton.Enabled = (directoryInfo.Root.FullName.CompareTo(directoryInfo.FullName) == 0) ? false : true;
                }
                catch( System.NullReferenceException except )
                {
                    // A null reference is only written to the console and the setter returns
                    // without updating anything.
                    System.Console.Write(except.StackTrace);
                    return;
                }
                catch( Exception except )
                {
                    // Other failures, such as a malformed path rejected by the DirectoryInfo
                    // constructor, are reported to the user.
                    MessageBox.Show("Error: " + except.Message);
                }
            }
        }

        public object DataSource
        {
            set
            {
                // The list is attached first; assigning null detaches it and leaves the current
                // folder alone.
                m_fileEntriesDataSourceBindingSource.DataSource = value;
                if( value != null )
                {
                    // Any non-null source triggers a full folder change, which in turn raises
                    // FolderChanged.
                    CurrentFullFolder = Util.Util.DeterMineDataSetFolder();
                }
            }
        }


        #endregion

        #region de-/constructors
        
        public FileViewUserControl()
        {
            // Formatting is enabled on the binding. The default paths are written to settings but
            // not saved here; they are saved only once the CurrentFullFolder setter succeeds.
            // Until then the text box stays empty, because m_selectedDir starts empty.
            InitializeComponent();
            // do some binding stuff
            m_curFolderTextBox.DataBindings.Add(new Binding("Text", this, "CurrentFolder", true));
            if (Properties.Settings.Default.m_currentFolder == "")
            {
                String logPath = Code.Util.Util.IniGetAllUserDocumentsPath()
                                        + "\\Bellefen-Prisator"
                                        + "\\FSH4View"
                                        + "\\Wizard Results";
                Properties.Settings.Default.m_currentFolder = logPath;
            }
            if (Properties.Settings.Default.m_currentReportFolder == "")
            {
                String reportPath = Code.Util.Util.IniGetAllUserDocumentsPath()
                                        + "\\Bellefen-Prisator"
                                        + "\\FSH4View"
                                        + "\\Reports";
                Properties.Settings.Default.m_currentReportFolder = reportPath;
            }
        }
        #endregion

        #region event handler
        private void m_folderUpButton_Click(object sender, EventArgs e)
        {
            try
            {
                // At a drive root Parent is null, so the click does nothing; any exception is only
                // logged to the console.
                DirectoryInfo workingDir = new DirectoryInfo(CurrentFullFolder);
                if( workingDir != null )
                {
                    DirectoryInfo parentDir = workingDir.Parent;
                    if( parentDir != null )
                    {
                        CurrentFullFolder = parentDir.FullName;
                    }
                }
            }
            catch( Exception except )
            {
                System.Console.WriteLine(except.ToString());
            }
        }

        private void m_openFolderBrowserButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the stored folder; cancelling leaves the folder unchanged.
            m_folderBrowserDialog.SelectedPath = CurrentFullFolder;
            DialogResult result = m_folderBrowserDialog.ShowDialog();
            if( result == DialogResult.OK )
            {
                CurrentFullFolder = m_folderBrowserDialog.SelectedPath;
            }
        }
        #endregion

        #region folder changed event
        /// <summary>
        /// Invoked only after the setter has validated and saved the new path.
        /// </summary>
        private void OnFolderChanged(string newFolder)
        {
            if(FolderChanged != null)
            {
                FolderChanged(newFolder);
            }
        }

        public event FolderChangedEventHandler FolderChanged;
        #endregion

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler CurrentFolderChanged;
        #endregion

        #region FilesGridView double click
        /// <summary>
        /// DoubleClick-Event for the List view of the datasets for PC
        /// The selected folder will be opened
        /// @change 4.2.0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_filesDataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 1 is the Name column, because the image column is at index 0. Appending gives
            // for example "D:\Data" + "\" + "Run1" = "D:\Data\Run1". A name that is not a folder
            // fails the existence check, so the listing stays as it was. A column header (row -1)
            // opens nothing.
            if (e.RowIndex >= 0)
            {
                CurrentFullFolder +=
                    Path.DirectorySeparatorChar
                    + m_filesDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
            }

        }

        private void m_filesDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // update current folder
                CurrentFullFolder = CurrentFullFolder;
            }
        }
        #endregion
    }
}
