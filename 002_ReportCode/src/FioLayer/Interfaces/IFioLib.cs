#region Using Directives

using System;

#endregion

namespace Report.Code.FioLayer.Interfaces {
	/// <summary>
	/// Wrapper für FIOLIB.DLL.
	/// </summary>
	public interface IFioLib {
		/// <summary>
		/// Lädt eine vorhandene XML-Datei in einen Datensatz.
		/// </summary>
		/// <param name="filename">
		///		Dateiname der zu ladenden XML-Datei.
		/// </param> 
		/// <param name="password">
		///		Passwort der zu ladenden XML-Datei.
		/// </param>
		void DatasetXmlLoadFile(string fileName, string password);
		/// <summary>
		/// Datensatz entladen.
		/// </summary>
		/// <remarks>
		///		Methode sollte verwendet werden, nachdem von einer XML-Datei gelesen
		///		wurde. Bei neuen S22-Versionen sollte der Datensatz entladen werden,
		///		um Speicherprobleme zu verhindern.
		/// </remarks>
		void DatasetUnloadFile();
		/// <summary>
		/// Gibt den Tag zurück an dem die Datensätze aufgenommen wurden.
		/// </summary>
		short DatasetXmlGetDateDay();
		/// <summary>
		/// Gibt den Monat zurück an dem die Datensätze aufgenommen wurden.
		/// </summary>
		short DatasetXmlGetDateMonth();
		/// <summary>
		/// Gibt das Jahr zurück an dem die Datensätze aufgenommen wurden.
		/// </summary>
		short DatasetXmlGetDateYear();
		/// <summary>
		/// Gibt die Stunde zurück zu der die Datensätze aufgenommen wurden.
		/// </summary>
		short DatasetXmlGetTimeHour();
		/// <summary>
		/// Gibt die Minute zurück zu der die Datensätze aufgenommen wurden.
		/// </summary>
		short DatasetXmlGetTimeMinute();
		/// <summary>
		/// Gibt die Sekunde zurück zu der die Datensätze aufgenommen wurden.
		/// </summary>
		short DatasetXmlGetTimeSecond();
		/// <summary>
		/// Gibt die Modelnummer des Gerätes zurück, mit dem die Datensätze
		/// aufgenommen wurden.
		/// </summary>
		string DatasetXmlGetModelNumber();
		/// <summary>
		/// Gibt die Seriennummer des Gerätes zurück, mit dem die Datensätze
		/// aufgenommen wurden.
		/// </summary>
		string DatasetXmlGetSerialNumber();
		/// <summary>
		/// Gibt die Version der S22-Software zurück, mit der die Datensätze aufgenommen wurden.
		/// </summary>
		string DatasetXmlGetSoftwareVersion();
		/// <summary>
		/// Ungleich 0 wenn gültige GPS-Daten vorhanden sind.
		/// </summary>
		short DatasetXmlGetGpsDataIsValid();
		/// <summary>
		/// Gibt die Grad Breitengrad zurück.
		/// </summary>
		int DatasetXmlGetLatitudeDegrees();
		/// <summary>
		/// Gibt die Minuten Breitengrad zurück.
		/// </summary>
		int DatasetXmlGetLatitudeMinutes();
		/// <summary>
		/// Gibt die Winkelsekunden Breitengrad zurück.
		/// </summary>
		double DatasetXmlGetLatitudeSeconds();
		/// <summary>
		/// Ungleich 0 wenn Breitengrad ist negativ ist, ansonsten 0.
		/// </summary>
		short DatasetXmlGetLatitudeNegative();
		/// <summary>
		/// Gibt die Grad Längengrad zurück.
		/// </summary>
		int DatasetXmlGetLongitudeDegrees();
		/// <summary>
		/// Gibt die Minuten Längengrad zurück.
		/// </summary>
		int DatasetXmlGetLongitudeMinutes();
		/// <summary>
		/// Gibt die Winkelsekunden Längengrad zurück.
		/// </summary>
		double DatasetXmlGetLongitudeSeconds();
		/// <summary>
		/// Ungleich 0 wenn Längengrad ist negativ ist, ansonsten 0.
		/// </summary>
		short DatasetXmlGetLongitudeNegative();
		/// <summary>
		/// Gibt die Höhe in Metern zurück.
		/// </summary>
		double DatasetXmlGetAltitudeInMeters();
		/// <summary>
		/// Gibt den Namen der gemessenen Liegenschaft zurück.
		/// </summary>
		string DatasetXmlGetSiteName();
		/// <summary>
		/// Gibt die in der Liegenschafts-Information vermerkten Kommentare bzw.
		/// zur Messung vermerkten Bemerkungen zurück.
		/// </summary>
		string DatasetXmlGetComments();
		/// <summary>
		/// Gibt den Namen des Prüfers zurück.
		/// </summary>
		string DatasetXmlGetUserName();
		/// <summary>
		/// Diese Methode überprüft die Modelnummer des Gerätes, welches die
		/// in der XML-Datei gespeicherten Daten aufgenommen hat. 0 falls korrekt
		/// ein anderer Wert falls ungleich.
		/// </summary>
		/// <param name="filename">
		///		Dateiname der zu überprüfenden XML-Datei.
		/// </param>
		short DatasetCheckModelNumber(string fileName);
		/// <summary>
		/// Diese Methode überprüft, ob der Datensatz ein Passwort enthält.
		/// True falls der  Datensatz ein Passwort enthält, ansonsten false.
		/// </summary>
		/// <param name="filename">
		///		Dateiname der XML-Datei. 
		/// </param>
		bool DatasetContainsPassword(string fileName);
		/// <summary>
		/// Diese Methode überprüft, ob ein zu überprüfendes Passwort korrekt ist.
		/// Gibt true falls das Passwort korrekt ist oder wenn der Datensatz kein
		/// Passwort enthält, ansonsten false.
		/// </summary>
		/// <param name="filename">
		///		Dateiname der XML-Datei. 
		/// </param>
		/// <param name="password">
		///		Passwort des Datensatzes. 
		/// </param> 
		bool DatasetVerifyPassword(string fileName, string password);
		/// <summary>
		/// Rückgabe des Bildschirmfotos, welches während des Messvorgangs
		/// aufgenommen wurde.
		/// </summary>
		byte[] DatasetGetScreenShotData();
		/// <summary>
		/// Läd eine XML-Datei
		/// </summary>
		/// <param name="filename">Dateiname der XML-Datei</param>
		void LoadDataSetFromFile(string filename, string password);

		/// <summary>
		/// Gibt einen String vom Messgerät zurück
		/// </summary>
		/// <param name="ID">ID des Strings</param>
		/// <returns>String auf Sprache des Messgeräts</returns>
		/// <remarks>Achung: Lademethode muss zuvor verwendet werden.</remarks>
		String GetString(int ID);
	}
}
