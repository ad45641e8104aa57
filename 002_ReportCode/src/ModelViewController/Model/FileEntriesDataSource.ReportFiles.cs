using System.Drawing;

using Report.Properties;

namespace WizardSetEditor.Code.ModelViewController.Model
{
	/// <summary>
	/// What the report program lists: its datasets, protected ones (*.xset) too, with its own
	/// icons. FileEntriesDataSource itself is the Wizard Set Editor's (006).
	/// </summary>
	public partial class FileEntriesDataSource
	{
		private string DataSetExtensionFilter { get { return "*.*set"; } }
		private Icon FolderIcon { get { return Resources.ds_closedfolder; } }
		private Icon FileIcon { get { return Resources.ds_file; } }
	}
}
