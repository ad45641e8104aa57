using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Report.Code.FioLayer.Interfaces;
using Report.Code.ModelViewController.Controller.Exceptions;
using Report.Code.ModelViewController.Controller.Interfaces;
using Report.Code.ModelViewController.Model;
using Report.Code.ModelViewController.View;
using Report.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.ModelViewController.Model;

namespace Report.Code.ModelViewController.Controller
{
	/// <summary>
	/// Keeps the report tree: adds files and folders of the file list to it, deletes, moves,
	/// checks and expands its entries, saves and loads it as a report definition, and answers the
	/// form's questions about the file list. Tree positions are (parentIndexTree, indexTree) as
	/// the form passes them; after every change the form's tree view is built anew.
	/// </summary>
	internal class TreeController : IController
	{
		public TreeController(MeasReportGenForm form, FileEntriesDataSource fileDataSource, TreeDirectory tree, IFioLib lib)
		{
			m_form = form;
			m_fileDataSource = fileDataSource;
			m_treeRoot = tree;
			m_fioLib = lib;
		}

		#region IController Members

		public void Connect()
		{
			m_form.ExtractBitmapFromFile += ExtractBitmapFromFile;
			m_form.AddFileEntry += AddFileEntry;
			m_form.DeleteDataset += DeleteDataset;
			m_form.UpDataset += UpDataset;
			m_form.DownDataset += DownDataset;
			m_form.CheckDataset += CheckDataset;
			m_form.DatasetContainsPassword += DatasetContainsPassword;
			m_form.GetFileName += GetFileName;
			m_form.IsFolder += IsFolder;
			m_form.ExpandDirectory += ExpandDirectory;
			m_form.SaveReportDefinition += SaveReportDefinition;
			m_form.LoadReportDefinition += LoadReportDefinition;
			RefreshTreeView();
		}

		#endregion

		#region file list

		private string GetFullFileName(int indexFile)
		{
			return m_fileDataSource.SelectedFolder + Path.DirectorySeparatorChar + m_fileDataSource[indexFile].Name;
		}

		private string GetFileName(int indexFile)
		{
			return m_fileDataSource[indexFile].Name;
		}

		private bool IsFolder(int indexFile)
		{
			return Directory.Exists(GetFullFileName(indexFile));
		}

		private bool DatasetContainsPassword(int indexFile)
		{
			return ContainsPassword(GetFullFileName(indexFile));
		}

		/// <summary>
		/// Folders and pictures have no password; a dataset that can't be read throws DatasetReadError.
		/// </summary>
		private bool ContainsPassword(string fileName)
		{
			return Util.Util.IsValidDatasetExtension(fileName) && m_fioLib.DatasetContainsPassword(fileName);
		}

		/// <summary>
		/// Loads the dataset with its password, takes its screenshot and unloads it again.
		/// </summary>
		private byte[] ExtractBitmapFromFile(string folder, int indexFile, string password)
		{
			string fileName = folder + Path.DirectorySeparatorChar + m_fileDataSource[indexFile].Name;
			CheckPassword(fileName, password);
			m_fioLib.LoadDataSetFromFile(fileName, password);
			try
			{
				return m_fioLib.DatasetGetScreenShotData();
			}
			finally
			{
				m_fioLib.DatasetUnloadFile();
			}
		}

		private void CheckPassword(string fileName, string password)
		{
			if (ContainsPassword(fileName) && !m_fioLib.DatasetVerifyPassword(fileName, password))
			{
				throw new InvalidPasswordException("Invalid Password for " + Path.GetFileName(fileName));
			}
		}

