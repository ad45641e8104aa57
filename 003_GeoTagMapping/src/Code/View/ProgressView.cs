using System;
using System.Windows.Forms;

using GeoTagMapping.Code.Controller;

namespace GeoTagMapping.Code.View
{
    /// <summary>
    /// Shown modally while KmzCore writes the map.
    /// </summary>
    public partial class ProgressView : Form
    {
        private KmzController mControl;

        public ProgressView()
        {
            InitializeComponent();
        }

        public void SetController(KmzController control)
        {
            mControl = control;
        }
    }
}
