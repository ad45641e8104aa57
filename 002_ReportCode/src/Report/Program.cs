/*
 * Starts the application: builds the main form, one FileEntriesDataSource and a root
 * TreeDirectory, connects the file, tree and report controllers to them, then runs the form's
 * message loop. The data source is shared by the tree and file view controllers, and the tree by
 * the tree and report controllers. Any exception while building or running ends in a single error
 * box, after which Main returns.
 */
using System;
using System.Windows.Forms;

using Report.Code.ModelViewController.Controller.Interfaces;
using Report.Code.ModelViewController.Controller;
using Report.Code.ModelViewController.Model;
using WizardSetEditor.Code.ModelViewController.Model;
using Report.Code.ModelViewController.View.Forms;
using Report.Code.FioLayer.Interfaces;
using Report.Code.FioLayer;
using Report.Code.Util;

namespace Report
{
	/// <summary>
	/// main (MVC, 'composition point')
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// main entry-point
		/// </summary>
		[STAThread]
        static void Main( string[] args )
		{   
			try
			{
                
				IFioLib lib = new FioLib();
				
				// Both settings must come before the first form is created, hence ahead of
				// MeasReportGenForm.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				
				MeasReportGenForm		 				form = new MeasReportGenForm();
				FileEntriesDataSource	 				fileDataSource = new FileEntriesDataSource();
	
				TreeDirectory		 					tree = new TreeDirectory("Report", "Report", TreeContent.CheckStatus.Checked, true);
				TreeController		 					treeController = new TreeController(form, fileDataSource, tree, lib);
				
				// tell form to attach listeners to user controls
				form.Connect();
				
				// init the controllers
				IController fileViewController  = new FileViewController(form, fileDataSource);
				fileViewController.Connect();
				
				treeController.Connect();
				
				ReportController reportController  = new ReportController(form, tree);
				reportController.Connect();
  
                // Only the first argument is read, as the form's initial directory.
                if (args.Length > 0)
                {
                    form.InitialDirectory = args[0];
                }

				Application.Run(form);
				
			}
			catch (Exception e)
			{
				MessageBox.Show( "Unknown Error occurred:" + ExceptionInformation.GetBaseExceptionInformation (e), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
