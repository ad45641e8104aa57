using System;
using System.Globalization;
using System.Xml;

namespace GeoTagMapping.Code.Model.Gpx
{
    /// <summary>
    /// One position of a GPX file. The grid shows the public properties as columns, in this order.
    /// GPX 1.1 has no level or frequency: they are read from the point's extensions, the children
    /// &lt;level&gt; (dBm) and &lt;frequency&gt; (as the file writes it), any namespace, invariant
    /// numbers. A point without a level has a null Level, without a frequency 0.
    /// </summary>
    public class GpsInfo
    {
        private bool mEnabled = true;
        private double mLatitude;
        private double mLongitude;
        private double? mLevel;
        private string mName;
        private string mDescription;
        private double mFrequency;
        private string mCreator;

        public GpsInfo(WayPointType point, string creator)
        {
            mLatitude = (double)point.lat;
            mLongitude = (double)point.lon;
            mName = point.name;
            mDescription = point.desc;
            mCreator = creator;

            if(point.extensions != null && point.extensions.Any != null)
            {
                foreach(XmlElement element in point.extensions.Any)
                {
                    if(element.LocalName == "level")
                    {
                        mLevel = Double.Parse(element.InnerText, CultureInfo.InvariantCulture);
                    }
                    else if(element.LocalName == "frequency")
                    {
                        mFrequency = Double.Parse(element.InnerText, CultureInfo.InvariantCulture);
                    }
                }
            }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; }
        }

        public double Latitude
        {
            get { return mLatitude; }
        }

        public double Longitude
        {
            get { return mLongitude; }
        }

        public double? Level
        {
            get { return mLevel; }
        }

        public string Name
        {
            get { return mName; }
        }

        public string Description
        {
            get { return mDescription; }
        }

        public double Frequency
        {
            get { return mFrequency; }
        }

        public string Creator
        {
            get { return mCreator; }
        }
    }
}
