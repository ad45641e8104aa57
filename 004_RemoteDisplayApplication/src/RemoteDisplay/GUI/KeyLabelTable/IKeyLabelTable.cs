namespace MeltaRel.RemoteDisplay.GUI.KeyLabelTable
{
  /// <summary>
  /// The labels of an instrument's keypad keys, row by row. A key reaches the instrument under its
  /// label.
  /// </summary>
  public interface IKeyLabelTable
  {
    string[] Labels { get; }
  }
}
