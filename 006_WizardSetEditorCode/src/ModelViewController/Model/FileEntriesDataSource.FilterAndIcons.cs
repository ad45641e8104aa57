using System.Drawing;

using WizardSetEditor.Properties;
using WizardSetEditor.Code.CoreCode;

namespace WizardSetEditor.Code.ModelViewController.Model
{
	/// <summary>
	/// What this editor lists: its datasets, with its own icons (the report program, which shares
	/// FileEntriesDataSource, has its own part).
	/// </summary>
	public partial class FileEntriesDataSource
	{
		private string DataSetExtensionFilter { get { return Core.Instance().DataSetExtensionFilter; } }
		private Icon FolderIcon { get { return Resources.ds_closedfolder; } }
		private Icon FileIcon { get { return Resources.ds_file; } }
	}
}
