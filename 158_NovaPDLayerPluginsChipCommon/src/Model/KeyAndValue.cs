/*
 * Pairs an integer key and a value with a display name, which ToString returns for list display.
 */
namespace Nova.PDLayer.Plugins.ChipCommon.Model
{
  public class KeyAndValue
  {
    public object Value { get; set; }
    public int Key { get; set; }
    public string DispalyName { get; set; }

    public override string ToString()
    {
      return DispalyName;
    }
  }
}
