/*
 * Reads a GPX file with XmlSerializer and flattens its points into one GpsInfo list, tagging each
 * point with the file's creator. The whole file is parsed in the constructor, so GetGpsInfoList
 * hands back a list that is already complete.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GeoTagMapping.Code.Model.Gpx
{
    /// <summary>
    /// A GPX 1.1 file: its waypoints, then the points of its routes, then those of its tracks.
    /// Reading throws InvalidOperationException for a file that is not GPX 1.1.
    /// </summary>
    public class GpxFileEntry : IFileEntry
    {
        private string mFileName;
        private List<GpsInfo> mGpsInfoList = new List<GpsInfo>();

        public GpxFileEntry(string fileName)
        {
            mFileName = fileName;

            GpxType gpx;
            using(FileStream stream = File.OpenRead(fileName))
            {
                // The stream is closed before any point is converted, and deserialization errors
                // surface from the constructor.
                gpx = (GpxType)new XmlSerializer(typeof(GpxType)).Deserialize(stream);
            }

            AddPoints(gpx.wpt, gpx.creator);
            // Missing rte, trk or trkseg elements deserialize as null arrays. Each loop falls back
            // to an empty array so it skips them instead of throwing.
            foreach(rteType rte in gpx.rte ?? new rteType[0])
            {
                AddPoints(rte.rtept, gpx.creator);
            }
            foreach(trkType trk in gpx.trk ?? new trkType[0])
            {
                foreach(trksegType segment in trk.trkseg ?? new trksegType[0])
                {
                    AddPoints(segment.trkpt, gpx.creator);
                }
            }
        }

        public string FileName
        {
            get { return mFileName; }
        }

        public List<GpsInfo> GetGpsInfoList()
        {
            // Returns the internal list itself, not a copy, so a caller's changes alter this
            // entry's points.
            return mGpsInfoList;
        }

        private void AddPoints(WayPointType[] points, string creator)
        {
            foreach(WayPointType point in points ?? new WayPointType[0])
            {
                mGpsInfoList.Add(new GpsInfo(point, creator));
            }
        }
    }
}
