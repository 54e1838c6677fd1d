using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using ChipCommon.Enums;
using ChipCommon.Interfaces;
using Common.Public.Enums;
using Newtonsoft.Json;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    /// <summary>
    /// Chip types the chip pages compare by these names: the XM11202 gamma chips (XM11202CP has
    /// no code in the tree: a placeholder numbered apart) and the PWM decode type (placeholder).
    /// </summary>
    public static class ChipTypeEnum
    {
        public static readonly ModuleChipType XM11202 = ModuleChipType.Chip_XM11202G;

        public static readonly ModuleChipType XM11202CP = new ModuleChipType(0x1A10);

        public static readonly ModuleChipType Type_PWM = new ModuleChipType(0x1A11);
    }

    /// <summary>Default data-group count a module gets when it has none (placeholder value).</summary>
    public enum DataGroupDefaultValue
    {
        CHIP = 16,
    }

    /// <summary>
    /// The module the last smart-setting step built (CabinetConstructionInfo.AddModule hands it
    /// out).
    /// </summary>
    public static class DataGroupExtendHelper
    {
        public static Nova.DMLayer.Object.Module.LEDModuleObject lastDataGroupExtend1;
    }

    /// <summary>
    /// The DCLK phase choices of a chip page: 0 up to one less than the DCLK unit cycle (the
    /// fallback count when the card gives no unit cycle). A current phase outside them is moved
    /// to the last choice, and changed tells that it was moved. dclkClock is the selected DCLK
    /// entry; with none the list is empty and the phase is left.
    /// </summary>
    public static class DclkPhaseItemHelper
    {
        public static ObservableCollection<int> BuildDclkPhaseItems(global::ChipCommon.Model.KeyAndValue dclkClock, int dclkUnitCycle, int fallback, ref int currentPhase, out bool changed)
        {
            changed = false;
            var items = new ObservableCollection<int>();
            if (dclkClock == null)
            {
                return items;
            }
            int count = dclkUnitCycle > 0 ? dclkUnitCycle : fallback;
            for (int i = 0; i < count; i++)
            {
                items.Add(i);
            }
            if (items.Count > 0 && !items.Contains(currentPhase))
            {
                currentPhase = items[items.Count - 1];
                changed = true;
            }
            return items;
        }
    }

    /// <summary>
    /// The default data-group extension of a chip (IBPDataGroupExtend): whether the card runs the
    /// extension and its three values, as the chip pages send and read them back. The tree holds
    /// no chip-specific extension, so every frequency version gets this one.
    /// </summary>
    public class BPDataGroupExtendDefault : IBPDataGroupExtend
    {
        public bool IsInMode { get; set; }

        public int Value1 { get; set; }

        public int Value2 { get; set; }

        public int Value3 { get; set; }

        public void InitParam(TransferState transferState)
        {
        }

        public void AfterInitParam()
        {
        }

        public Tuple<bool, int, int, int> GetSendData()
        {
            return Tuple.Create(IsInMode, Value1, Value2, Value3);
        }

        public void ParseData(bool isInMode, int[] values)
        {
            IsInMode = isInMode;
            if (values == null)
            {
                return;
            }
            Value1 = values.Length > 0 ? values[0] : Value1;
            Value2 = values.Length > 1 ? values[1] : Value2;
            Value3 = values.Length > 2 ? values[2] : Value3;
        }
    }

    /// <summary>
    /// Makes a chip's data-group extension for the card's frequency version, new or from the JSON
    /// of an existing one (BPDataGroupExtendDefault).
    /// </summary>
    public static class ChipBPExtendHelper
    {
        public static IBPDataGroupExtend GeChipDataGroupExtend(FreVerionEnum version)
        {
            return new BPDataGroupExtendDefault();
        }

        public static IBPDataGroupExtend GeChipDataGroupExtendByJson(string json, FreVerionEnum version)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return GeChipDataGroupExtend(version);
            }
            try
            {
                return JsonConvert.DeserializeObject<BPDataGroupExtendDefault>(json) ?? new BPDataGroupExtendDefault();
            }
            catch (JsonException)
            {
                return GeChipDataGroupExtend(version);
            }
        }
    }

    /// <summary>
    /// A page model that raises the chip communication of its register page: the register
    /// writes (address, data, length) to pass on to the device (ChipAbstract subscribes
    /// TriggerChipEvent, which hands them to its OnChipEvent).
    /// </summary>
    public interface IChipHandlerNotify
    {
        event Action<List<Tuple<uint, byte[], int>>> ChipHandlerNotify;
    }

    /// <summary>
    /// Notifications that the scan board's functions changed: pages register an observer, and
    /// whoever learns of a change notifies them all with the sender.
    /// </summary>
    public class UpdateNotificationCenter
    {
        public static UpdateNotificationCenter MessageCenter { get; } = new UpdateNotificationCenter();

        private readonly List<Action<object>> _observers = new List<Action<object>>();

        public void RegistedObservers(Action<object> observer)
        {
            lock (_observers)
            {
                if (observer != null && !_observers.Contains(observer))
                {
                    _observers.Add(observer);
                }
            }
        }

        public void RemoveObservers(Action<object> observer)
        {
            lock (_observers)
            {
                _observers.Remove(observer);
            }
        }

        public void NotifyObservers(object sender)
        {
            Action<object>[] observers;
            lock (_observers)
            {
                observers = _observers.ToArray();
            }
            foreach (var observer in observers)
            {
                observer(sender);
            }
        }
    }

    /// <summary>
    /// Keeps a register text box to hexadecimal input: hex digits only, at most maxLength of them,
    /// and a value within min..max once typed; Space is refused.
    /// </summary>
    public static class HexInputValidationHelper
    {
        public static void PreviewTextInput(object sender, TextCompositionEventArgs e, int maxLength, int min, int max)
        {
            var box = sender as TextBox;
            if (box == null || e == null)
            {
                return;
            }
            if (e.Text.Any(c => !Uri.IsHexDigit(c)))
            {
                e.Handled = true;
                return;
            }
            string text = box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.Text);
            if (text.Length > maxLength)
            {
                e.Handled = true;
                return;
            }
            if (int.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int value) && (value < min || value > max))
            {
                e.Handled = true;
            }
        }

        public static void PreviewKeyDown(object sender, KeyEventArgs e, int maxLength, int min, int max)
        {
            if (e != null && e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }
    }
}
