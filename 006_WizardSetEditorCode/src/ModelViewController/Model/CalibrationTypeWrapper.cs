/*
 * Maps each calibration type to a display label made from its enum name with underscores turned
 * into spaces, and reports where a type sits among the map's entries. Each instance builds its own
 * map in its field initializer, and the index lookup and the Dictionary property both read that
 * map.
 */
using System;
using System.Collections.Generic;

namespace WizardSetEditor.Code.ModelViewController.Model
{
    public class CalibrationTypeWrapper
    {
        private Dictionary<CalibrationTypeEnum, string> m_calTypes = InitializeCalibrationType();

        private static Dictionary<CalibrationTypeEnum, string> InitializeCalibrationType()
        {
            Dictionary<CalibrationTypeEnum, string> dic = new Dictionary<CalibrationTypeEnum, string>();
            // GetNames and GetValues list members in the same value order, so names[i] and
            // values[i] describe the same member.
            string[] names = Enum.GetNames(typeof(CalibrationTypeEnum));
            CalibrationTypeEnum[] values = (CalibrationTypeEnum[])(Enum.GetValues(typeof(CalibrationTypeEnum)));
            for (int i = 0; i < names.Length; ++i)
            {
                names[i] = names[i].Replace('_', ' ');
                dic[values[i]] = names[i];
            }
            return dic;
        }

        public enum CalibrationTypeEnum
        {
            Factory = 0,
            Calibrate_S11 = 1,
            Calibrate_S12 = 2,
            Calibrate_S21 = 3,
            Calibrate_S22 = 4,
            Normalize_S11 = 5,
            Normalize_S12 = 6,
            Normalize_S21 = 7,
            Normalize_S22 = 8,
            Full_2_Port = 9,
            Normalize_Full_2_Port = 10,
            Full_2_Port_High_Accuracy = 13,
            Easy_1_Port_Calibration_Port_1 = 16,
            Easy_1_Port_Calibration_Port_2 = 17,
            Reflection_Port_2_and_Transmission_Rev = 18,
        }

        /// <summary>
        /// Returns a position along the dictionary's enumeration, not the numeric value; with 11,
        /// 12, 14 and 15 absent, Full_2_Port_High_Accuracy (13) is at position 11 when enumeration
        /// follows the ascending insertion order.
        /// </summary>
        public int GetCalTypeIndex(CalibrationTypeEnum loadedCalType)
        {
            bool found = false;
            Dictionary<CalibrationTypeEnum, string>.Enumerator enumerator = Dictionary.GetEnumerator();
            bool hasNext = true;
            hasNext = enumerator.MoveNext();
            int ind = 0;
            while (!found && hasNext != false)
            {
                if (enumerator.Current.Key == loadedCalType)
                {
                    found = true;
                    break;
                }
                ++ind;
                hasNext = enumerator.MoveNext();
            }
            // hasNext stays true only after a break on a match, so an unmapped type throws instead
            // of returning the count.
            if (!hasNext)
                throw new Exception("Unsupported DataSet: unknown Calibration Type" + loadedCalType);
            return ind;
        }

        public Dictionary<CalibrationTypeEnum, string> Dictionary
        {
            get
            {
                return m_calTypes;
            }
        }


    }
}
