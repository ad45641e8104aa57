/*
 * Holds one file entry as an image plus name, size and time already kept as strings, together with
 * a password. The constructor stores each argument as given, and every value can later be replaced
 * through its read-write property.
 */
using System.Drawing;
using Report.Code.ModelViewController.Model.Interfaces;

namespace Report.Code.ModelViewController.Model
{
    partial class FileEntryImpl : IFileEntry
    {
        private Image m_image;
        private string m_name;
        private string m_size;
        private string m_time;
        private string m_password;
		

		public FileEntryImpl(Image image, string name, string size, string time)
        {
            m_image = image;
            m_name = name;
            m_size = size;
            m_time = time;
			// The password is not a constructor argument, so it starts as an empty string rather
			// than null until PassWord is set.
			m_password = "";
		}

        #region Properties 
        public Image image { get { return m_image; } set { m_image = value; } }
        public string Name { get { return m_name; } set { m_name = value; } }
        public string Size { get { return m_size; } set { m_size = value; } }
        public string Time { get { return m_time; } set { m_time = value; } }
		public string PassWord { get { return m_password; } set { m_password = value; } }

		#endregion

	}
}
