#region Using Directives

using Report.Code.FioLayer.Interfaces;
using Report.Code.ModelViewController.Controller.Exceptions;

#endregion

namespace Report.Code.ModelViewController.Controller.Interfaces {
	/// <summary>
	/// Controller Interface
	/// </summary>
	interface IController {
		/// <summary>
		/// Die Funktion legt sich das letzte Handle des FioLib-Wrappers an.
		/// </summary>
		void Connect();
	}
}
