namespace MeltaRel.RemoteDisplay.GUI.KeyLabelTable
{
  /// <summary>
  /// Keypad of the FSH family (FSC, and ETH reached over the network). The labels are the project's
  /// own: the instrument's own key names are not known here.
  /// </summary>
  public class FshKeyLabelTable : IKeyLabelTable
  {
    static readonly string[] m_Labels =
    {
      "F1", "F2", "F3", "F4", "F5", "F6",
      "7", "8", "9", "FREQ", "SPAN", "AMPT",
      "4", "5", "6", "SWEEP", "TRACE", "MARKER",
      "1", "2", "3", "MEAS", "LIMITS", "MODE",
      "0", ".", "-", "ESC", "ENTER", "PRESET"
    };

    public string[] Labels
    {
      get { return m_Labels; }
    }
  }
}