		/// <summary>
		/// A dataset goes into the report only when the model that recorded it is supported and
		/// its password is right; a picture goes in as it is.
		/// </summary>
		private TreeFile CreateTreeFile(string fileName, string password)
		{
			if (Util.Util.IsValidDatasetExtension(fileName))
			{
				if (m_fioLib.DatasetCheckModelNumber(fileName) != 0)
				{
					throw new InvalidModelNumberException("The dataset " + Path.GetFileName(fileName) + " was recorded by an instrument model that is not supported.");
				}
				CheckPassword(fileName, password);
			}
			else if (!Util.Util.IsValidPictureExtension(fileName))
			{
				throw new DatasetReadError(Path.GetFileName(fileName) + " is neither a dataset nor a picture.");
			}
			return new TreeFile(Path.GetFileName(fileName), fileName, TreeContent.CheckStatus.Checked, false, password);
		}

		/// <summary>
		/// A file becomes an entry of the root; a folder becomes a directory entry holding those of
		/// its datasets and pictures that can go into the report.
		/// </summary>
		private void AddFileEntry(int indexFile, string password)
		{
			string fileName = GetFullFileName(indexFile);
			if (Directory.Exists(fileName))
			{
				TreeDirectory directory = new TreeDirectory(Path.GetFileName(fileName), fileName, TreeContent.CheckStatus.Checked, true);
				string[] files = Directory.GetFiles(fileName);
				Array.Sort(files);
				foreach (string file in files)
				{
					try
					{
						directory.List.Add(CreateTreeFile(file, password));
					}
					catch (Exception)
					{
						// Entries that can't go into the report are left out of the folder.
					}
				}
				m_treeRoot.List.Add(directory);
			}
			else
			{
				m_treeRoot.List.Add(CreateTreeFile(fileName, password));
			}
			UpdateCheckStatus(m_treeRoot);
			RefreshTreeView();
		}

		#endregion

		#region tree

		/// <summary>
		/// -1 is the root itself, any other index a directory below the root.
		/// </summary>
		private TreeDirectory GetDirectory(int parentIndexTree)
		{
			return parentIndexTree < 0 ? m_treeRoot : (TreeDirectory)m_treeRoot.List[parentIndexTree];
		}

		private TreeContent GetContent(int parentIndexTree, int indexTree)
		{
			return indexTree < 0 ? m_treeRoot : GetDirectory(parentIndexTree).List[indexTree];
		}

		/// <summary>
		/// Deleting the root empties the report.
		/// </summary>
		private bool DeleteDataset(int parentIndexTree, int indexTree)
		{
			if (indexTree < 0)
			{
				m_treeRoot.List.Clear();
			}
			else
			{
				GetDirectory(parentIndexTree).List.RemoveAt(indexTree);
			}
			UpdateCheckStatus(GetDirectory(parentIndexTree));
			UpdateCheckStatus(m_treeRoot);
			RefreshTreeView();
			return true;
		}

		private bool UpDataset(int parentIndexTree, int indexTree)
		{
			return Swap(GetDirectory(parentIndexTree).List, indexTree - 1);
		}

		private bool DownDataset(int parentIndexTree, int indexTree)
		{
			return Swap(GetDirectory(parentIndexTree).List, indexTree);
		}

		/// <summary>
		/// Swaps the entries at index and index + 1; false when one of them doesn't exist.
		/// </summary>
		private bool Swap(List<TreeContent> list, int index)
		{
			if (index < 0 || index + 1 >= list.Count)
			{
				return false;
			}
			TreeContent content = list[index];
			list[index] = list[index + 1];
			list[index + 1] = content;
			RefreshTreeView();
			return true;
		}

		/// <summary>
		/// The entry and everything below it take the new state; the directories above it follow
		/// their entries.
		/// </summary>
		private bool CheckDataset(int parentIndexTree, int indexTree, TreeContent.CheckStatus check)
		{
			SetCheckStatus(GetContent(parentIndexTree, indexTree), check);
			if (indexTree >= 0)
			{
				UpdateCheckStatus(GetDirectory(parentIndexTree));
				UpdateCheckStatus(m_treeRoot);
			}
			RefreshTreeView();
			return true;
		}

