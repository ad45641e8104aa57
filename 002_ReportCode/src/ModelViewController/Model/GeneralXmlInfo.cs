/*
 * Holds general metadata as plain read-write properties with no validation or conversion: model
 * and serial numbers, length unit, GPS validity, position and altitude, site name, comments, user
 * name and software version. The constructor only clears GeneralXmlInfoFilled. Every other field
 * keeps its default, null for strings and zero for numbers, until a caller sets it.
 */
using System;

namespace Report.Code.ModelViewController.Model
{
    class GeneralXmlInfo
    {
        public GeneralXmlInfo()
        {
            GeneralXmlInfoFilled = false;
        }

        /// <summary>
        /// This flag changes only when a caller sets it. Setting any other property leaves it
        /// untouched, so a caller that fills the fields must also set the flag itself.
        /// </summary>
        public bool GeneralXmlInfoFilled { get { return m_GeneralXmlInfoFilled; } set { m_GeneralXmlInfoFilled = value; } }
        public String ModelNumber { get { return m_ModelNumber; } set { m_ModelNumber = value; } }
        public String SerialNumber { get { return m_SerialNumber; } set { m_SerialNumber = value; } }
        public short LengthUnit { get { return m_LengthUnit; } set { m_LengthUnit = value; } }
        /// <summary>
        /// Kept as a short rather than a bool. Nothing here reads it, so the position properties
        /// are stored whether or not it marks the data as valid.
        /// </summary>
        public short GpsDataIsValid { get { return m_GpsDataIsValid; } set { m_GpsDataIsValid = value; } }
        /// <summary>
        /// Latitude is split into whole degrees, whole minutes and fractional seconds. Its sign is
        /// held separately in LatitudeNegative, not in the degree count.
        /// </summary>
        public int LatitudeDegrees { get { return m_LatitudeDegrees; } set { m_LatitudeDegrees = value; } }
        public int LatitudeMinutes { get { return m_LatitudeMinutes; } set { m_LatitudeMinutes = value; } }
        public double LatitudeSeconds { get { return m_LatitudeSeconds; } set { m_LatitudeSeconds = value; } }
        public short LatitudeNegative { get { return m_LatitudeNegative; } set { m_LatitudeNegative = value; } }
        /// <summary>
        /// Longitude uses the same degrees, minutes, seconds and separate sign layout as latitude.
        /// </summary>
        public int LongitudeDegrees { get { return m_LongitudeDegrees; } set { m_LongitudeDegrees = value; } }
        public int LongitudeMinutes { get { return m_LongitudeMinutes; } set { m_LongitudeMinutes = value; } }
        public double LongitudeSeconds { get { return m_LongitudeSeconds; } set { m_LongitudeSeconds = value; } }
        public short LongitudeNegative { get { return m_LongitudeNegative; } set { m_LongitudeNegative = value; } }
        public double AltitudeInMeters { get { return m_AltitudeInMeters; } set { m_AltitudeInMeters = value; } }
        public String SiteName { get { return m_SiteName; } set { m_SiteName = value; } }
        public String Comments { get { return m_Comments; } set { m_Comments = value; } }
        public String UserName { get { return m_UserName; } set { m_UserName = value; } }
        public String SoftwareVersion { get { return m_SoftwareVersion; } set { m_SoftwareVersion = value; } }

        /// <summary>
        /// These backing fields are reached only through the properties above, and no property adds
        /// any logic.
        /// </summary>
        private bool m_GeneralXmlInfoFilled;
        private String m_ModelNumber;
        private String m_SerialNumber;
        private String m_SoftwareVersion;
        private short m_LengthUnit;
        private short m_GpsDataIsValid;
        private int m_LatitudeDegrees;
        private int m_LatitudeMinutes;
        private double m_LatitudeSeconds;
        private short m_LatitudeNegative;
        private int m_LongitudeDegrees;
        private int m_LongitudeMinutes;
        private double m_LongitudeSeconds;
        private short m_LongitudeNegative;
        private double m_AltitudeInMeters;
        private String m_SiteName;
        private String m_Comments;
        private String m_UserName;
    }
}
