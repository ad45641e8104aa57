namespace WizardSetEditor.Code.UserControls
{
    /// <summary>
    /// Event handler to be used when a measurements set is to be
    /// saved as a new file. This event is used for communicating between controls
    /// inside gui.
    /// </summary>
    public delegate void SaveMeasSetDefEventHandler();
}
