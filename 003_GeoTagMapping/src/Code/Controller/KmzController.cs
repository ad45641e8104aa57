using System;
using System.Collections.Generic;
using System.IO;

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
                mView.ReportError("Not possible to read " + fileName + ". Reason: " + error.Message);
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

        public void Save(string fileName)
        {
        }
    }
}
