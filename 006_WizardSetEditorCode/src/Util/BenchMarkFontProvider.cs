using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using WizardSetEditor.Properties;

namespace WizardSetEditor.Code.Util
{
    /// <summary>
    /// Gives the fonts that the instrument draws with (its own benchmark font, SimSun for Chinese and
    /// Japanese, Gulim for Korean), loaded from the font files embedded in the resources.
    /// </summary>
    public class BenchMarkFontProvider
    {
        private readonly PrivateFontCollection m_fonts = new PrivateFontCollection();
        private readonly FontFamily m_simSun;
        private readonly FontFamily m_gulim;
        private readonly FontFamily m_benchmark;

        public BenchMarkFontProvider()
        {
            m_simSun = AddFont(Resources.simsun);
            m_gulim = AddFont(Resources.gulim);
            m_benchmark = AddFont(Resources.UTCDWG_B_ORION);
        }

        public Font GetFontSimSun(float size, FontStyle style)
        {
            return GetFont(m_simSun, size, style);
        }

        public Font GetFontGulim(float size, FontStyle style)
        {
            return GetFont(m_gulim, size, style);
        }

        public Font GetFontBenchmark(float size, FontStyle style)
        {
            return GetFont(m_benchmark, size, style);
        }

        /// <summary>
        /// libgdiplus (Mono) cannot measure a font made from a private collection's family, so the
        /// font is made by the family's name, which an installed font of that family serves.
        /// </summary>
        private static Font GetFont(FontFamily family, float size, FontStyle style)
        {
            return new Font(family.Name, size, style);
        }

        /// <summary>
        /// Adds a font file to the collection and returns its family.
        /// </summary>
        private FontFamily AddFont(byte[] fontFile)
        {
            // The collection reads the font from this memory while it is in use, so it is never freed.
            IntPtr data = Marshal.AllocCoTaskMem(fontFile.Length);
            Marshal.Copy(fontFile, 0, data, fontFile.Length);
            m_fonts.AddMemoryFont(data, fontFile.Length);
            return m_fonts.Families[m_fonts.Families.Length - 1];
        }
    }
}
