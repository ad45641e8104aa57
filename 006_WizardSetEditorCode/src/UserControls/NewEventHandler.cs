namespace WizardSetEditor.Code.UserControls
{
    /// <summary>
    /// Event handler to be used when a new measurement set is to be
    /// created. This event is used for communicating between controls
    /// inside gui.
    /// </summary>
    public delegate void NewMeasSetDefEventHandler();
}
