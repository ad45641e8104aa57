/*
 * Holds the loaded files and the current settings. It also defines the enums that the settings and
 * the native KMZ calls share, plus dictionaries that give each enum value a display name. Model
 * offers two queries that walk every GPS record of every file and return the distinct values in
 * the order they are first met.
 */
using System;
using System.Collections.Generic;

using GeoTagMapping.Code.Model.Gpx;

namespace GeoTagMapping.Code.Model
{
    /// <summary>
    /// Error, Aborted and Finished are negative, while ShouldAbort, Init and Run are zero or above,
    /// so a single sign test separates the two groups.
    /// </summary>
    public class KmzThreadStateType
    {
        public enum Enum
        {
            Error           = -3,
            Aborted         = -2,
            Finished        = -1,
            ShouldAbort     = 0,
            Init            = 1,
            Run             = 2,
        }
    }
    
    /// <summary>
    /// The stored default for DefaultIndicator is the member name Worst, so renaming a member
    /// breaks reading that value.
    /// </summary>
    public class ValueIndicatorType : Dictionary<ValueIndicatorType.Enum, string>
    {
        public enum Enum
        {
            Worst = 0,
            Average,
            Best
        }

        public ValueIndicatorType()
        {
            Add(Enum.Worst, "Worst");
            Add(Enum.Average, "Average");
            Add(Enum.Best, "Best");
        }
    }

    /// <summary>
    /// Maps each map colour to its display name. The enum is passed to the native SetColor, so
    /// the numbers must stay fixed; the stored settings name Green, Yellow and Red.
    /// </summary>
    public class ColorType : Dictionary<ColorType.Enum, string>
    {
        public enum Enum
        {
            Red = 0,
            Yellow,
            Green,
            Blue,
            White,
            Black
        }

        /// <summary>
        /// A member added to Enum without a matching Add here has no display name, and indexing the
        /// dictionary with it throws KeyNotFoundException.
        /// </summary>
        public ColorType()
        {
            Add(Enum.Red, "Red");
            Add(Enum.Yellow, "Yellow");
            Add(Enum.Green, "Green");
            Add(Enum.Blue, "Blue");
            Add(Enum.White, "White");
            Add(Enum.Black, "Black");
        }
    }

    /// <summary>
    /// How the native AddValueProperty treats a sample value: Logarithmic for levels in dB,
    /// which are averaged as powers.
    /// </summary>
    public class ValueInterpretationType
    {
        public enum Enum
        {
            Linear = 0,
            Logarithmic = 1
        }
    }

    public class Model
    {
        private Dictionary<string, IFileEntry> mFiles = new Dictionary<string,IFileEntry>();
        private Settings mSettings = new Settings();

        public Dictionary<string, IFileEntry> Files
        {
            get {return mFiles;}
            set {mFiles = value;}
        }

        public Settings Settings
        {
            get {return mSettings;}
            set { mSettings = value; }
        }

        /// <summary>
        /// Frequencies are compared by their ToString text, so two values that print alike count as
        /// one. List.Contains makes this quadratic in the number of records. With no files the
        /// result is empty.
        /// </summary>
        public List<string> GetUniqueFrequencies()
        {
            List<string> list = new List<string>();
            foreach(IFileEntry entry in mFiles.Values)
            {
                foreach(GpsInfo info in entry.GetGpsInfoList())
                {
                    if(!list.Contains(info.Frequency.ToString()))
                    {
                        list.Add(info.Frequency.ToString());
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Follows the same walk as GetUniqueFrequencies but on Creator strings, compared by
        /// ordinal, case-sensitive equality. A null Creator is kept once like any other value.
        /// </summary>
        public List<string> GetUniqueCreators()
        {
            List<string> list = new List<string>();
            foreach(IFileEntry entry in mFiles.Values)
            {
                foreach(GpsInfo info in entry.GetGpsInfoList())
                {
                    if(!list.Contains(info.Creator))
                    {
                        list.Add(info.Creator);
                    }
                }
            }

            return list;
        }
    }

}
