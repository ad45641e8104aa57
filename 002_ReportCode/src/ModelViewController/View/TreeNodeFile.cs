using System.Windows.Forms;
using Report.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.View
{
	public class TreeNodeFile : TreeNode
	{
		public TreeNodeFile(TreeFile file)
			: base()
		{
			Tag = file;
			Text = file.Name;
			// As for TreeNodeDirectory: image indices 0, 1 and 2 follow CheckStatus order, and
			// Indeterminate still counts as checked.
			Checked = file.Checked != TreeContent.CheckStatus.Unchecked;
			ImageIndex = (int)file.Checked;
			SelectedImageIndex = (int)file.Checked;
		}
	}
}
