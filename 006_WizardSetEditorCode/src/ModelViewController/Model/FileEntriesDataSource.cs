using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;

using WizardSetEditor.Code.Util;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;
using Report.Code.ModelViewController.Model;

namespace WizardSetEditor.Code.ModelViewController.Model
{
	/// <summary>
	/// Creates the underlying data source to be used in conjunction with the FileEntriesView.
	/// </summary>
	public partial class FileEntriesDataSource : SortableBindingList<IFileEntry>
	{
		private String m_selectedFolder;

		/// <summary>
		/// Specifies the the folder to be displayed in the view.
		/// </summary>
		public String SelectedFolder { get { return m_selectedFolder; } set { SetFolder(value); m_selectedFolder = value;} }

		/// <summary>
		/// Sets the folder to be displayed in the FileEntriesView.
		/// </summary>
		/// <param name="folder">The full path to the folder to be used.</param>
		private void SetFolder(String folder)
		{
			// Old entries are cleared while change events are still on, so bound views drop the
			// previous folder at once.
			this.Clear();
			DirectoryInfo directories = new DirectoryInfo(folder);
			FileInfo[] files = directories.GetFiles(DataSetExtensionFilter);
			// Events stay off while the list is filled, so the view is not redrawn for every
			// entry; the reset below redraws it once.
			this.RaiseListChangedEvents = false;

			// The icon is converted once and shared by every folder entry.
			System.Drawing.Image folder_icon = FolderIcon.ToBitmap();
			DirectoryInfo[] dinfos = directories.GetDirectories();
			foreach (DirectoryInfo dinfo in dinfos)
			{
				String foldername = dinfo.Name;
				// Folders show no size or date; only files get these values.
				String size = "";
				String modified = "";
				this.Add(new FileEntryImpl(folder_icon, foldername, size, modified));
			}
			System.Drawing.Image file_icon = FileIcon.ToBitmap();
			foreach (FileInfo info in files)
			{
				String filename = info.Name;
				StringBuilder builder = new StringBuilder();
				// Display file size using 1024 bytes per KB convention.
				StrFormatByteSize(info.Length, builder, 100); 
				String size = builder.ToString();
				String modified = info.LastWriteTime.ToString();
				this.Add(new FileEntryImpl(file_icon, filename, size, modified));
			}
			this.RaiseListChangedEvents = true;
			// A single reset makes bound views reload the whole list after the silent fill.
			this.ResetBindings();
		}


		/// <summary>
		/// Converts to string representation using the Logical file size conventions  from the operating system. Ie 1024 bytes per KB.
		/// </summary>
		/// <param name="fileSize">This is just info.Length</param>
		/// <param name="buffer">This is just a new StringBuilder object.</param>
		/// <param name="bufferSize"> This is just 100</param>
		/// <returns>Nothing useful</returns>
		[DllImport("Shlwapi.dll", CharSet = CharSet.Auto)]
		public static extern long StrFormatByteSize(long fileSize, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder buffer, int bufferSize);

	}
}
