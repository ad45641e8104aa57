/*
 * Drives the report generator from its window. The constructor copies every sample dataset into a
 * new temporary folder and adds a "sub" folder holding two of them. It then wires the form and its
 * controllers, opens the form on that folder and pumps messages so the list fills. Tests reach
 * private fields, handlers and event delegates by reflection: Raise fires the form's events with
 * the arguments the controllers expect, Click runs a private handler, Row and Select find list
 * rows by name, and Shape turns the tree model into a string to compare. xUnit builds a new
 * instance for each test, and Dispose removes the form and the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using Report.Code.FioLayer;
using Report.Code.ModelViewController.Controller;
using Report.Code.ModelViewController.Controller.Exceptions;
using Report.Code.ModelViewController.Model;
using Report.Code.ModelViewController.View.Forms;
using WizardSetEditor.Code.ModelViewController.Model;

namespace Report.Tests
{
    /// <summary>
    /// The report generator's jobs, from the start folder to the report definition, through the
    /// form and the controllers joined as Program.Main joins them, on copies of the safio
    /// stand-in's sample datasets.
    /// </summary>
    public class ReportStartTests : IDisposable
    {
        internal MeasReportGenForm Form = new MeasReportGenForm();
        /// <summary>
        /// The report model that TreeController edits. Its name and state open every Shape string,
        /// and as asserted the root shows as checked and expanded ("Report:C+").
        /// </summary>
        internal TreeDirectory Tree = new TreeDirectory("Report", "Report", TreeContent.CheckStatus.Checked, true);
        /// <summary>
        /// A new folder for each instance, so tests never share files and Dispose can delete it
        /// whole. The Guid in "N" form gives 32 hex digits without hyphens.
        /// </summary>
        internal string Folder = Path.Combine(Path.GetTempPath(), "ReportTests" + Guid.NewGuid().ToString("N"));

        public ReportStartTests()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "sub"));
            string datasets = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "safio", "datasets");
            foreach (string file in Directory.GetFiles(datasets))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            // Two datasets in "sub" give a folder whose entries can be reordered, unchecked and
            // deleted. They are also the two rows the first test expects there.
            File.Copy(Path.Combine(datasets, "power_meter.set"), Path.Combine(Folder, "sub", "power_meter.set"));
            File.Copy(Path.Combine(datasets, "cable_loss.set"), Path.Combine(Folder, "sub", "cable_loss.set"));

            // The tree controller and the file view controller get this one instance. Tests pass
            // list row indices to tree events, which only works while both see the same files.
            FileEntriesDataSource fileDataSource = new FileEntriesDataSource();
            TreeController treeController = new TreeController(Form, fileDataSource, Tree, new FioLib());
            Form.Connect();
            new FileViewController(Form, fileDataSource).Connect();
            treeController.Connect();
            new ReportController(Form, Tree).Connect();
            // Set before Show because the form's Shown handler opens this folder. The first test
            // sets it again and calls that handler to reopen.
            Form.InitialDirectory = Folder;
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Folder, true);
        }

        internal DataGridView Grid
        {
            get { return (DataGridView)Field(Form.fileViewUserControl, "m_filesDataGridView"); }
        }

        internal static object Field(object target, string name)
        {
            // Looks only at instance, non-public fields declared on the target's runtime type,
            // since GetField does not return private fields of base classes. A wrong name gives
            // null, and GetValue then throws.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Raises one of the form's events as the form itself does.
        /// </summary>
        internal object Raise(string eventName, params object[] args)
        {
            try
            {
                // A field-like event keeps its subscribers in a private delegate field of the same
                // name. DynamicInvoke calls them all and returns the last one's result. With no
                // subscriber the field is null and the call throws.
                return ((Delegate)Field(Form, eventName)).DynamicInvoke(args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the handler's own exception so Assert.Throws can match
                // InvalidPasswordException and the like. The rethrow loses the original stack
                // trace.
                throw e.InnerException;
            }
        }

        internal void Click(object target, string handler)
        {
            // The handler gets a null sender, and its exceptions stay wrapped in
            // TargetInvocationException, unlike in Raise.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
            Application.DoEvents();
        }

        internal int Row(string name)
        {
            foreach (DataGridViewRow row in Grid.Rows)
            {
                if ((string)row.Cells[1].Value == name)
                {
                    return row.Index;
                }
            }
            // A missing name gives -1, which makes Select index Rows[-1] and throw.
            return -1;
        }

        internal void Select(params string[] names)
        {
            Grid.ClearSelection();
            foreach (string name in names)
            {
                Grid.Rows[Row(name)].Selected = true;
            }
        }

        internal string Shape(TreeContent content)
        {
            TreeDirectory directory = content as TreeDirectory;
            // Builds the name, a colon, the first letter of the check status name, and "+" when
            // expanded. A checked, expanded "sub" holding one checked file reads
            // "sub:C+(cable_loss.set:C)".
            string shape = content.Name + ":" + content.Checked.ToString()[0] + (content.IsExpanded ? "+" : "");
            if (directory != null)
            {
                shape += "(" + string.Join(",", directory.List.ConvertAll(Shape)) + ")";
            }
            return shape;
        }

        internal void AddSubFolderAndSpectrum()
        {
            Select("sub", "spectrum_channel_power.set");
            Click(Form, "buttonToReport_Click");
        }

        [Fact]
        public void OpensOnTheFolderGivenOrOnTheFolderOfAGivenFile()
        {
            Assert.True(Row("sub") >= 0 && Row("protected_site.xset") >= 0);
            Assert.Equal("\\" + Path.GetFileName(Folder), ((TextBox)Field(Form.fileViewUserControl, "m_curFolderTextBox")).Text);

            Form.InitialDirectory = Path.Combine(Folder, "sub", "power_meter.set");
            // Given a file, Shown opens the folder that holds it ("sub", with its two datasets)
            // and stores that folder in the settings.
            Click(Form, "MeasReportGenForm_Shown");

            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal(Path.Combine(Folder, "sub"), Properties.Settings.Default.m_currentFolder);
        }

        [Fact]
        public void BrowsesIntoASubFolderAndUpRefreshesAndSorts()
        {
            object view = Form.fileViewUserControl;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Grid, new object[] { new DataGridViewCellEventArgs(1, Row("sub")) });
            Assert.Equal(Path.Combine(Folder, "sub"), Form.fileViewUserControl.CurrentFullFolder);

            Click(view, "m_folderUpButton_Click");
            Assert.Equal(Folder, Form.fileViewUserControl.CurrentFullFolder);

            File.Copy(Path.Combine(Folder, "cable_loss.set"), Path.Combine(Folder, "added.set"));
            view.GetType().GetMethod("m_filesDataGridView_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { null, new KeyEventArgs(Keys.F5) });
            Assert.True(Row("added.set") >= 0);

            Grid.Sort(Grid.Columns[1], System.ComponentModel.ListSortDirection.Descending);
            Assert.Equal("unsupported_model.set", Grid.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void PreviewGivesTheScreenshotAndForAProtectedDatasetOnlyWithItsPassword()
        {
            // The arguments are folder, list row and password. An unprotected dataset needs no
            // password, and its screenshot comes back as image bytes 320 pixels wide.
            byte[] bytes = (byte[])Raise("ExtractBitmapFromFile", Folder, Row("spectrum_channel_power.set"), "");
            Assert.Equal(320, new Bitmap(new MemoryStream(bytes)).Width);

            int protectedRow = Row("protected_site.xset");
            Assert.True((bool)Raise("DatasetContainsPassword", protectedRow));
            Assert.Throws<InvalidPasswordException>(() => Raise("ExtractBitmapFromFile", Folder, protectedRow, "wrong"));
            Assert.NotEmpty((byte[])Raise("ExtractBitmapFromFile", Folder, protectedRow, "secret"));
        }

        [Fact]
        public void AddsSelectedFilesAndFoldersToTheTree()
        {
            Select("sub", "spectrum_channel_power.set");
            Click(Form, "buttonToReport_Click");

            // The selected folder comes in with its files in name order, everything checked, and
            // the folder and root expanded. The tree view gets one node per top-level entry.
            Assert.Equal("Report:C+(sub:C+(cable_loss.set:C,power_meter.set:C),spectrum_channel_power.set:C)", Shape(Tree));
            Assert.Equal(2, Form.treeView.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void RefusesADatasetOfAnUnsupportedModelAndAWrongPassword()
        {
            // Both refusals throw out of the handler and add nothing, so only the third call
            // leaves an entry, holding the password it was added with.
            Assert.Throws<InvalidModelNumberException>(() => Raise("AddFileEntry", Row("unsupported_model.set"), ""));
            Assert.Throws<InvalidPasswordException>(() => Raise("AddFileEntry", Row("protected_site.xset"), "wrong"));
            Raise("AddFileEntry", Row("protected_site.xset"), "secret");

            Assert.Equal("secret", ((TreeFile)Assert.Single(Tree.List)).PassWord);
        }

        [Fact]
        public void EntriesAreDeletedMovedCheckedAndExpanded()
        {
            AddSubFolderAndSpectrum();

            // Nodes[0] is the root node, and this is power_meter.set, second in "sub". It moves
            // above cable_loss.set and stays selected, and then "sub" is swapped below the
            // top-level dataset.
            Form.treeView.SelectedNode = Form.treeView.Nodes[0].Nodes[0].Nodes[1];
            Click(Form, "buttonUp_Click");
            Assert.Equal("power_meter.set", Form.treeView.SelectedNode.Text);
            Form.treeView.SelectedNode = Form.treeView.Nodes[0].Nodes[0];
            Click(Form, "buttonDown_Click");
            Assert.Equal("Report:C+(spectrum_channel_power.set:C,sub:C+(power_meter.set:C,cable_loss.set:C))", Shape(Tree));

            // A folder's state follows its entries, and the root's follows the folders; the
            // selected root stays expanded.
            Form.treeView.SelectedNode = Form.treeView.Nodes[0];
            // The arguments are the folder's top-level index, the index within it and the new
            // status, with -1 first meaning a top-level entry. (1, 1) is cable_loss.set inside
            // "sub", so "sub" and the root turn mixed.
            Raise("CheckDataset", 1, 1, TreeContent.CheckStatus.Unchecked);
            Assert.Equal("Report:I+(spectrum_channel_power.set:C,sub:I+(power_meter.set:C,cable_loss.set:U))", Shape(Tree));
            Assert.Equal(2, Form.treeView.Nodes[0].ImageIndex);
            // (-1, 1) unchecks "sub" with all its files and (-1, 0) the top-level dataset, leaving
            // all unchecked. (-1, -1) then checks the whole tree.
            Raise("CheckDataset", -1, 1, TreeContent.CheckStatus.Unchecked);
            Raise("CheckDataset", -1, 0, TreeContent.CheckStatus.Unchecked);
            Assert.Equal("Report:U+(spectrum_channel_power.set:U,sub:U+(power_meter.set:U,cable_loss.set:U))", Shape(Tree));
            Raise("CheckDataset", -1, -1, TreeContent.CheckStatus.Checked);
            Assert.Equal("Report:C+(spectrum_channel_power.set:C,sub:C+(power_meter.set:C,cable_loss.set:C))", Shape(Tree));

            // Deletes power_meter.set from "sub", then the top-level dataset. That makes "sub"
            // index 0 for the collapse that follows.
            Form.treeView.SelectedNode = Form.treeView.Nodes[0].Nodes[1].Nodes[0];
            Click(Form, "buttonDelete_Click");
            Form.treeView.SelectedNode = Form.treeView.Nodes[0].Nodes[0];
            Click(Form, "buttonDelete_Click");
            Raise("ExpandDirectory", -1, 0, false);
            Assert.Equal("Report:C+(sub:C(cable_loss.set:C))", Shape(Tree));
            Assert.False(Form.treeView.Nodes[0].Nodes[0].IsExpanded);
        }

        [Fact]
        public void TheReportDefinitionIsSavedAndLoadedBack()
        {
            AddSubFolderAndSpectrum();
            // (0, 0) unchecks the first file in "sub", and "sub" is then collapsed. The saved
            // shape thus holds a mixed state and a collapsed folder that loading must restore.
            Raise("CheckDataset", 0, 0, TreeContent.CheckStatus.Unchecked);
            Raise("ExpandDirectory", -1, 0, false);
            string shape = Shape(Tree);
            string fileName = Path.Combine(Folder, "definition.xml");

            // Both report success as a bool. Emptying the tree in between means the load cannot
            // pass by leaving things as they were.
            Assert.True((bool)Raise("SaveReportDefinition", fileName));
            Raise("DeleteDataset", -1, -1);
            Assert.Empty(Tree.List);
            Assert.True((bool)Raise("LoadReportDefinition", fileName));

            Assert.Equal(shape, Shape(Tree));
            Assert.Equal(Path.Combine(Folder, "spectrum_channel_power.set"), Tree.List[1].Tag);
            Assert.Equal(2, Form.treeView.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void ReportOptionsAreKeptForTheNextStart()
        {
            ((CheckBox)Field(Form, "checkBoxShowMarkers")).Checked = false;
            ((RadioButton)Field(Form, "radioButtonRtf")).Checked = true;
            ((CheckBox)Field(Form, "checkBoxOpenAfterSave")).Checked = false;

            // Reload drops the in-memory values and rereads the stored ones. The next form
            // therefore only sees the options if changing the controls stored them.
            Properties.Settings.Default.Reload();
            try
            {
                using (MeasReportGenForm next = new MeasReportGenForm())
                {
                    Assert.False(((CheckBox)Field(next, "checkBoxShowMarkers")).Checked);
                    Assert.True(((RadioButton)Field(next, "radioButtonRtf")).Checked);
                    // The PDF and RTF buttons exclude each other, so storing RTF also stores PDF
                    // as off.
                    Assert.False(((RadioButton)Field(next, "radioButtonPdf")).Checked);
                    Assert.False(((CheckBox)Field(next, "checkBoxOpenAfterSave")).Checked);
                }
            }
            finally
            {
                // Restores the defaults so other tests and later runs start from them.
                Properties.Settings.Default.Reset();
            }
        }

        [Fact]
        public void CloseEndsTheProgram()
        {
            Click(Form, "m_buttonClose_Click");

            Assert.True(Form.IsDisposed);
        }
    }
}
