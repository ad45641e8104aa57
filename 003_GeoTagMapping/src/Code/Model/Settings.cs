/*
 * Holds the map settings as plain read/write properties, with no validation and no defaults beyond
 * the fields' own. Three colour and threshold pairs, for good, average and bad, sit beside a
 * maximum zoom distance and a default indicator.
 */
namespace GeoTagMapping.Code.Model
{
    /// <summary>
    /// The map settings in memory. SettingsControl loads and stores them under other names in
    /// Properties.Settings.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Until a value is set, each enum field holds its zero value, whatever member that is.
        /// </summary>
        private ColorType.Enum mGoodColor;
        private ColorType.Enum mAverageColor;
        private ColorType.Enum mBadColor;
        /// <summary>
        /// Nothing here keeps GoodValue, AverageValue and BadValue in any order relative to each
        /// other. Each threshold is stored as given.
        /// </summary>
        private double mGoodValue;
        private double mAverageValue;
        private double mBadValue;
        /// <summary>
        /// There is no range check, so any double, including a negative one, is kept unchanged.
        /// </summary>
        private double mMaxZoomDistance;
        private ValueIndicatorType.Enum mDefaultIndicator;

        public ColorType.Enum GoodColor
        {
            get { return mGoodColor; }
            set { mGoodColor = value; }
        }

        public ColorType.Enum AverageColor
        {
            get { return mAverageColor; }
            set { mAverageColor = value; }
        }

        public ColorType.Enum BadColor
        {
            get { return mBadColor; }
            set { mBadColor = value; }
        }

        public double GoodValue
        {
            get { return mGoodValue; }
            set { mGoodValue = value; }
        }

        public double AverageValue
        {
            get { return mAverageValue; }
            set { mAverageValue = value; }
        }

        public double BadValue
        {
            get { return mBadValue; }
            set { mBadValue = value; }
        }

        public double MaxZoomDistance
        {
            get { return mMaxZoomDistance; }
            set { mMaxZoomDistance = value; }
        }

        public ValueIndicatorType.Enum DefaultIndicator
        {
            get { return mDefaultIndicator; }
            set { mDefaultIndicator = value; }
        }
    }
}
