using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using GeoTagMapping.Code.DLL;

using GeoTagMapping.Code.Model;
using GeoTagMapping.Code.Model.Gpx;
using GeoTagMapping.Code.View;

namespace GeoTagMapping.Code.Controller
{
    /// <summary>
    /// Keeps the model's GPX files and writes them as a KMZ map through KmzCore. The files are
    /// keyed by their full path, which is also the name the main view shows and hands back.
    /// </summary>
    public class KmzController
    {
        private Model.Model mModel;
        private ICoverageMappingView mView;
        private ProgressView mProgressView;

        public KmzController(Model.Model model, ICoverageMappingView view, ProgressView progressView)
        {
            mModel = model;
            mView = view;
            mProgressView = progressView;
        }

        /// <summary>
        /// The first loaded file's path with the extension .kmz, or GeoTagMapping.kmz with no file.
        /// </summary>
        public string DefaultSaveName
        {
            get
            {
                foreach(string fileName in mModel.Files.Keys)
                {
                    return Path.ChangeExtension(fileName, ".kmz");
                }
                return "GeoTagMapping.kmz";
            }
        }

        /// <summary>
        /// A file added again replaces its earlier entry. A file that is not GPX 1.1 is reported.
        /// </summary>
        public void AddFile(string fileName)
        {
            try
            {
                mModel.Files[fileName] = new GpxFileEntry(fileName);
            }
            catch(Exception error)
            {
                mView.ReportError("Not possible to read " + fileName + ". Reason: " + (error.InnerException ?? error).Message);
            }
            mView.UpdateFileView(mModel);
        }

        public void RemoveFiles(List<string> fileNames)
        {
            foreach(string fileName in fileNames)
            {
                mModel.Files.Remove(fileName);
            }
            mView.UpdateFileView(mModel);
        }

        /// <summary>
        /// Hands the settings and every enabled position to KmzCore, which writes the file on a
        /// thread of its own while ProgressView polls it. The map is named after the file. A
        /// position without a level goes in as not valid; its description is the balloon's
        /// status text.
        /// </summary>
        public void Save(string fileName)
        {
            Settings settings = mModel.Settings;

            Functions.Init();
            Functions.Clear();
            Functions.SetName(Path.GetFileNameWithoutExtension(fileName));
            Functions.SetColor(settings.GoodColor, settings.AverageColor, settings.BadColor);
            Functions.SetColorValues(settings.GoodValue, settings.AverageValue, settings.BadValue);
            Functions.SetDefaultIndicator(settings.DefaultIndicator);
            Functions.SetMaxZoomDistance(settings.MaxZoomDistance);
            Functions.AddValueProperty("Level", ValueInterpretationType.Enum.Logarithmic, 1);

            foreach(string frequency in mModel.GetUniqueFrequencies())
            {
                Functions.AddDescription("Measurement", "Frequency", frequency);
            }
            foreach(string creator in mModel.GetUniqueCreators())
            {
                Functions.AddDescription("Measurement", "Creator", creator);
            }

            foreach(IFileEntry entry in mModel.Files.Values)
            {
                foreach(GpsInfo info in entry.GetGpsInfoList())
                {
                    if(info.Enabled)
                    {
                        Functions.AddSample(info.Level.GetValueOrDefault(), info.Level.HasValue ? 1 : 0, info.Description, true, info.Longitude, info.Latitude);
                    }
                }
            }

            Functions.Save(fileName);
            mProgressView.ShowDialog();

            KmzThreadStateType.Enum state = Functions.QueryState();
            if(state == KmzThreadStateType.Enum.Finished)
            {
                mView.SaveCompleted(fileName);
            }
            else if(state == KmzThreadStateType.Enum.Error)
            {
                StringBuilder error = new StringBuilder(1024);
                Functions.GetError(error);
                mView.ReportError(error.ToString());
            }
        }

        public KmzThreadStateType.Enum QueryState()
        {
            return Functions.QueryState();
        }

        public int QueryProgress()
        {
            return Functions.QueryProgress();
        }

        public void Abort()
        {
            Functions.Abort();
        }
    }
}
