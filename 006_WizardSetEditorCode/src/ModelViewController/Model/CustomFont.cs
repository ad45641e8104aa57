/*
 * Defines the three fixed font choices for measurement text. Each choice bundles a display name, a
 * stored name, a number and four fonts: regular, large, extra large and prepare-measurement. The
 * instances are built once as static fields from system fonts and from
 * Core.Instance().FontProvider. The private constructor keeps other code from creating more, and
 * CustomFontBindingList finds them by Number (0, 1, 2) or by Name.
 */
using System.Drawing;
using WizardSetEditor.Code.CoreCode;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    public class CustomFont
    {
	    #region Fields

	    private string m_name;
	    private string m_displayName;
	    private int m_number;
	    private Font m_font;
	    private Font m_largeFont;
	    private Font m_extraLargeFont;
	    private Font m_prepareMeasurementFont;

	    /// <summary>
	    /// These are declared above SIMSUN_FONT and GULIM_FONT because static initializers run in
	    /// textual order; moved below them, they would still be null when passed in. Each one
	    /// serves as both the extra large font and the prepare-measurement font of its family.
	    /// </summary>
	    private static Font s_largeFontSimSun = Core.Instance().FontProvider.GetFontSimSun(16, FontStyle.Bold);
	    private static Font s_largeFontGulim = Core.Instance().FontProvider.GetFontGulim(16, FontStyle.Bold);
	    public static CustomFont SANSSERIF_FONT = new CustomFont("Instrument", "Sans Serif", 0, new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0),
		    new Font("Microsoft Sans Serif", 14, FontStyle.Bold, GraphicsUnit.Point, 0),
			new Font("Microsoft Sans Serif", 16, FontStyle.Bold, GraphicsUnit.Point, 0),
			Core.Instance().FontProvider.GetFontBenchmark(16, FontStyle.Bold)
        );
	    public static CustomFont SIMSUN_FONT = new CustomFont("Chinese/Japanese", "Simsun", 1, Core.Instance().FontProvider.GetFontSimSun(12, FontStyle.Regular),
		    Core.Instance().FontProvider.GetFontSimSun(14, FontStyle.Bold),
			s_largeFontSimSun,
			s_largeFontSimSun
			);
	    public static CustomFont GULIM_FONT = new CustomFont("Korean", "Gulim", 2, Core.Instance().FontProvider.GetFontGulim(12, FontStyle.Regular),
		    Core.Instance().FontProvider.GetFontGulim(14, FontStyle.Bold),
			s_largeFontGulim,
			s_largeFontGulim
			);
	    #endregion

	    #region Properties

	    public string Name 
	    {get{return m_name;}}

	    public string DisplayName
	    {get{return m_displayName;}}

        public int Number
        {get{return m_number;}}

	    public Font Font
	    {get{return m_font;}}

	    public Font LargeFont
	    {get{return m_largeFont;}}

        public Font ExtraLargeFont
        {
            get
            {
                return m_extraLargeFont;
            }
        }

	    public Font PrepareMeasurementFont
	    {get{return m_prepareMeasurementFont;}}

	    #endregion

	    #region Class Methods
	    /// <summary>
	    /// Note that displayName comes before name, so SANSSERIF_FONT gets Name "Sans Serif" and
	    /// DisplayName "Instrument".
	    /// </summary>
	    private CustomFont(string displayName, string name, int number, Font font, Font largeFont, Font extraLargeFont, Font previewPrepareMeasurementFont)
	    {
		    m_name = name;
		    m_displayName = displayName;
            m_number = number; 
		    m_font = font;
            m_largeFont = largeFont;
            m_extraLargeFont = extraLargeFont;
            m_prepareMeasurementFont = previewPrepareMeasurementFont;

	    }

	    /// <summary>
	    /// Returns the display name, so list controls bound to these fonts show it instead of the
	    /// type name.
	    /// </summary>
	    public override string ToString()
	    {
		    return m_displayName;
	    }

	    #endregion


    }
}
