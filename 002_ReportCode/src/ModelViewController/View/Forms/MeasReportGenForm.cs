/*
 * Provides the report generator window: the user picks measurement dataset files in a file view,
 * adds them to a report tree, arranges and checks the tree's entries, sets output options and then
 * prints, previews, saves or designs the report. The form does no dataset or report work itself;
 * each of these actions raises one of its public events, which a subscriber must handle, and most
 * calls pass the clicked tree node as a (parentIndexTree, indexTree) pair, with -1 standing for
 * the root or top level. Output options are loaded from Properties.Settings.Default in the
 * constructor and written back and saved at once whenever a control changes, and GetReportSettings
 * turns the current control state into a ReportSettings object for each report action.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Report.Code.Util;
using Report.Code.ModelViewController.Controller.Exceptions;
using Report.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.View.Forms;
using combit.ListLabel15;


namespace Report.Code.ModelViewController.View.Forms
{
    public class MeasReportGenForm : Form
    {
        /// <summary>
        /// Returns the raw bytes of the preview image stored in a dataset, or null when there is
        /// none; buttonDatasetPreview_Click decodes them into a Bitmap.
        /// </summary>
        public delegate byte[] ExtractBitmapFromFileEventHandler(string Folder, int indexFile, string password);
        public event ExtractBitmapFromFileEventHandler ExtractBitmapFromFile;

        /// <summary>
        /// Asks the subscriber to add the file at indexFile to the report, using password for
        /// protected datasets (an empty string when none is needed).
        /// </summary>
        public delegate void AddFileEntryEventHandler(int indexFile, string password);
        public event AddFileEntryEventHandler AddFileEntry;

        /// <summary>
        /// The tree events below share one index scheme: (-1, -1) for the root node, (-1, i) for
        /// the i-th child of the root, and (p, i) for the i-th child of the root's p-th child.
        /// </summary>
        public delegate bool DeleteDatasetEventHandler(int parentIndexTree, int indexTree);
        public event DeleteDatasetEventHandler DeleteDataset;

        /// <summary>
        /// The bool result tells buttonUp_Click whether the entry really moved, and so whether to
        /// move the selection with it.
        /// </summary>
        public delegate bool UpDatasetEventHandler(int parentIndexTree, int indexTree);
        public event UpDatasetEventHandler UpDataset;

        public delegate bool DownDatasetEventHandler(int parentIndexTree, int indexTree);
        public event DownDatasetEventHandler DownDataset;

        /// <summary>
        /// The form does not toggle the node itself; it only reports the wanted state, so the tree
        /// changes only if the subscriber updates it.
        /// </summary>
        public delegate bool CheckDatasetEventHandler(int parentIndexTree, int indexTree, TreeContent.CheckStatus check);
        public event CheckDatasetEventHandler CheckDataset;

        /// <summary>
        /// Decides whether buttonToReport_Click and buttonDatasetPreview_Click must ask for a
        /// password before reading the file.
        /// </summary>
        public delegate bool DatasetContainsPasswordEventHandler(int indexFile);
        public event DatasetContainsPasswordEventHandler DatasetContainsPassword;

        public delegate string GetFileNameEventHandler(int indexFile);
        public event GetFileNameEventHandler GetFileName;

        public delegate bool IsFolderEventHandler(int indexFile);

        public event IsFolderEventHandler IsFolder;

        public delegate bool ExpandDirectoryEventHandler(int parentIndexTree, int indexTree, bool expand);
        public event ExpandDirectoryEventHandler ExpandDirectory;

        /// <summary>
        /// ExportTargetString is one of "PDF", "HTML" or "RTF", as chosen in
        /// buttonSaveReport_Click; ShowResult comes from the "Open after save" box.
        /// </summary>
        public delegate void SaveReportEventHandler(ReportSettings reportSettings, string ExportTargetString, bool ShowResult);
        public event SaveReportEventHandler SaveReport;

        public delegate void PreviewReportEventHandler(ReportSettings reportSettings);
        public event PreviewReportEventHandler PreviewReport;

        public delegate void PrintReportEventHandler(ReportSettings reportSettings);
        public event PrintReportEventHandler PrintReport;

        public delegate void DesignReportEventHandler(ReportSettings reportSettings);
        public event DesignReportEventHandler DesignReport;

        public delegate bool SaveReportDefinitionEventHandler(string fileName);
        public event SaveReportDefinitionEventHandler SaveReportDefinition;

        public delegate bool LoadReportDefinitionEventHandler(string fileName);
        public event LoadReportDefinitionEventHandler LoadReportDefinition;
        /// <summary>
        /// Set while Expand runs, so expand and collapse events raised from inside ExpandDirectory
        /// pass through without being redirected or cancelled again.
        /// </summary>
        bool expandBusy = false;
        /// <summary>
        /// Set from outside before the form is shown, read once in MeasReportGenForm_Shown, then
        /// cleared.
        /// </summary>
        private string m_InitialDirectory;
        /// <summary>
        /// Holds the bitmap only while the preview dialog is open; it is disposed right after the
        /// dialog closes.
        /// </summary>
        private Bitmap m_previewBitmap = null;
        /// <summary>
        /// One preview window is kept for the form's lifetime and shown modally again on every
        /// preview click.
        /// </summary>
        PreviewImageForm m_previewForm = new PreviewImageForm();

    	/// <summary>
    	/// InitializeComponent has already wired the CheckedChanged handlers, so each assignment
    	/// below that changes a box also writes the same value back to the settings and saves.
    	/// </summary>
    	public MeasReportGenForm()
    	{
    		//
            // Required for Win Form Designer support
    		//
            InitializeComponent();
            checkBoxShowHeader.Checked = Properties.Settings.Default.m_showHeader;
            checkBoxShowMeasSetup.Checked = Properties.Settings.Default.m_showSettings;
            checkBoxShowMarkers.Checked = Properties.Settings.Default.m_showMarkers;
            checkBoxShowMeasResults.Checked = Properties.Settings.Default.m_showResults;
            
            // A stored front page logo that no longer loads as a JPEG, BMP or PNG is forgotten and
            // switched off, and this is saved before the checkbox is loaded from the setting.
            if (!IsValidPictureForReport(Properties.Settings.Default.m_CompanyLogoFileName))
            {
                Properties.Settings.Default.m_CompanyLogoFileName = "";
                Properties.Settings.Default.m_showCompanyLogo = false;
                Properties.Settings.Default.Save();
            }
            checkBoxShowCompanyLogo.Checked = Properties.Settings.Default.m_showCompanyLogo;

            radioButtonPdf.Checked = Properties.Settings.Default.m_formatPdf;
            radioButtonHtml.Checked = Properties.Settings.Default.m_formatHtml;
            radioButtonRtf.Checked = Properties.Settings.Default.m_formatRtf;
            checkBoxOpenAfterSave.Checked = Properties.Settings.Default.m_openAfterSave;
            
            // Binding the list and setting Text raise SelectedIndexChanged, but the handler saves
            // only when the combo has the focus, so these steps leave the stored language alone.
            comboBoxLanguage.DataSource = ComboBoxBinding.Languages;
            comboBoxLanguage.DisplayMember = "LanguageName";
            comboBoxLanguage.ValueMember = "LanguageName";

            if (Properties.Settings.Default.m_Language == "")
            {
                comboBoxLanguage.Text = "English";
            }
            else
            {
                comboBoxLanguage.Text = Properties.Settings.Default.m_Language;
            }
            // As with the language box, the footer combo saves its index only on user selections
            // made while it has the focus, so these assignments do not write the setting.
            comboBoxFooterLogo.DataSource = FooterLogoComboBoxBinding.Entries;
            comboBoxFooterLogo.DisplayMember = "GetName";
            comboBoxFooterLogo.ValueMember = "GetIndex";
            // -1 means no footer choice has been stored yet. Index 2 is then the default, and
            // GetReportSettings then shows neither the maker's nor the company's footer logo.
            if (Properties.Settings.Default.m_showFooterLogo == -1)
            {
                comboBoxFooterLogo.SelectedIndex = FooterLogoComboBoxBinding.Entry.NoneIndex;
            }
            else
            {
                comboBoxFooterLogo.SelectedIndex = Properties.Settings.Default.m_showFooterLogo;
            }
        }

        #region public functions
        public void Connect()
        {
        }

        #endregion




        #region button eventhandler
        

        /// <summary>
        /// Closes the form; data already added to the report is held by the event subscribers, not
        /// by this form.
        /// </summary>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        #endregion

        #region accessor functions
        /// <summary>
        /// Exposes the file browser so a controller can fill it and read its selection.
        /// </summary>
        public Code.ModelViewController.View.UserControls.DataSetUserControls.FileViewUserControl fileViewUserControl
        {
            get
            {
                return m_fileViewUserControl;
            }
        }

        /// <summary>
        /// Exposes the report tree so a subscriber can rebuild its nodes after each tree event.
        /// </summary>
        public TreeView treeView
        {
            get { return this.treeView1; }
        }
        /// <summary>
        /// Exposes the ListLabel component created in InitializeComponent for report printing,
        /// preview and export.
        /// </summary>
        public ListLabel listLabel
        {
            get { return this.listLabel1; }
        }

        /// <summary>
        /// Hidden from the designer's property grid; the getter is private, so outside code can
        /// only set the start folder or file.
        /// </summary>
        [Browsable(false)]
        public string InitialDirectory
        {
            set
            {
                m_InitialDirectory = value;
            }
            private get
            {
                return m_InitialDirectory;
            }
        }
        

        #endregion

        /// <summary>
        /// Adds every selected file to the report, walking the selection from last to first and
        /// stopping as soon as the user cancels a password prompt.
        /// </summary>
        private void buttonToReport_Click(object sender, EventArgs e)
        {
            string password = "";
            DialogResult result = DialogResult.OK;
            // Nothing happens unless both required events have subscribers and at least one file
            // is selected.
            if ((AddFileEntry != null) && (DatasetContainsPassword != null) && (m_fileViewUserControl.SelectedFileIndexes.Count > 0))
            {

                for (int i = m_fileViewUserControl.SelectedFileIndexes.Count - 1; (i >= 0) && (result == DialogResult.OK); i--)
                {
                    try
                    {
                        // A password is reused for following protected files and asked for only
                        // when none is held; an unprotected file clears it. Example: selection A
                        // (protected), B (protected), C (plain) runs C, B, A: C clears the
                        // password, B prompts, and A reuses B's password.
                        if (DatasetContainsPassword(this.m_fileViewUserControl.SelectedFileIndexes[i].Index))
                        {
                            if (password == "")
                            {
                                string filename = GetFileName(this.m_fileViewUserControl.SelectedFileIndexes[i].Index);
                                result = PassWordForm.ShowDialog(filename, ref password);
                            }
                        }
                        else
                        {
                            password = "";
                        }
                        // Skips the add when the password dialog was cancelled, which also ends
                        // the loop.
                        if (result == DialogResult.OK)
                        {
                            AddFileEntry(this.m_fileViewUserControl.SelectedFileIndexes[i].Index, password);
                        }
                    }
                    catch (InvalidModelNumberException er)
                    {
                        MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch (InvalidPasswordException er)
                    {
                        MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Clearing the password makes the next protected file prompt again instead
                        // of reusing the wrong one; the failed file is not retried.
                        password = "";
                    }
                    catch (DatasetReadError er)
                    {
                        MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    catch
                    {
                        MessageBox.Show("Error loading File", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Treats a left click as a checkbox click only when it lands in the strip one image wide
        /// just left of the node's text. Example: image width 16 and Bounds.X 40 accept e.X from 25
        /// to 39.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int imagePos = imageListCheckers.ImageSize.Width;
                if (e.X > (e.Node.Bounds.X - imagePos))
                {
                    if ((e.X < e.Node.Bounds.X) && (CheckDataset != null))
                    {
                        // Maps the node's depth to the tree index pair and asks for the opposite
                        // of the node's current Checked state.
                        if (e.Node.Parent == null)
                        {
                            if (e.Node.Checked)
                            {
                                CheckDataset(-1, -1, TreeContent.CheckStatus.Unchecked);
                            }
                            else
                            {
                                CheckDataset(-1, -1, TreeContent.CheckStatus.Checked);
                            }
                        }
                        else
                            if (e.Node.Parent.Parent == null)
                            {
                                if (e.Node.Checked)
                                {
                                    CheckDataset(-1, e.Node.Index, TreeContent.CheckStatus.Unchecked);
                                }
                                else
                                {
                                    CheckDataset(-1, e.Node.Index, TreeContent.CheckStatus.Checked);
                                }
                            }
                            else
                            {
                                if (e.Node.Checked)
                                {
                                    CheckDataset(e.Node.Parent.Index, e.Node.Index, TreeContent.CheckStatus.Unchecked);
                                }
                                else
                                {
                                    CheckDataset(e.Node.Parent.Index, e.Node.Index, TreeContent.CheckStatus.Checked);
                                }
                            }
                    }
                }
            }
        }

        /// <summary>
        /// The user's collapse is always cancelled here; the subscriber of ExpandDirectory decides
        /// what the tree does. Nested events raised during that call find expandBusy set and are
        /// let through.
        /// </summary>
        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (!expandBusy)
            {
                expandBusy = true;
                Expand(sender, e, false);
                expandBusy = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same pattern as BeforeCollapse, with expand set to true.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (!expandBusy)
            {
                expandBusy = true;
                Expand(sender, e, true);
                expandBusy = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Converts the node's depth into the (parentIndexTree, indexTree) pair and forwards the
        /// request; without a subscriber nothing happens and the original event stays cancelled.
        /// </summary>
        void Expand(object sender, TreeViewCancelEventArgs e, bool expand)
        {
            if (ExpandDirectory != null)
            {
                // root node!
                if (e.Node.Parent == null)
                {
                    ExpandDirectory(-1, -1, expand);
                }
                else
                    if (e.Node.Parent.Parent == null)
                    {
                        ExpandDirectory(-1, e.Node.Index, expand);
                    }
                    else
                    {
                        ExpandDirectory(e.Node.Parent.Index, e.Node.Index, expand);
                    }


            }

        }

        /// <summary>
        /// Deletes the selected tree entry; selecting the root sends (-1, -1), and the bool result
        /// is not used.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if ((DeleteDataset != null) && (treeView1.SelectedNode != null))
            {
                // root node!
                if (treeView1.SelectedNode.Parent == null)
                {
                    DeleteDataset(-1, -1);
                }
                else
                    if (treeView1.SelectedNode.Parent.Parent == null)
                    {
                        DeleteDataset(-1, treeView1.SelectedNode.Index);
                    }
                    else
                    {
                        DeleteDataset(treeView1.SelectedNode.Parent.Index, treeView1.SelectedNode.Index);
                    }
            }
        }

        /// <summary>
        /// Moves the selected entry one place up; the root cannot move. After a successful move the
        /// node one index higher in the rebuilt tree is selected, e.g. index 3 becomes 2.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            if ((UpDataset != null) && (treeView1.SelectedNode != null))
            {
                // root node!
                if (treeView1.SelectedNode.Parent == null)
                {
                    return;
                }
                else
                {
                    int indexPos = treeView1.SelectedNode.Index;
                    if (treeView1.SelectedNode.Parent.Parent == null)
                    {
                        if (UpDataset(-1, treeView1.SelectedNode.Index))
                        {
                            try
                            {
                                // Keeps the highlight visible when focus leaves the tree; a
                                // missing or out-of-range node throws and is ignored, leaving the
                                // selection as the rebuild left it.
                                treeView1.HideSelection = false;

                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[indexPos - 1];
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Returns focus to the tree so the user can keep moving the entry by
                        // repeated clicks.
                        treeView1.Select();

                    }
                    else
                    {
                        // Second-level entry: the new position is looked up under the same parent,
                        // which is assumed not to change during the move.
                        int indexPosParent = treeView1.SelectedNode.Parent.Index;
                        if (UpDataset(treeView1.SelectedNode.Parent.Index, treeView1.SelectedNode.Index))
                        {
                            try
                            {
                                treeView1.HideSelection = false;
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[indexPosParent].Nodes[indexPos - 1];
                            }
                            catch (Exception)
                            {
                            }
                        }
                        treeView1.Select();
                    }


                }
            }
        }

        /// <summary>
        /// Mirrors buttonUp_Click, selecting the node at the next index after a successful move,
        /// e.g. index 3 becomes 4.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if ((DownDataset != null) && (treeView1.SelectedNode != null))
            {
                // root node!
                if (treeView1.SelectedNode.Parent == null)
                {
                    return;
                }
                else
                {
                    int indexPos = treeView1.SelectedNode.Index;

                    if (treeView1.SelectedNode.Parent.Parent == null)
                    {
                        if (DownDataset(-1, treeView1.SelectedNode.Index))
                        {

                            try
                            {
                                treeView1.HideSelection = false;
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[indexPos + 1];
                            }
                            catch (Exception)
                            {
                            }

                        }
                        treeView1.Select();
                    }
                    else
                    {
                        int indexPosParent = treeView1.SelectedNode.Parent.Index;
                        if (DownDataset(treeView1.SelectedNode.Parent.Index, treeView1.SelectedNode.Index))
                        {
                            try
                            {
                                treeView1.HideSelection = false;
                                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[indexPosParent].Nodes[indexPos + 1];
                            }
                            catch (Exception)
                            {
                            }

                        }
                        treeView1.Select();
                    }

                }
            }

        }

        /// <summary>
        /// Builds a fresh ReportSettings from the current controls and stored logo files on every
        /// print, preview, save or design click.
        /// </summary>
        private ReportSettings GetReportSettings()
        {
            string CompanyLogoFileName = Properties.Settings.Default.m_CompanyLogoFileName;
            bool showCompanyLogo = checkBoxShowCompanyLogo.Checked;
            // The front page logo is used only when its box is checked and the stored file still
            // loads as a supported image.
            if (!IsValidPictureForReport(CompanyLogoFileName))
            {
                showCompanyLogo = false;
            }
            bool showFooterLogo = false;
            bool showRSFooterLogo = false;
            // Footer combo index 0 shows the maker's logo in the footer, and index 1 uses the
            // file in m_FooterLogoFileName. Any other index sets neither flag.
            if (comboBoxFooterLogo.SelectedIndex == FooterLogoComboBoxBinding.Entry.CompanyIndex)
            {
                showFooterLogo = true;
            }
            else
            {
                if (comboBoxFooterLogo.SelectedIndex == FooterLogoComboBoxBinding.Entry.VelviViaIndex)
                {
                    showRSFooterLogo = true;
                }
            }
            string FooterLogoFileName = Properties.Settings.Default.m_FooterLogoFileName;
            // A chosen footer file that no longer loads turns the file-based footer logo off.
            if (showFooterLogo && !IsValidPictureForReport(FooterLogoFileName))
            {
                showFooterLogo = false;
            }

            // Defaults of 1 by 1 inch remain when the logo file can't be read. The size is taken
            // from the front page logo file even when that logo is switched off.
            double pictureSizeWidthInch = 1.0;
            double pictureSizeHeightInch = 1.0;
            GetFrontPagePictureSize(CompanyLogoFileName, ref pictureSizeWidthInch, ref pictureSizeHeightInch);

            return new ReportSettings(checkBoxShowHeader.Checked,
                                                checkBoxShowMeasSetup.Checked,
                                                checkBoxShowMeasResults.Checked,
                                                checkBoxShowMarkers.Checked,
                                                comboBoxLanguage.Text,
                                                showRSFooterLogo,
                                                showFooterLogo,
                                                FooterLogoFileName,
                                                showCompanyLogo,
                                                CompanyLogoFileName,
                                                pictureSizeWidthInch,
                                                pictureSizeHeightInch
                                                );

        }

        /// <summary>
        /// Print, preview and design each hand the current settings to their event; the report
        /// itself is built by the subscriber.
        /// </summary>
        void ButtonPrint_Click(object sender, EventArgs e)
        {
            PrintReport(GetReportSettings());
        }

        void buttonPreview_Click(object sender, EventArgs e)
        {
            PreviewReport(GetReportSettings());
        }

        /// <summary>
        /// Maps the checked format button to an export name, checked in the order PDF, HTML, RTF;
        /// with no button checked, only a message is shown.
        /// </summary>
        void buttonSaveReport_Click(object sender, EventArgs e)
        {
            bool openAfterSave = checkBoxOpenAfterSave.Checked;
            string outputformatString = "";
            if (radioButtonPdf.Checked)
            {
                outputformatString = "PDF";
            }
            else
                if (radioButtonHtml.Checked)
                {
                    outputformatString = "HTML";
                }
                else
                    if (radioButtonRtf.Checked)
                    {
                        outputformatString = "RTF";
                    }
            if (outputformatString != "")
            {
                SaveReport(GetReportSettings(), outputformatString, openAfterSave);
            }
            else
            {
                MessageBox.Show("Unknown save format");
            }

        }

        void buttonDesign_Click(object sender, EventArgs e)
        {
            DesignReport(GetReportSettings());
        }

        /// <summary>
        /// Opens the file view at InitialDirectory when it names an existing folder, or at the
        /// containing folder when it names an existing file; any other value is ignored.
        /// </summary>
        private void MeasReportGenForm_Shown(object sender, EventArgs e)
        {
            if (InitialDirectory != null)
            {
                if (InitialDirectory.CompareTo("") != 0)
                {
                    if (Directory.Exists(InitialDirectory))
                    {
                        fileViewUserControl.CurrentFullFolder = InitialDirectory;
                    }
                    else
                        if (File.Exists(InitialDirectory))
                        {
                            FileInfo file = new FileInfo(InitialDirectory);
                            if (file != null)
                            {
                                System.IO.DirectoryInfo dir = file.Directory;
                                if (dir != null)
                                {
                                    fileViewUserControl.CurrentFullFolder = dir.FullName;
                                }
                            }
                        }
                    // Cleared after use, so the start location applies only to this first showing.
                    InitialDirectory = null;
                }
            }


        }

        /// <summary>
        /// Each option box saves its value as soon as it changes, so the next form starts with the
        /// same choices.
        /// </summary>
        private void checkBoxShowHeader_CheckedChanged(object sender, EventArgs e)
        {
            Report.Properties.Settings.Default.m_showHeader = checkBoxShowHeader.Checked;
            Report.Properties.Settings.Default.Save();
        }

        private void checkBoxShowMeasSetup_CheckedChanged(object sender, EventArgs e)
        {
            Report.Properties.Settings.Default.m_showSettings = checkBoxShowMeasSetup.Checked;
            Report.Properties.Settings.Default.Save();
        }

        private void checkBoxShowMarkers_CheckedChanged(object sender, EventArgs e)
        {
            Report.Properties.Settings.Default.m_showMarkers = checkBoxShowMarkers.Checked;
            Report.Properties.Settings.Default.Save();
        }

        private void checkBoxShowMeasResults_CheckedChanged(object sender, EventArgs e)
        {
            Report.Properties.Settings.Default.m_showResults = checkBoxShowMeasResults.Checked;
            Report.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Unchecking a radio button also raises CheckedChanged, so only the newly checked button
        /// writes; setting all three flags keeps exactly one of them true in the settings.
        /// </summary>
        private void radioButtonPdf_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPdf.Checked)
            {
                Report.Properties.Settings.Default.m_formatPdf = true;
                Report.Properties.Settings.Default.m_formatHtml = false;
                Report.Properties.Settings.Default.m_formatRtf = false;
                Report.Properties.Settings.Default.Save();
            }
        }

        private void radioButtonHtml_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonHtml.Checked)
            {
                Report.Properties.Settings.Default.m_formatPdf = false;
                Report.Properties.Settings.Default.m_formatHtml = true;
                Report.Properties.Settings.Default.m_formatRtf = false;
                Report.Properties.Settings.Default.Save();
            }
        }

        private void radioButtonRtf_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonRtf.Checked)
            {
                Report.Properties.Settings.Default.m_formatPdf = false;
                Report.Properties.Settings.Default.m_formatHtml = false;
                Report.Properties.Settings.Default.m_formatRtf = true;
                Report.Properties.Settings.Default.Save();
            }
        }

        private void checkBoxOpenAfterSave_CheckedChanged(object sender, EventArgs e)
        {
            Report.Properties.Settings.Default.m_openAfterSave = checkBoxOpenAfterSave.Checked;
            Report.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Both report definition dialogs start in the folder given by DeterMineWizardReportFolder
        /// each time they open.
        /// </summary>
        private void buttonSaveReportDefinition_Click(object sender, EventArgs e)
        {
            this.saveReportDefintionDialog.InitialDirectory = Report.Code.Util.Util.DeterMineWizardReportFolder();
            DialogResult result = saveReportDefintionDialog.ShowDialog();
            if ((result == DialogResult.OK) && (this.SaveReportDefinition != null))
            {
                this.SaveReportDefinition(saveReportDefintionDialog.FileName);
            }
            
        }

        private void buttonLoadReportDefinition_Click(object sender, EventArgs e)
        {
            this.openReportDefintionDialog.InitialDirectory = Report.Code.Util.Util.DeterMineWizardReportFolder();
            DialogResult result = openReportDefintionDialog.ShowDialog();
            if ((result == DialogResult.OK) && (this.LoadReportDefinition != null))
            {
                this.LoadReportDefinition(openReportDefintionDialog.FileName);
            }
        }

        /// <summary>
        /// Saves only user changes made while the combo has the focus; programmatic changes in the
        /// constructor are not stored.
        /// </summary>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxLanguage.Focused)
            {
                Report.Properties.Settings.Default.m_Language = comboBoxLanguage.Text;
                Report.Properties.Settings.Default.Save();
            }
        }

        private void checkBoxShowCompanyLogo_CheckedChanged(object sender, EventArgs e)
        {
            Report.Properties.Settings.Default.m_showCompanyLogo = checkBoxShowCompanyLogo.Checked;
            Report.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Wired to the "Select Frontpage logo" button. An image is stored only after it passes
        /// IsValidPictureForReport; checking the box afterwards raises its CheckedChanged handler,
        /// which saves m_showCompanyLogo.
        /// </summary>
        private void buttonSelectCompanyLogo_Click(object sender, EventArgs e)
        {
            this.openCompanyLogoDialog.InitialDirectory = Report.Code.Util.Util.DeterMineWizardReportFolder();
            DialogResult result = openCompanyLogoDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (IsValidPictureForReport(openCompanyLogoDialog.FileName))
                {
                    Report.Properties.Settings.Default.m_CompanyLogoFileName = openCompanyLogoDialog.FileName;
                    Report.Properties.Settings.Default.Save();
                    checkBoxShowCompanyLogo.Checked = true;
                }
                else
                {
                    MessageBox.Show("Invalid picture selected! Please select a new one.");
                }
            }

        }
        /// <summary>
        /// Returns true only when the file loads as an image whose raw format is JPEG, BMP or PNG;
        /// a missing file, unreadable data or any other format gives false.
        /// </summary>
        public bool IsValidPictureForReport(string filename)
        {
            bool returnVal = false;
            try
            {
                // Disposing the image releases the file handle that Image.FromFile keeps open.
                using (Image Logo = Image.FromFile(filename))
                {
                    if (Logo.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) ||
                        Logo.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp) ||
                        Logo.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                    {
                        returnVal = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            return returnVal;
        }

        /// <summary>
        /// Gives the image size in inches as pixels divided by dots per inch, e.g. 300 × 150 pixels
        /// at 150 dpi gives 2.0 × 1.0. If the file can't be loaded, width and height keep the
        /// values passed in.
        /// </summary>
        public void GetFrontPagePictureSize(string filename, ref double width, ref double height)
        {
            try
            {
                using (Image Logo = Image.FromFile(filename))
                {
                    width = Logo.Width / Logo.HorizontalResolution;
                    height = Logo.Height / Logo.VerticalResolution;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the preview image stored in the selected dataset; a folder selection does nothing,
        /// and a cancelled password prompt skips the extraction.
        /// </summary>
        private void buttonDatasetPreview_Click(object sender, EventArgs e)
        {
            if (this.ExtractBitmapFromFile != null)
            {
                try
                {
                    bool isFolder = this.IsFolder(fileViewUserControl.SelectedFileIndex);
                    if (!isFolder)
                    {
                        bool okToExtract = true;
                        string password = "";
                        if (this.DatasetContainsPassword(fileViewUserControl.SelectedFileIndex))
                        {
                            string filename = this.GetFileName(fileViewUserControl.SelectedFileIndex);
                            DialogResult result = PassWordForm.ShowDialog(filename, ref password);
                            if (result != DialogResult.OK)
                            {
                                okToExtract = false;
                            }
                        }
                        if (okToExtract)
                        {
                            byte[] bitmapBytes = this.ExtractBitmapFromFile(fileViewUserControl.CurrentFullFolder, fileViewUserControl.SelectedFileIndex, password);

                            if (bitmapBytes != null)
                            {
                                // A Bitmap built from a stream needs that stream open for its
                                // lifetime, so both are disposed only after the modal dialog
                                // closes.
                                System.IO.MemoryStream stream = new System.IO.MemoryStream(bitmapBytes);
                                this.m_previewBitmap = new Bitmap(stream);
                                Point location = this.Location;
                                this.m_previewForm.StartPosition = FormStartPosition.Manual;
                                // Places the preview window 24 pixels right of and 50 pixels below
                                // this form's top-left corner.
                                location.Offset(24, 50);
                                m_previewForm.Location = location;
                                m_previewForm.PreviewImage = m_previewBitmap;
                                m_previewForm.BringToFront();
                                m_previewForm.ShowDialog();
                                this.m_previewBitmap.Dispose();
                                stream.Dispose();
                            }
                        }
                    }
                }
                catch (InvalidPasswordException)
                {
                    MessageBox.Show("Invalid Password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception)
                {
                    MessageBox.Show("This Dataset does not contain a preview Screenshot", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Shares the logo file dialog with the front page button; a valid pick is stored as the
        /// footer file and the combo is set to CompanyIndex.
        /// </summary>
        private void buttonSelectFooterLogo_Click(object sender, EventArgs e)
        {
            this.openCompanyLogoDialog.InitialDirectory = Report.Code.Util.Util.DeterMineWizardReportFolder();
            DialogResult result = openCompanyLogoDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (IsValidPictureForReport(openCompanyLogoDialog.FileName))
                {
                    Report.Properties.Settings.Default.m_FooterLogoFileName = openCompanyLogoDialog.FileName;
                    // Stored here, since the combo saves only selections made while it has the focus.
                    Report.Properties.Settings.Default.m_showFooterLogo = FooterLogoComboBoxBinding.Entry.CompanyIndex;
                    Report.Properties.Settings.Default.Save();
                    comboBoxFooterLogo.SelectedIndex = FooterLogoComboBoxBinding.Entry.CompanyIndex;
                }
                else
                {
                    MessageBox.Show("Invalid picture selected! Please select a new one.");
                }
            }

        }

        /// <summary>
        /// Saves the footer choice only when the user changes it while the combo has the focus.
        /// </summary>
        private void comboBoxFooterLogo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxFooterLogo.Focused)
            {
                Report.Properties.Settings.Default.m_showFooterLogo = comboBoxFooterLogo.SelectedIndex;
                Report.Properties.Settings.Default.Save();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent (ListLabel, image
        /// list, binding source), disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_buttonClose;
        private Report.Code.ModelViewController.View.UserControls.DataSetUserControls.FileViewUserControl m_fileViewUserControl;
        private System.Windows.Forms.Button buttonToReport;
        private combit.ListLabel15.ListLabel listLabel1;
        private System.Windows.Forms.GroupBox groupBoxReport;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        /// <summary>
        /// Its image width sets the click strip used by treeView1_NodeMouseClick to detect checkbox
        /// clicks.
        /// </summary>
        private System.Windows.Forms.ImageList imageListCheckers;
        private System.Windows.Forms.Button ButtonPrint;
        private System.Windows.Forms.Button buttonPreview;
        private System.Windows.Forms.Button buttonSaveReport;
        private System.Windows.Forms.RadioButton radioButtonRtf;
        private System.Windows.Forms.RadioButton radioButtonHtml;
        private System.Windows.Forms.RadioButton radioButtonPdf;
        private System.Windows.Forms.CheckBox checkBoxOpenAfterSave;
        private System.Windows.Forms.RadioButton radioButtonXml;
        private System.Windows.Forms.CheckBox checkBoxShowHeader;
        private System.Windows.Forms.Button buttonDesign;
        private System.Windows.Forms.CheckBox checkBoxShowMarkers;
        private System.Windows.Forms.CheckBox checkBoxShowMeasSetup;
        private System.Windows.Forms.Button buttonSaveReportDefinition;
        private System.Windows.Forms.SaveFileDialog saveReportDefintionDialog;
        private System.Windows.Forms.Button buttonLoadReportDefinition;
        private System.Windows.Forms.OpenFileDialog openReportDefintionDialog;
        private System.Windows.Forms.GroupBox groupBoxReportDefinition;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.BindingSource languageBindingSource;
        private System.Windows.Forms.CheckBox checkBoxShowMeasResults;
        private System.Windows.Forms.CheckBox checkBoxShowCompanyLogo;
        private System.Windows.Forms.Button buttonSelectFrontpageLogo;
        /// <summary>
        /// Used by both the front page and the footer logo buttons; its filter offers BMP, JPG and
        /// PNG files.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openCompanyLogoDialog;
        private System.Windows.Forms.Button buttonDatasetPreview;
        private System.Windows.Forms.ComboBox comboBoxFooterLogo;
        private System.Windows.Forms.Button buttonSelectFooterLogo;
        protected System.Windows.Forms.Button buttonSelectCompanyLogo;

        /// <summary>
        /// Disposes the components container, and with it the ListLabel, image list and binding
        /// source, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout (minimum and maximum size are equal) and wires every event
        /// handler; this happens before the constructor loads settings, so those handlers are
        /// already live then. The Design button is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasReportGenForm));
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.buttonToReport = new System.Windows.Forms.Button();
            this.listLabel1 = new combit.ListLabel15.ListLabel(this.components);
            this.groupBoxReport = new System.Windows.Forms.GroupBox();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageListCheckers = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.comboBoxFooterLogo = new System.Windows.Forms.ComboBox();
            this.buttonSelectFooterLogo = new System.Windows.Forms.Button();
            this.buttonSelectFrontpageLogo = new System.Windows.Forms.Button();
            this.checkBoxShowCompanyLogo = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMeasResults = new System.Windows.Forms.CheckBox();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.buttonDesign = new System.Windows.Forms.Button();
            this.checkBoxShowMarkers = new System.Windows.Forms.CheckBox();
            this.checkBoxShowMeasSetup = new System.Windows.Forms.CheckBox();
            this.checkBoxShowHeader = new System.Windows.Forms.CheckBox();
            this.checkBoxOpenAfterSave = new System.Windows.Forms.CheckBox();
            this.ButtonPrint = new System.Windows.Forms.Button();
            this.buttonSaveReport = new System.Windows.Forms.Button();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.radioButtonRtf = new System.Windows.Forms.RadioButton();
            this.radioButtonHtml = new System.Windows.Forms.RadioButton();
            this.radioButtonPdf = new System.Windows.Forms.RadioButton();
            this.languageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.radioButtonXml = new System.Windows.Forms.RadioButton();
            this.buttonSaveReportDefinition = new System.Windows.Forms.Button();
            this.saveReportDefintionDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonLoadReportDefinition = new System.Windows.Forms.Button();
            this.openReportDefintionDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupBoxReportDefinition = new System.Windows.Forms.GroupBox();
            this.openCompanyLogoDialog = new System.Windows.Forms.OpenFileDialog();
            this.buttonSelectCompanyLogo = new System.Windows.Forms.Button();
            this.buttonDatasetPreview = new System.Windows.Forms.Button();
            this.m_fileViewUserControl = new Report.Code.ModelViewController.View.UserControls.DataSetUserControls.FileViewUserControl();
            this.groupBoxReport.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languageBindingSource)).BeginInit();
            this.groupBoxReportDefinition.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Location = new System.Drawing.Point(719, 578);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 22;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // buttonToReport
            // 
            this.buttonToReport.Location = new System.Drawing.Point(400, 88);
            this.buttonToReport.Name = "buttonToReport";
            this.buttonToReport.Size = new System.Drawing.Size(30, 23);
            this.buttonToReport.TabIndex = 6;
            this.buttonToReport.Text = ">>";
            this.buttonToReport.UseVisualStyleBackColor = true;
            this.buttonToReport.Click += new System.EventHandler(this.buttonToReport_Click);
            // 
            // listLabel1
            // 
            this.listLabel1.DebugLogFilePath = "C:\\Documents and Settings\\devuser\\Application Data\\COMBIT.LOG";
            this.listLabel1.MaxRTFVersion = 65280;
            this.listLabel1.PreviewControl = null;
            this.listLabel1.Unit = combit.ListLabel15.LlUnits.Millimeter_1_100;
            // 
            // groupBoxReport
            // 
            this.groupBoxReport.Controls.Add(this.buttonDown);
            this.groupBoxReport.Controls.Add(this.buttonUp);
            this.groupBoxReport.Controls.Add(this.buttonDelete);
            this.groupBoxReport.Controls.Add(this.treeView1);
            this.groupBoxReport.Location = new System.Drawing.Point(430, 17);
            this.groupBoxReport.Name = "groupBoxReport";
            this.groupBoxReport.Size = new System.Drawing.Size(269, 590);
            this.groupBoxReport.TabIndex = 16;
            this.groupBoxReport.TabStop = false;
            this.groupBoxReport.Text = "Report";
            // 
            // buttonDown
            // 
            this.buttonDown.Image = Report.Properties.Resources.ds_movedown;
            this.buttonDown.Location = new System.Drawing.Point(232, 19);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(30, 23);
            this.buttonDown.TabIndex = 9;
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Image = Report.Properties.Resources.ds_moveup;
            this.buttonUp.Location = new System.Drawing.Point(196, 19);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(30, 23);
            this.buttonUp.TabIndex = 8;
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = Report.Properties.Resources.ds_delete;
            this.buttonDelete.Location = new System.Drawing.Point(6, 19);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(30, 23);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // treeView1
            // 
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageListCheckers;
            this.treeView1.Location = new System.Drawing.Point(6, 45);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(257, 539);
            this.treeView1.TabIndex = 10;
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // imageListCheckers
            // 
            this.imageListCheckers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCheckers.ImageStream")));
            this.imageListCheckers.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCheckers.Images.SetKeyName(0, "Unchecked.bmp");
            this.imageListCheckers.Images.SetKeyName(1, "Checked.bmp");
            this.imageListCheckers.Images.SetKeyName(2, "Indeterminate.bmp");
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Controls.Add(this.comboBoxFooterLogo);
            this.groupBoxOutput.Controls.Add(this.buttonSelectFooterLogo);
            this.groupBoxOutput.Controls.Add(this.buttonSelectFrontpageLogo);
            this.groupBoxOutput.Controls.Add(this.checkBoxShowCompanyLogo);
            this.groupBoxOutput.Controls.Add(this.checkBoxShowMeasResults);
            this.groupBoxOutput.Controls.Add(this.comboBoxLanguage);
            this.groupBoxOutput.Controls.Add(this.buttonDesign);
            this.groupBoxOutput.Controls.Add(this.checkBoxShowMarkers);
            this.groupBoxOutput.Controls.Add(this.checkBoxShowMeasSetup);
            this.groupBoxOutput.Controls.Add(this.checkBoxShowHeader);
            this.groupBoxOutput.Controls.Add(this.checkBoxOpenAfterSave);
            this.groupBoxOutput.Controls.Add(this.ButtonPrint);
            this.groupBoxOutput.Controls.Add(this.buttonSaveReport);
            this.groupBoxOutput.Controls.Add(this.buttonPreview);
            this.groupBoxOutput.Controls.Add(this.radioButtonRtf);
            this.groupBoxOutput.Controls.Add(this.radioButtonHtml);
            this.groupBoxOutput.Controls.Add(this.radioButtonPdf);
            this.groupBoxOutput.Location = new System.Drawing.Point(705, 17);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Size = new System.Drawing.Size(193, 470);
            this.groupBoxOutput.TabIndex = 17;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "Output";
            // 
            // comboBoxFooterLogo
            // 
            this.comboBoxFooterLogo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFooterLogo.FormattingEnabled = true;
            this.comboBoxFooterLogo.Location = new System.Drawing.Point(14, 120);
            this.comboBoxFooterLogo.MaxDropDownItems = 12;
            this.comboBoxFooterLogo.Name = "comboBoxFooterLogo";
            this.comboBoxFooterLogo.Size = new System.Drawing.Size(173, 21);
            this.comboBoxFooterLogo.TabIndex = 28;
            this.comboBoxFooterLogo.SelectedIndexChanged += new System.EventHandler(this.comboBoxFooterLogo_SelectedIndexChanged);
            // 
            // buttonSelectFooterLogo
            // 
            this.buttonSelectFooterLogo.Location = new System.Drawing.Point(14, 147);
            this.buttonSelectFooterLogo.Name = "buttonSelectFooterLogo";
            this.buttonSelectFooterLogo.Size = new System.Drawing.Size(123, 23);
            this.buttonSelectFooterLogo.TabIndex = 27;
            this.buttonSelectFooterLogo.Text = "Select Footer logo";
            this.buttonSelectFooterLogo.UseVisualStyleBackColor = true;
            this.buttonSelectFooterLogo.Click += new System.EventHandler(this.buttonSelectFooterLogo_Click);
            // 
            // buttonSelectFrontpageLogo
            // 
            this.buttonSelectFrontpageLogo.Location = new System.Drawing.Point(14, 199);
            this.buttonSelectFrontpageLogo.Name = "buttonSelectFrontpageLogo";
            this.buttonSelectFrontpageLogo.Size = new System.Drawing.Size(123, 23);
            this.buttonSelectFrontpageLogo.TabIndex = 26;
            this.buttonSelectFrontpageLogo.Text = "Select Frontpage logo";
            this.buttonSelectFrontpageLogo.UseVisualStyleBackColor = true;
            this.buttonSelectFrontpageLogo.Click += new System.EventHandler(this.buttonSelectCompanyLogo_Click);
            // 
            // checkBoxShowCompanyLogo
            // 
            this.checkBoxShowCompanyLogo.AutoSize = true;
            this.checkBoxShowCompanyLogo.Checked = true;
            this.checkBoxShowCompanyLogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowCompanyLogo.Location = new System.Drawing.Point(14, 176);
            this.checkBoxShowCompanyLogo.Name = "checkBoxShowCompanyLogo";
            this.checkBoxShowCompanyLogo.Size = new System.Drawing.Size(127, 17);
            this.checkBoxShowCompanyLogo.TabIndex = 25;
            this.checkBoxShowCompanyLogo.Text = "Show Frontpage logo";
            this.checkBoxShowCompanyLogo.UseMnemonic = false;
            this.checkBoxShowCompanyLogo.UseVisualStyleBackColor = true;
            this.checkBoxShowCompanyLogo.CheckedChanged += new System.EventHandler(this.checkBoxShowCompanyLogo_CheckedChanged);
            // 
            // checkBoxShowMeasResults
            // 
            this.checkBoxShowMeasResults.AutoSize = true;
            this.checkBoxShowMeasResults.Checked = true;
            this.checkBoxShowMeasResults.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowMeasResults.Location = new System.Drawing.Point(14, 71);
            this.checkBoxShowMeasResults.Name = "checkBoxShowMeasResults";
            this.checkBoxShowMeasResults.Size = new System.Drawing.Size(158, 17);
            this.checkBoxShowMeasResults.TabIndex = 23;
            this.checkBoxShowMeasResults.Text = "Show Measurement Results";
            this.checkBoxShowMeasResults.UseVisualStyleBackColor = true;
            this.checkBoxShowMeasResults.CheckedChanged += new System.EventHandler(this.checkBoxShowMeasResults_CheckedChanged);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(14, 244);
            this.comboBoxLanguage.MaxDropDownItems = 12;
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(173, 21);
            this.comboBoxLanguage.TabIndex = 22;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // buttonDesign
            // 
            this.buttonDesign.Location = new System.Drawing.Point(112, 430);
            this.buttonDesign.Name = "buttonDesign";
            this.buttonDesign.Size = new System.Drawing.Size(75, 23);
            this.buttonDesign.TabIndex = 21;
            this.buttonDesign.Text = "Design";
            this.buttonDesign.UseVisualStyleBackColor = true;
            this.buttonDesign.Visible = false;
            this.buttonDesign.Click += new System.EventHandler(this.buttonDesign_Click);
            // 
            // checkBoxShowMarkers
            // 
            this.checkBoxShowMarkers.AutoSize = true;
            this.checkBoxShowMarkers.Checked = true;
            this.checkBoxShowMarkers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowMarkers.Location = new System.Drawing.Point(14, 48);
            this.checkBoxShowMarkers.Name = "checkBoxShowMarkers";
            this.checkBoxShowMarkers.Size = new System.Drawing.Size(115, 17);
            this.checkBoxShowMarkers.TabIndex = 13;
            this.checkBoxShowMarkers.Text = "Show Marker Data";
            this.checkBoxShowMarkers.UseVisualStyleBackColor = true;
            this.checkBoxShowMarkers.CheckedChanged += new System.EventHandler(this.checkBoxShowMarkers_CheckedChanged);
            // 
            // checkBoxShowMeasSetup
            // 
            this.checkBoxShowMeasSetup.AutoSize = true;
            this.checkBoxShowMeasSetup.Checked = true;
            this.checkBoxShowMeasSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowMeasSetup.Location = new System.Drawing.Point(14, 94);
            this.checkBoxShowMeasSetup.Name = "checkBoxShowMeasSetup";
            this.checkBoxShowMeasSetup.Size = new System.Drawing.Size(161, 17);
            this.checkBoxShowMeasSetup.TabIndex = 12;
            this.checkBoxShowMeasSetup.Text = "Show Measurement Settings";
            this.checkBoxShowMeasSetup.UseVisualStyleBackColor = true;
            this.checkBoxShowMeasSetup.CheckedChanged += new System.EventHandler(this.checkBoxShowMeasSetup_CheckedChanged);
            // 
            // checkBoxShowHeader
            // 
            this.checkBoxShowHeader.AutoSize = true;
            this.checkBoxShowHeader.Checked = true;
            this.checkBoxShowHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowHeader.Location = new System.Drawing.Point(14, 25);
            this.checkBoxShowHeader.Name = "checkBoxShowHeader";
            this.checkBoxShowHeader.Size = new System.Drawing.Size(148, 17);
            this.checkBoxShowHeader.TabIndex = 11;
            this.checkBoxShowHeader.Text = "Show General Information";
            this.checkBoxShowHeader.UseVisualStyleBackColor = true;
            this.checkBoxShowHeader.CheckedChanged += new System.EventHandler(this.checkBoxShowHeader_CheckedChanged);
            // 
            // checkBoxOpenAfterSave
            // 
            this.checkBoxOpenAfterSave.AutoSize = true;
            this.checkBoxOpenAfterSave.Checked = true;
            this.checkBoxOpenAfterSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOpenAfterSave.Location = new System.Drawing.Point(14, 407);
            this.checkBoxOpenAfterSave.Name = "checkBoxOpenAfterSave";
            this.checkBoxOpenAfterSave.Size = new System.Drawing.Size(102, 17);
            this.checkBoxOpenAfterSave.TabIndex = 19;
            this.checkBoxOpenAfterSave.Text = "Open after save";
            this.checkBoxOpenAfterSave.UseVisualStyleBackColor = true;
            this.checkBoxOpenAfterSave.CheckedChanged += new System.EventHandler(this.checkBoxOpenAfterSave_CheckedChanged);
            // 
            // ButtonPrint
            // 
            this.ButtonPrint.Location = new System.Drawing.Point(14, 369);
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Size = new System.Drawing.Size(75, 23);
            this.ButtonPrint.TabIndex = 15;
            this.ButtonPrint.Text = "Print";
            this.ButtonPrint.UseVisualStyleBackColor = true;
            this.ButtonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // buttonSaveReport
            // 
            this.buttonSaveReport.Location = new System.Drawing.Point(14, 430);
            this.buttonSaveReport.Name = "buttonSaveReport";
            this.buttonSaveReport.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveReport.TabIndex = 20;
            this.buttonSaveReport.Text = "Save";
            this.buttonSaveReport.UseVisualStyleBackColor = true;
            this.buttonSaveReport.Click += new System.EventHandler(this.buttonSaveReport_Click);
            // 
            // buttonPreview
            // 
            this.buttonPreview.Location = new System.Drawing.Point(14, 340);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new System.Drawing.Size(75, 23);
            this.buttonPreview.TabIndex = 14;
            this.buttonPreview.Text = "Preview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // radioButtonRtf
            // 
            this.radioButtonRtf.AutoSize = true;
            this.radioButtonRtf.Location = new System.Drawing.Point(14, 317);
            this.radioButtonRtf.Name = "radioButtonRtf";
            this.radioButtonRtf.Size = new System.Drawing.Size(46, 17);
            this.radioButtonRtf.TabIndex = 18;
            this.radioButtonRtf.Text = "RTF";
            this.radioButtonRtf.UseVisualStyleBackColor = true;
            this.radioButtonRtf.CheckedChanged += new System.EventHandler(this.radioButtonRtf_CheckedChanged);
            // 
            // radioButtonHtml
            // 
            this.radioButtonHtml.AutoSize = true;
            this.radioButtonHtml.Location = new System.Drawing.Point(14, 294);
            this.radioButtonHtml.Name = "radioButtonHtml";
            this.radioButtonHtml.Size = new System.Drawing.Size(55, 17);
            this.radioButtonHtml.TabIndex = 17;
            this.radioButtonHtml.Text = "HTML";
            this.radioButtonHtml.UseVisualStyleBackColor = true;
            this.radioButtonHtml.CheckedChanged += new System.EventHandler(this.radioButtonHtml_CheckedChanged);
            // 
            // radioButtonPdf
            // 
            this.radioButtonPdf.AutoSize = true;
            this.radioButtonPdf.Checked = true;
            this.radioButtonPdf.Location = new System.Drawing.Point(14, 271);
            this.radioButtonPdf.Name = "radioButtonPdf";
            this.radioButtonPdf.Size = new System.Drawing.Size(46, 17);
            this.radioButtonPdf.TabIndex = 16;
            this.radioButtonPdf.TabStop = true;
            this.radioButtonPdf.Text = "PDF";
            this.radioButtonPdf.UseVisualStyleBackColor = true;
            this.radioButtonPdf.CheckedChanged += new System.EventHandler(this.radioButtonPdf_CheckedChanged);
            // 
            // languageBindingSource
            // 
            this.languageBindingSource.DataSource = typeof(Report.Code.ModelViewController.Model.ComboBoxBinding.Language);
            // 
            // radioButtonXml
            // 
            this.radioButtonXml.AutoSize = true;
            this.radioButtonXml.Location = new System.Drawing.Point(14, 114);
            this.radioButtonXml.Name = "radioButtonXml";
            this.radioButtonXml.Size = new System.Drawing.Size(47, 17);
            this.radioButtonXml.TabIndex = 15;
            this.radioButtonXml.Text = "XML";
            this.radioButtonXml.UseVisualStyleBackColor = true;
            // 
            // buttonSaveReportDefinition
            // 
            this.buttonSaveReportDefinition.Location = new System.Drawing.Point(14, 48);
            this.buttonSaveReportDefinition.Name = "buttonSaveReportDefinition";
            this.buttonSaveReportDefinition.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveReportDefinition.TabIndex = 23;
            this.buttonSaveReportDefinition.Text = "Save";
            this.buttonSaveReportDefinition.UseVisualStyleBackColor = true;
            this.buttonSaveReportDefinition.Click += new System.EventHandler(this.buttonSaveReportDefinition_Click);
            // 
            // saveReportDefintionDialog
            // 
            this.saveReportDefintionDialog.Filter = "Report Definition XML file (*.xml)|*.xml";
            // 
            // buttonLoadReportDefinition
            // 
            this.buttonLoadReportDefinition.Location = new System.Drawing.Point(14, 19);
            this.buttonLoadReportDefinition.Name = "buttonLoadReportDefinition";
            this.buttonLoadReportDefinition.Size = new System.Drawing.Size(75, 23);
            this.buttonLoadReportDefinition.TabIndex = 24;
            this.buttonLoadReportDefinition.Text = "Load";
            this.buttonLoadReportDefinition.UseVisualStyleBackColor = true;
            this.buttonLoadReportDefinition.Click += new System.EventHandler(this.buttonLoadReportDefinition_Click);
            // 
            // openReportDefintionDialog
            // 
            this.openReportDefintionDialog.Filter = "Report Definition XML file (*.xml)|*.xml";
            // 
            // groupBoxReportDefinition
            // 
            this.groupBoxReportDefinition.Controls.Add(this.buttonSaveReportDefinition);
            this.groupBoxReportDefinition.Controls.Add(this.buttonLoadReportDefinition);
            this.groupBoxReportDefinition.Location = new System.Drawing.Point(705, 493);
            this.groupBoxReportDefinition.Name = "groupBoxReportDefinition";
            this.groupBoxReportDefinition.Size = new System.Drawing.Size(193, 79);
            this.groupBoxReportDefinition.TabIndex = 25;
            this.groupBoxReportDefinition.TabStop = false;
            this.groupBoxReportDefinition.Text = "Report Definition";
            // 
            // openCompanyLogoDialog
            // 
            this.openCompanyLogoDialog.Filter = "All Graphic Files|*.bmp;*.jpg;*png|Graphic Files (*.BMP)|*.bmp|Graphic Files (*.JPG)|*.jpg|Graphic Files (*.PNG)|*.png";
            // 
            // buttonSelectCompanyLogo
            // 
            this.buttonSelectCompanyLogo.Location = new System.Drawing.Point(0, 0);
            this.buttonSelectCompanyLogo.Name = "buttonSelectCompanyLogo";
            this.buttonSelectCompanyLogo.Size = new System.Drawing.Size(75, 23);
            this.buttonSelectCompanyLogo.TabIndex = 0;
            // 
            // buttonDatasetPreview
            // 
            this.buttonDatasetPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDatasetPreview.BackgroundImage")));
            this.buttonDatasetPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonDatasetPreview.Location = new System.Drawing.Point(400, 117);
            this.buttonDatasetPreview.Name = "buttonDatasetPreview";
            this.buttonDatasetPreview.Size = new System.Drawing.Size(30, 23);
            this.buttonDatasetPreview.TabIndex = 26;
            this.buttonDatasetPreview.UseVisualStyleBackColor = true;
            this.buttonDatasetPreview.Click += new System.EventHandler(this.buttonDatasetPreview_Click);
            // 
            // m_fileViewUserControl
            // 
            this.m_fileViewUserControl.Location = new System.Drawing.Point(12, 12);
            this.m_fileViewUserControl.Name = "m_fileViewUserControl";
            this.m_fileViewUserControl.Size = new System.Drawing.Size(418, 595);
            this.m_fileViewUserControl.TabIndex = 1;
            // 
            // MeasReportGenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 619);
            this.Controls.Add(this.buttonDatasetPreview);
            this.Controls.Add(this.buttonToReport);
            this.Controls.Add(this.groupBoxReportDefinition);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.groupBoxReport);
            this.Controls.Add(this.m_fileViewUserControl);
            this.Controls.Add(this.m_buttonClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(941, 653);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(941, 653);
            this.Name = "MeasReportGenForm";
            this.Text = "Report Generator";
            this.Shown += new System.EventHandler(this.MeasReportGenForm_Shown);
            this.groupBoxReport.ResumeLayout(false);
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.languageBindingSource)).EndInit();
            this.groupBoxReportDefinition.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
