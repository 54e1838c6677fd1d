using System;
using System.Linq;
using System.Reflection;
using ChipCommon.Interfaces;
using Nova.DMLayer.Object.ScanBoard;

namespace ChipCommon.Instances
{
    /// <summary>
    /// The C# capability update a chip plug-in names in UpdateCapabilityFullName
    /// ("ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp"; chip pages load it by that
    /// name, the other plug-ins update through the chip script). It runs the chip's own
    /// calculator: the class in the selected chip's plug-in assembly that is both an
    /// IUpdateCapability and an ICommonCaculator (the plug-ins' *_Caculator), made anew for each
    /// call with the same arguments (the card, the frame rate, ...). False when the card has no
    /// selected chip or its plug-in no calculator.
    /// </summary>
    public class UpdateCapabilityByCharp : IUpdateCapability
    {
        public object UpdateCapability<T1>(params object[] param)
        {
            ReceiverCard card = param != null && param.Length > 0 ? param[0] as ReceiverCard : null;
            if (card?.ChipList == null || card.SelectChipModelIndex < 0 || card.SelectChipModelIndex >= card.ChipList.Count)
            {
                return false;
            }
            object chip = card.ChipList[card.SelectChipModelIndex];
            if (chip == null)
            {
                return false;
            }
            Type calculatorType = FindCalculator(chip.GetType().Assembly);
            if (calculatorType == null)
            {
                return false;
            }
            var calculator = (IUpdateCapability)Activator.CreateInstance(calculatorType, true);
            return calculator.UpdateCapability<T1>(param);
        }

        private static Type FindCalculator(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
            }
            return types.FirstOrDefault(t => !t.IsAbstract && !t.IsInterface
                && typeof(IUpdateCapability).IsAssignableFrom(t)
                && typeof(ICommonCaculator).IsAssignableFrom(t)
                && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null);
        }
    }
}
