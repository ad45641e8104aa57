using System.Windows.Forms;

using Report.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.View
{
	/// <summary>
	/// Visitor that builds the matching Windows Forms tree node for a model node; the result is
	/// left in TreeNode for the caller to read after Accept.
	/// </summary>
	public class Visitor_TreeNode : Visitor
	{
		/// <summary>
		/// constructor
		/// </summary>
		public Visitor_TreeNode()
		{
		}

		/// <summary>
		/// visit-method for TreeFile-nodes
		/// </summary>
		/// <param name="file">context(!)</param>
		public override void visit(TreeFile file)
		{
            // Each visit replaces TreeNode, so the field holds the node for the element visited
            // last.
            this.TreeNode = new TreeNodeFile(file);
		}

		/// <summary>
		/// visit-method for TreeDirectory-nodes
		/// </summary>
		/// <param name="dir">context(!)</param>
		public override void visit(TreeDirectory dir)
		{
			this.TreeNode = new TreeNodeDirectory(dir);
		}

		/// <summary>
		/// Stays null until a visit method has run.
		/// </summary>
		public TreeNode TreeNode;
	} // Visitor_TreeNode
}
