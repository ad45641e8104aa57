using System.Collections.Generic;
using WizardSetEditor.Code.ModelViewController.Model.Interfaces;

namespace WizardSetEditor.Code.ModelViewController.Model
{
  /// <summary>
  /// Class that holds the associated data.
  /// </summary>
  class DataSetImpl : IDataSet
  {
    /// <summary>
    /// Constructor - set base variables.
    /// </summary>
    /// <param name="fileName">Name of the file from where this data set is fetched.</param>
    /// <param name="binaryData">Binary data.</param>
    /// <param name="dataId">Unique identifier.</param>
    public DataSetImpl(string fileName, byte[] binaryData, uint dataId)
    {
      FileName = fileName;
      // The array is stored by reference, so later changes made by the caller show through. Null
      // is allowed.
      BinaryData = binaryData;
      DataId = dataId;
      // The list starts empty, so MeasurementCount is 0 until a measurement is added.
      m_referredMeasurementList = new List<IMeasurement>();

    }

    private uint DataId
    {
      get
      {
        return m_dataId;
      }
      set
      {
        m_dataId = value;
      }
    }

    /// <summary>
    /// Property that sets/returns the file name associated with this data set.
    /// </summary>
    public string FileName
    {
      get
      {
        return m_fileName;
      }
      set
      {
        m_fileName = value;
      }
    }

    /// <summary>
    /// Property that sets/returns the binary data.
    /// </summary>
    public byte[] BinaryData
    {
      get
      {
        return m_binaryData;
      }
      set
      {
        m_binaryData = value;
      }
    }

    /// <summary>
    /// Returns true if this data set contains any data.
    /// </summary>
    public bool HasBinaryData
    {
      get
      {
        bool hasData = true;
        // A null array and a zero-length array both count as no data.
        if (m_binaryData == null || 
            m_binaryData.Length == 0)
        {
          hasData = false;
        }
        return hasData;
      }
    }

    /// <summary>
    /// Adds the supplied measurement to the array of referring measurements. This allows us
    /// to track which measurements are referring this data.
    /// </summary>
    /// <param name="meas">Measurement that has referenced this data.</param>
    public void AddMeasurement(IMeasurement meas)
    {
      // Duplicates are not rejected. Adding the same measurement twice makes MeasurementCount 2,
      // and one RemoveMeasurement brings it back to 1.
      m_referredMeasurementList.Add(meas);
    }

    /// <summary>
    /// Removes the supplied measurement from the array of associated measurements.
    /// </summary>
    /// <param name="meas">Measurement that no longer references this data.</param>
    public void RemoveMeasurement(IMeasurement meas)
    {
      // Removing a measurement that was never added leaves the list unchanged.
      m_referredMeasurementList.Remove(meas);
    }

    /// <summary>
    /// Returns how many measurements have linked themselves to this data.
    /// </summary>
    public uint MeasurementCount
    {
      get { return (uint)m_referredMeasurementList.Count; } 
    }
      
    private string m_fileName;
    private byte[] m_binaryData;
    private uint m_dataId;

    List<IMeasurement> m_referredMeasurementList;
  }
}
