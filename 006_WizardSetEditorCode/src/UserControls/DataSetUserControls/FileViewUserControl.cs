using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WizardSetEditor.Code.ModelViewController.Controller.Interfaces;
using WizardSetEditor.Code.Util;
using WizardSetEditor.Properties;

namespace WizardSetEditor.Code.UserControls.DataSetUserControls
{
	public partial class FileViewUserControl : UserControl, INotifyPropertyChanged
	{
		private string m_selectedDir = "";

		public event PropertyChangedEventHandler PropertyChanged;

		public event FolderChangedEventHandler FolderChanged;

		/// <summary>
		/// Mono's bindings follow this event rather than PropertyChanged.
		/// </summary>
		public event EventHandler CurrentFolderChanged;

		/// <summary>
		/// Sets/Gets the current folder in the file view
		/// NOTE: Will show up in Forms Data Bindings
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
				// A drive root such as C:\ matches and is shown as is; any other name gets a
				// leading backslash, e.g. Datasets becomes \Datasets.
				m_selectedDir = "";

				Regex driveRootPattern = new Regex(@"([a-zA-Z]):\\");
				if (!driveRootPattern.IsMatch(value))
				{
					m_selectedDir += "\\";
				}
				m_selectedDir += value;

				// Refreshes the text box bound in the constructor.
				if (this.PropertyChanged != null)
				{
					this.PropertyChanged(this, new PropertyChangedEventArgs("CurrentFolder"));
				}
				if (this.CurrentFolderChanged != null)
				{
					this.CurrentFolderChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets the current selected file index of
		/// the displayed file list
		/// </summary>
		[Browsable(false)]
		public int SelectedFileIndex
		{
			get
			{
				// -1 when nothing is selected; otherwise only the first selected row counts.
				int selectedFileIndex = -1;

				if (m_filesDataGridView.SelectedRows.Count > 0)
				{
					selectedFileIndex = m_filesDataGridView.SelectedRows[0].Index;
				}

				return selectedFileIndex;
			}
		}

		/// <summary>
		/// Gets the current selected file index of
		/// the displayed file list
		/// </summary>
		[Browsable(false)]
		public DataGridViewSelectedRowCollection SelectedFileIndexes
		{
			get
			{
				return m_filesDataGridView.SelectedRows;
			}
		}

		/// <summary>
		/// Sets/Gets the current folder in the file view
		/// not to be seen in the DATA BINDINGS panel
		/// </summary>
		[Browsable(false)]
		public string CurrentFullFolder
		{
			get
			{
				// Read from settings, which change only when a folder is accepted.
				return Settings.Default.m_currentFolder;
			}
			set
			{
				try
				{
                    DirectoryInfo selectedDir = new DirectoryInfo(value);
					if (selectedDir.Exists)
					{
						try
						{
							// Called only so that unreadable folders throw before anything is
							// stored or sent to the controller.
							selectedDir.GetDirectories();
							CurrentFolder = selectedDir.Name;
							Settings.Default.m_currentFolder = value;
							Settings.Default.Save();
							m_toolTip.SetToolTip(m_curFolderTextBox, "Full Path: " + selectedDir.FullName);
							// Null until ConnectFileViewController runs; the folder is then only
							// stored.
							if (m_fileViewController != null)
							{
								m_fileViewController.ChangeFolder(value);
							}
						}
						catch (Exception exc)
						{
							MessageBox.Show("Error: " + exc.Message);
						}
					}

					// Runs even for a missing folder; the button is disabled when the path is its
					// own root.
					m_folderUpButton.Enabled = (selectedDir.Root.FullName.CompareTo(selectedDir.FullName) == 0) ? false : true;
				}
                catch (NullReferenceException exc)
                {
                    Console.Write(exc.StackTrace);
                }
				catch (Exception e)
				{
					MessageBox.Show("Error: " + e.Message);
				}
			}
		}

		private IFileViewController m_fileViewController;

		// import to format a byte count as a size string
		#region DllImports
		[DllImport( "Shlwapi.dll", EntryPoint="StrFormatByteSize", CharSet=CharSet.Auto)]
		public static extern long StrFormatByteSize(  
			long   fileSize
			, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder buffer
			, int      bufferSize );
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public FileViewUserControl()
		{
			// Must come before the binding below, which needs the text box.
			InitializeComponent();

			// databind the current folder to the util
			m_curFolderTextBox.DataBindings.Add(new Binding("Text", this, "CurrentFolder", true));

			// Backslashes at both ends let it join the documents path and a subfolder name
			// directly.
			const string FSH4VIEW_FOLDER = @"\VelreFen\FSH4View\";

            // set the default folder to *\Documents\*\Datasets
			if (Settings.Default.m_currentFolder == "") Settings.Default.m_currentFolder = Util.Util.IniGetAllUserDocumentsPath() + FSH4VIEW_FOLDER + @"Datasets";

			// Filled only when empty, so folders already chosen are kept.
			if (Settings.Default.m_defaultMeasSetFolder == "") Settings.Default.m_defaultMeasSetFolder = Util.Util.IniGetAllUserDocumentsPath() + FSH4VIEW_FOLDER + @"Wizard Sets";
			if (Settings.Default.m_defaultCableModelFolder == "") Settings.Default.m_defaultCableModelFolder = Util.Util.IniGetAllUserDocumentsPath() + FSH4VIEW_FOLDER + @"Cable Models";
            if (Settings.Default.m_defaultBitmapFolder == "") Settings.Default.m_defaultBitmapFolder = Util.Util.IniGetAllUserDocumentsPath() + FSH4VIEW_FOLDER;
		}

		/// <summary>
		/// function that is needed due to the visual experience of a folder "going up"
		/// </summary>
		private void m_folderUpButton_Click(object sender, EventArgs e)
		{
			try
			{
				DirectoryInfo dir = new DirectoryInfo(CurrentFullFolder);
				if (dir != null)
				{
					DirectoryInfo parent = dir.Parent;
					if (parent != null)
						CurrentFullFolder = parent.FullName;
				}
			}
			catch (Exception exc)
			{
				Console.WriteLine(exc.ToString());
			}
		}

		/// <summary>
		/// called when the open folder browser should be opened
		/// </summary>
		private void m_openFolderBrowserButton_Click(object sender, EventArgs e)
		{
			m_folderBrowserDialog.SelectedPath = CurrentFullFolder;
			
			DialogResult result = m_folderBrowserDialog.ShowDialog();
			if (result == DialogResult.OK)
				CurrentFullFolder = m_folderBrowserDialog.SelectedPath;
		}

		/// <summary>
		/// function that raises the FolderChanged Event in case
		/// the DataSet Folder changes, e.g. via Drag/Drop
		/// </summary>
		/// <param name="newFolder"></param>
		private void OnFolderChanged(string newFolder)
		{
			if (FolderChanged != null)
				FolderChanged(newFolder);
		}

		private void m_filesDataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Cells[1] is the Name column by index, so user column reordering does not affect it.
			// A file name fails the Exists check, leaving the folder unchanged. A column header (row
			// -1) opens nothing.
			if (e.RowIndex >= 0)
				CurrentFullFolder = CurrentFullFolder + Path.DirectorySeparatorChar + m_filesDataGridView.Rows[e.RowIndex].Cells[1].Value.ToString();
		}

		private void m_filesDataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			// Reassigning reruns the setter, which saves and calls ChangeFolder again.
			if (e.KeyCode == System.Windows.Forms.Keys.F5)
				CurrentFullFolder = CurrentFullFolder;
		}

		/// <summary>
		/// Setter attaches Controller to UserControl
		/// </summary>
		/// <param name="fileViewController"></param>
		public void ConnectFileViewController(IFileViewController fileViewController)
		{
			m_fileViewController = fileViewController;
			// Must come before the folder change below so ChangeFolder has a binding source.
			m_fileViewController.ConnectDataSource(m_fileEntriesDataSourceBindingSource);

			CurrentFullFolder = Util.Util.DeterMineDataSetFolder(); // set current folder to DataSet folder
		}
	}
}
