#region Using Directives

using System;

#endregion

namespace Report.Code.ModelViewController.Controller.Exceptions {
	/// <summary>
	/// Exception falls das Passwort eines geschuetzten Datensatzes falsch ist.
	/// </summary>
	class InvalidPasswordException : Exception {
		#region Constructor

		/// <summary>
		/// Gibt die empfangene Meldung zurueck.
		/// </summary>
		/// <param name="message"> Meldung </param>
		public InvalidPasswordException(String message)
			: base(message) {
		}

		#endregion
	}
}
