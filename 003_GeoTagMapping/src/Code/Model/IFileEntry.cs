using System.Collections.Generic;

using GeoTagMapping.Code.Model.Gpx;

namespace GeoTagMapping.Code.Model
{
    /// <summary>
    /// One loaded file. GetGpsInfoList returns the stored positions, so that a change of Enabled
    /// in the grid stays.
    /// </summary>
    public interface IFileEntry
    {
        string FileName { get; }

        List<GpsInfo> GetGpsInfoList();
    }
}
