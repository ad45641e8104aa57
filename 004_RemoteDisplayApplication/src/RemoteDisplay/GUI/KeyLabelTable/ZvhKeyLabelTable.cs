namespace MeltaRel.RemoteDisplay.GUI.KeyLabelTable
{
  /// <summary>
  /// Keypad of the ZVH (a cable and antenna analyzer). The labels are the project's own: the
  /// instrument's own key names are not known here.
  /// </summary>
  public class ZvhKeyLabelTable : IKeyLabelTable
  {
    static readonly string[] m_Labels =
    {
      "F1", "F2", "F3", "F4", "F5", "F6",
      "7", "8", "9", "FREQ", "SPAN", "SCALE",
      "4", "5", "6", "SWEEP", "TRACE", "MARKER",
      "1", "2", "3", "MEAS", "CAL", "MODE",
      "0", ".", "-", "ESC", "ENTER", "PRESET"
    };

    public string[] Labels
    {
      get { return m_Labels; }
    }
  }
}
