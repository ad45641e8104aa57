/*
 * Builds the model, the main view and the controller that joins them, gives the view its
 * controller, then runs the main window's message loop.
 */
using System;
using System.Windows.Forms;

namespace GeoTagMapping
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GeoTagMapping.Code.Model.Model model = new GeoTagMapping.Code.Model.Model();
            GeoTagMapping.Code.View.View view = new GeoTagMapping.Code.View.View();
            GeoTagMapping.Code.Controller.Controller controller = new GeoTagMapping.Code.Controller.Controller(model, view);
            // The view needs its controller before the loop starts and the window can raise
            // events.
            view.SetController(controller);

            // The application ends when this main window closes.
            Application.Run(view.MainView);
        }
    }
}
