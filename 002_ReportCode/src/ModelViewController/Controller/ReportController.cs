using Report.Code.ModelViewController.Model;
using Report.Code.Shared;
using Report.Code.ModelViewController.View.Forms;

namespace Report.Code.ModelViewController.Controller
{
    /// <summary>
    /// Makes the report from the checked entries of the tree that it shares with TreeController,
    /// through the viewer program and List &amp; Label on the form.
    /// </summary>
    internal partial class ReportController
    {
        public ReportController(MeasReportGenForm form, TreeDirectory tree)
        {
            m_form = form;
            m_treeRoot = tree;
            wmc = new WindowMessageClient();
        }

        public void Connect()
        {
            m_form.SaveReport += SaveReport;
            m_form.PreviewReport += PreviewReport;
            m_form.PrintReport += PrintReport;
            m_form.DesignReport += DesignReport;
        }

        private MeasReportGenForm m_form;
        private TreeDirectory m_treeRoot;
        private WindowMessageClient wmc;
    }
}
