/*
 * Holds the report options as a plain mutable object: flags for which sections, footers and
 * front-page picture appear, the language, two picture file names and the front-page picture size.
 * The constructor sets every field at once from its parameters, and each property reads or writes
 * one backing field without any check.
 */
#region Using Directives

using System.Windows.Forms;
#endregion

namespace Report.Code.ModelViewController.Model {
	/// <summary>
	/// Berichtsoptionen
	/// </summary>
	public class ReportSettings {
		#region Public Accessors

		public bool ShowHeader {
			get { return m_ShowHeader; }
			set { m_ShowHeader = value; }
		}

		public bool ShowMeasSetup {
			get { return m_ShowMeasSetup; }
			set { m_ShowMeasSetup = value; }
		}

		public bool ShowMeasResults {
			get { return m_ShowMeasResults; }
			set { m_ShowMeasResults = value; }
		}

		public bool ShowMarkers {
			get { return m_ShowMarkers; }
			set { m_ShowMarkers = value; }
		}

		public string Language {
			get { return m_Language; }
			set { m_Language = value; }
		}

		public bool ShowRSFooter {
			get { return m_ShowRSFooter; }
			set { m_ShowRSFooter = value; }
		}

		public bool ShowCompanyFooter {
			get { return m_ShowCompanyFooter; }
			set { m_ShowCompanyFooter = value; }
		}

		/// <summary>
		/// Stores only the file name; no file is opened or checked here.
		/// </summary>
		public string FooterPictureFilename {
			get { return m_FooterPictureFilename; }
			set { m_FooterPictureFilename = value; }
		}

		public bool ShowFrontPagePicture {
			get { return m_ShowFrontPagePicture; }
			set { m_ShowFrontPagePicture = value; }
		}

		public string FrontPagePictureFilename {
			get { return m_FrontPagePictureFilename; }
			set { m_FrontPagePictureFilename = value; }
		}

		/// <summary>
		/// Width and height are kept exactly as given, with no unit or range check, so zero or
		/// negative values pass through unchanged.
		/// </summary>
		public double FrontPagePictureWidth {
			get { return m_FrontPagePictureWidth; }
			set { m_FrontPagePictureWidth = value; }
		}

		public double FrontPagePictureHeight {
			get { return m_FrontPagePictureHeight; }
			set { m_FrontPagePictureHeight = value; }
		}
		#endregion

		#region Private Members

		// Datenfelder für Berichtsoptionen
		private bool m_ShowHeader = false;
		private bool m_ShowMeasSetup = false;
		private bool m_ShowMeasResults = false;
		private bool m_ShowMarkers = false;
		/// <summary>
		/// The string fields start as null, and the constructor copies whatever it receives, so a
		/// null argument stays null.
		/// </summary>
		private string m_Language;
		private bool m_ShowRSFooter = false;
		private bool m_ShowCompanyFooter = false;
		private string m_FooterPictureFilename;
		private bool m_ShowFrontPagePicture = false;
		private string m_FrontPagePictureFilename;
		private double m_FrontPagePictureWidth;
		private double m_FrontPagePictureHeight;
		#endregion

		#region Constructor

		/// <summary>
		/// Parameters map one to one onto the fields. There are twelve positional arguments, seven
		/// of them bool, and swapping two bools still compiles, so callers must keep this order.
		/// </summary>
		public ReportSettings(bool ShowHeader, bool ShowMeasSetup, bool ShowMeasResults, bool ShowMarkers, string Language, bool ShowRSFooter, bool ShowCompanyFooter,
		                      string FooterPictureFilename, bool ShowFrontPagePicture, string FrontPagePictureFilename, double FrontPagePictureWidth,
		                      double FrontPagePictureHeight) {
			this.m_ShowHeader = ShowHeader;
			this.m_ShowMeasSetup = ShowMeasSetup;
			this.m_ShowMeasResults = ShowMeasResults;
			this.m_ShowMarkers = ShowMarkers;
			this.m_Language = Language;
			this.m_ShowRSFooter = ShowRSFooter;
			this.m_ShowCompanyFooter = ShowCompanyFooter;
			this.m_FooterPictureFilename = FooterPictureFilename;
			this.m_ShowFrontPagePicture = ShowFrontPagePicture;
			this.m_FrontPagePictureFilename = FrontPagePictureFilename;
			this.m_FrontPagePictureWidth = FrontPagePictureWidth;
			this.m_FrontPagePictureHeight = FrontPagePictureHeight;
		}
		#endregion
	}
}
