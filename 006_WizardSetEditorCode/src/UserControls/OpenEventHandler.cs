namespace WizardSetEditor.Code.UserControls
{
    /// <summary>
    /// Event handler to be used when a measurementset definition is to be
    /// opened. This event is used for communicating between controls
    /// inside gui.
    /// </summary>
    public delegate void OpenMeasSetDefEventHandler();
}
