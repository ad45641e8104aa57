#region Using Directives

using System;

#endregion

namespace Report.Code.ModelViewController.Controller.Exceptions {
	/// <summary>
	/// Exception falls inkompatible Datei geladen werden soll.
	/// </summary>
	class InvalidModelNumberException : Exception {
		#region Constructor

		/// <summary>
		/// Gibt die empfangene Meldung zurueck.
		/// </summary>
		/// <param name="message"> Meldung </param>
		public InvalidModelNumberException(String message)
			: base(message) {
		}

		#endregion
	}
}
