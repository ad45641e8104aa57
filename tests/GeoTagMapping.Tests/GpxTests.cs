/*
 * Checks that GpxFileEntry turns a GPX file into one flat list of points and copies their fields,
 * including values from the extensions element.
 */
using System;
using System.Collections.Generic;
using Xunit;

using GeoTagMapping.Code.Model.Gpx;

namespace GeoTagMapping.Tests
{
    public class GpxTests
    {
        [Fact]
        public void ReadsWaypointsThenRoutesThenTracks_LevelAndFrequencyFromExtensions()
        {
            string fileName = ProgramTests.WriteGpx(
                "<wpt lat=\"1.5\" lon=\"2.5\"><name>W</name><desc>d</desc><extensions><level>-58.5</level><frequency>935.2</frequency></extensions></wpt>" +
                "<rte><rtept lat=\"3\" lon=\"4\"><name>R</name></rtept></rte>" +
                "<trk><trkseg><trkpt lat=\"5\" lon=\"6\"><name>T1</name></trkpt></trkseg><trkseg><trkpt lat=\"7\" lon=\"8\"><name>T2</name></trkpt></trkseg></trk>");

            List<GpsInfo> points = new GpxFileEntry(fileName).GetGpsInfoList();

            // Waypoints come first, then route points, then track points, and track segments keep
            // their order in the file.
            Assert.Equal(new[] { "W", "R", "T1", "T2" }, points.ConvertAll(p => p.Name));
            Assert.Equal(new[] { 1.5, 2.5, -58.5, 935.2 }, new[] { points[0].Latitude, points[0].Longitude, points[0].Level.Value, points[0].Frequency });
            Assert.Equal("d", points[0].Description);
            Assert.Equal(8.0, points[3].Longitude);
            // A point without extensions has a null Level, while its Frequency falls back to 0.0.
            Assert.Null(points[1].Level);
            Assert.Equal(0.0, points[1].Frequency);
            // None of the points carries a creator, so this value comes from the file around them,
            // which ProgramTests.WriteGpx writes.
            Assert.Equal("Meter A", points[3].Creator);
        }
    }
}
