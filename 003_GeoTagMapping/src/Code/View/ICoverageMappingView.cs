namespace GeoTagMapping.Code.View
{
    /// <summary>
    /// What the controller calls back on the main form.
    /// </summary>
    public interface ICoverageMappingView
    {
        void UpdateFileView(Model.Model model);

        void ReportError(string error);

        void SaveCompleted(string fileName);
    }
}
