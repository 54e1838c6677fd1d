/*
 * Holds a mode's index and name and raises PropertyChanged on every set, even when the value is
 * the same. ToString returns the name.
 */
namespace Nova.PDLayer.Plugins.ChipCommon.Model
{
  using System.ComponentModel;

  public class ModeModel : INotifyPropertyChanged
  {
    public int Index
    {
      get => _index;
      set
      {
        _index = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Index)));
      }
    }

    private int _index = 0;

    private string _modeName;
    public string ModeName
    {
      get => _modeName;
      set
      {
        _modeName = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ModeName)));
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public override string ToString()
    {
      // Throws NullReferenceException if ModeName has not been set, because ToString is called on
      // a null string.
      return ModeName.ToString();
    }
  }
}
