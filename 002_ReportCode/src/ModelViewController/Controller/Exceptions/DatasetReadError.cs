#region Using Directives

using System;

#endregion

namespace Report.Code.ModelViewController.Controller.Exceptions {
	/// <summary>
	/// Exception falls ein Datensatz nicht gelesen werden kann.
	/// </summary>
	class DatasetReadError : Exception {
		#region Constructor

		/// <summary>
		/// Gibt die empfangene Meldung zurueck.
		/// </summary>
		/// <param name="message"> Meldung </param>
		public DatasetReadError(String message)
			: base(message) {
		}

		#endregion
	}
}