		private static void SetCheckStatus(TreeContent content, TreeContent.CheckStatus check)
		{
			content.Checked = check;
			TreeDirectory directory = content as TreeDirectory;
			if (directory != null)
			{
				foreach (TreeContent item in directory.List)
				{
					SetCheckStatus(item, check);
				}
			}
		}

		/// <summary>
		/// A directory is checked or unchecked when all its entries are, else indeterminate; an
		/// empty directory keeps its state.
		/// </summary>
		private static void UpdateCheckStatus(TreeDirectory directory)
		{
			if (directory.List.Count == 0)
			{
				return;
			}
			TreeContent.CheckStatus status = directory.List[0].Checked;
			foreach (TreeContent item in directory.List)
			{
				if (item.Checked != status)
				{
					status = TreeContent.CheckStatus.Indeterminate;
				}
			}
			directory.Checked = status;
		}

		private bool ExpandDirectory(int parentIndexTree, int indexTree, bool expand)
		{
			GetContent(parentIndexTree, indexTree).IsExpanded = expand;
			RefreshTreeView();
			return true;
		}

		private void RefreshTreeView()
		{
			Visitor_TreeNode visitor = new Visitor_TreeNode();
			m_treeRoot.accept(visitor);
			m_form.treeView.BeginUpdate();
			// Mono collapses a selected node when it is removed, which the form would take for
			// the user collapsing it; so nothing stays selected.
			m_form.treeView.SelectedNode = null;
			m_form.treeView.Nodes.Clear();
			m_form.treeView.Nodes.Add(visitor.TreeNode);
			m_form.treeView.EndUpdate();
		}

		#endregion

		#region report definition

		private bool SaveReportDefinition(string fileName)
		{
			try
			{
				using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
				{
					writer.Formatting = Formatting.Indented;
					writer.WriteStartDocument();
					m_treeRoot.Save(writer);
					writer.WriteEndDocument();
				}
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show("Saving the report definition failed: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// Reads back what SaveReportDefinition wrote into the root's place. Passwords are not
		/// stored, so protected datasets come back without theirs.
		/// </summary>
		private bool LoadReportDefinition(string fileName)
		{
			try
			{
				XmlDocument document = new XmlDocument();
				document.Load(fileName);
				TreeDirectory tree = (TreeDirectory)ReadContent(document.DocumentElement);
				m_treeRoot.Name = tree.Name;
				m_treeRoot.Tag = tree.Tag;
				m_treeRoot.Checked = tree.Checked;
				m_treeRoot.IsExpanded = tree.IsExpanded;
				m_treeRoot.PassFail = tree.PassFail;
				m_treeRoot.List.Clear();
				m_treeRoot.List.AddRange(tree.List);
				RefreshTreeView();
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show("Loading the report definition failed: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		private TreeContent ReadContent(XmlElement element)
		{
			string name = element.GetAttribute("Name");
			string tag = element["Tag"].InnerText;
			TreeContent.CheckStatus check = m_treeRoot.StringToCheckStatus(element["Checked"].InnerText);
			bool isExpanded = XmlConvert.ToBoolean(element["IsExpanded"].InnerText);
			TreeContent content;
			if (element.Name == "Directory")
			{
				TreeDirectory directory = new TreeDirectory(name, tag, check, isExpanded);
				foreach (XmlNode child in element.ChildNodes)
				{
					if (child.Name == "Directory" || child.Name == "File")
					{
						directory.List.Add(ReadContent((XmlElement)child));
					}
				}
				content = directory;
			}
			else
			{
				content = new TreeFile(name, tag, check, isExpanded, "");
			}
			content.PassFail = (TreeContent.PassFailType)Enum.Parse(typeof(TreeContent.PassFailType), element["PassFail"].InnerText);
			return content;
		}

		#endregion

		private MeasReportGenForm m_form;
		private FileEntriesDataSource m_fileDataSource;
		private TreeDirectory m_treeRoot;
		private IFioLib m_fioLib;
	}
}
