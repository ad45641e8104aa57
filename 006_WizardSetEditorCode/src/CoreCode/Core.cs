using System.Text;
using WizardSetEditor.Code.ModelViewController.Model;
using System.Windows.Forms;
using System.Resources;
using WizardSetEditor.Code.View.Forms;
using System.Globalization;
using WizardSetEditor.Code.Util;

namespace WizardSetEditor.Code.CoreCode
{
  class Core
  {
    private static Core s_Core = null;

    /// <summary>
    /// The invariant culture makes every lookup read the neutral resources, whatever the user's
    /// culture.
    /// </summary>
    private CultureInfo m_CurrentCulture =
      CultureInfo.InvariantCulture;

    private ResourceManager m_resourceManager =
      new ResourceManager("WizardSetEditor.ola",
      typeof(WizardDefEditorForm).Assembly);


    private bool m_dataChanged;

    private BenchMarkFontProvider m_pFontProvider = new BenchMarkFontProvider();
    private WizardErrorProvider m_errorProvider = new WizardErrorProvider();
    private CalibrationTypeWrapper m_calTypeWrapper = new CalibrationTypeWrapper();

    public BenchMarkFontProvider FontProvider { get { return m_pFontProvider; } }
    /// <summary>
    /// Extension filter string that can be used in OpenFileDialog etc.
    /// </summary>
    public string DataSetExtensionFilter { get { return "*.set"; } }

    public WizardErrorProvider ErrorProvider { get { return m_errorProvider; } }

    /// <summary>
    /// The first call creates the shared instance. Later calls return that same one.
    /// </summary>
    public static Core Instance()
    {
      if (s_Core == null)
      {
        s_Core = new Core();
      }
      return s_Core;
    }

    public Core()
    {

    }

    
    /// <summary>
    /// Query function that allows the caller to check if the data is changed.
    /// </summary>
    public bool DataChanged
    {
      get { return m_dataChanged; }
      set { m_dataChanged = value; }
    }

    public CalibrationTypeWrapper CalibrationType
    {
      get { return m_calTypeWrapper; }
    }

    /// <summary>
    /// Allows the creator of this class to query the value associated with the supplied identifier.
    /// </summary>
    /// <param name="identifier">Identifier name.</param>
    /// <returns>The value found in the table mapped by the identifier.</returns>
    public string GetString(string identifier)
    {
      string value = m_resourceManager.GetString(identifier, m_CurrentCulture);
      // A missing identifier gives an empty string rather than null, so callers can use the result
      // directly.
      if (value == null)
      {
        value = "";
      }
      return value;
    }

  }
}
