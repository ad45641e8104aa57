using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Report.Code.Util
{
    #region IComperator support for data sorting
    /// <summary>
    /// This class helps to sort the files, which are shown our customers.
    /// 
    /// @change 4.1.3
    /// </summary>
    public class PropertyComparer<T> : IComparer<T>
    {
        private System.ComponentModel.PropertyDescriptor _property;
        private ListSortDirection _direction;

        /// <summary>
        /// Creates a new property Comperator
        /// </summary>
        /// <param name="property">The descriptor of the property to compare by.
        /// Use System.ComponentModel.TypeDescriptor.GetProperties() to get it</param>
        /// <param name="direction">
        /// Ascending or desceding, see ListSortDirection
        /// </param>
        public PropertyComparer(
          PropertyDescriptor property,
          ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        #region IComparer<T> Members
        /// <summary>
        /// Compares to items with each other
        /// </summary>
        /// <param name="xWord">left item</param>
        /// <param name="yWord">right item</param>
        /// <returns></returns>
        public int Compare(T xWord, T yWord)
        {
            // Get property values
            object xValue = GetPropertyValue(xWord, _property.Name);
            // The property is looked up by name on each item's runtime type at every comparison.
            // Both items must be non-null and expose that property.
            object yValue = GetPropertyValue(yWord, _property.Name);

            // Determine sort order
            if( _direction == ListSortDirection.Ascending )
            {
                return CompareAscending(xValue, yValue);
            }
            else
            {
                // Descending order is ascending order negated, so equal values still compare as 0.
                return CompareDescending(xValue, yValue);
            }
        }

        public bool Equals(T xWord, T yWord)
        {
            return xWord.Equals(yWord);
        }

        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }
        #endregion

        // Compare two property values of any type
        /// <summary>
        /// Compares two items in ascending order
        /// </summary>
        /// <param name="xValue">left item</param>
        /// <param name="yValue">right item</param>
        /// <returns></returns>
        private int CompareAscending(object xValue, object yValue)
        {
            int result;

            // If values implement IComparer
            if( xValue is IComparable )
            {
                // Only the left value decides whether IComparable is used, so the right value must
                // be of a type it accepts.
                result = ((IComparable)xValue).CompareTo(yValue);
            }
            // If values don't implement IComparer but are equivalent
            else if( xValue.Equals(yValue) )
            {
                result = 0;
            }
            // Values don't implement IComparer and are not equivalent, so compare as string values
            else
                result = xValue.ToString().CompareTo(yValue.ToString());
            
            // Return result
            return result;
        }

        /// <summary>
        /// Compares to items in descending order
        /// </summary>
        /// <param name="xValue">left item</param>
        /// <param name="yValue">right item</param>
        /// <returns></returns>
        private int CompareDescending(object xValue, object yValue)
        {
            // Return result adjusted for ascending or descending sort order ie
            // multiplied by 1 for ascending or -1 for descending
            return CompareAscending(xValue, yValue) * -1;
        }
        
        /// <summary>
        /// Gets a value of a specific property
        /// </summary>
        /// <param name="value">the item</param>
        /// <param name="property">Name of the property</param>
        /// <returns></returns>
        private object GetPropertyValue(T value, string property)
        {
            // Get property
            PropertyInfo propertyInfo = value.GetType().GetProperty(property);

            // Return value
            return propertyInfo.GetValue(value, null);
        }
    }
    #endregion
}
