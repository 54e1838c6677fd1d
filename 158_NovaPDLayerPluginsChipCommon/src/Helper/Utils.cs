/*
 * Helpers for the property-change callback of IUCPropertyNotify. NotifyModels passes change
 * records as a list to the target's UCPropertyNotify delegate, and the two NotifyModel overloads
 * each build one record from an index, an RGB channel, a start and end bit, and a byte or ushort
 * value.
 */
using ChipCommon.Interfaces;
using System;
using System.Linq;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    public static class Utils
    {
        public static void NotifyModels(this IUCPropertyNotify notifyModel, params UCPropertyNotifyModel[] models)
        {
            // A null target or an unset delegate makes the call do nothing; calling with no models
            // passes an empty list.
            if (notifyModel == null)
                return;

            notifyModel.UCPropertyNotify?.Invoke(models.ToList());
        }

        public static UCPropertyNotifyModel NotifyModel(int index, RGBType rgbType,
            int startIndex, int endIndex, byte value) =>
            new UCPropertyNotifyModel()
            {
                Index = index,
                RGBType = rgbType,
                StartBitIndex = startIndex,
                EndBitIndex = endIndex,
                Value = value
            };

        public static UCPropertyNotifyModel NotifyModel(int index, RGBType rgbType,
            int startIndex, int endIndex, ushort value) =>
            new UCPropertyNotifyModel()
            {
                Index = index,
                RGBType = rgbType,
                StartBitIndex = startIndex,
                EndBitIndex = endIndex,
                Value = value
            };
    }
}
