/*
 * Builds a Windows Forms tree node from a directory model item. The node mirrors the item's check
 * status in both its checkbox and its image index, matches its expansion state, and adds child
 * nodes for its items through the visitor.
 */
using System.Windows.Forms;
using Report.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.View
{
	public class TreeNodeDirectory : TreeNode
	{
		public TreeNodeDirectory(TreeDirectory dir)
			: base()
		{
			Tag = dir;
			Text = dir.Name;
			if (dir.Checked == TreeContent.CheckStatus.Unchecked)
			{
				Checked = false;
				ImageIndex = 0;
				SelectedImageIndex = 0;
			}
			else if (dir.Checked == TreeContent.CheckStatus.Checked)
			{
				Checked = true;
				ImageIndex = 1;
				SelectedImageIndex = 1;
			}
			else
			{
				// Indeterminate has no checkbox state of its own, so the box shows as checked and
				// image 2 marks the partial state.
				Checked = true;
				ImageIndex = 2;
				SelectedImageIndex = 2;
			}

			if (dir.IsExpanded)
			{
				if (!IsExpanded)
				{
					Expand();
				}
			}
			else
			{
				if (IsExpanded)
				{
					Collapse();
				}
			}

			foreach (TreeContent item in dir.List)
			{
				// Each child gets a fresh visitor, so the node read after accept belongs to that
				// child alone.
				Visitor_TreeNode visitor = new Visitor_TreeNode();
				item.accept(visitor);
				Nodes.Add(visitor.TreeNode);
			}
		}
	}
}
