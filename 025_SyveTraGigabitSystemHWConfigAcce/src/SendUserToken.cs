/*
 * Pairs a list of packages with an integer Index as settable properties.
 */
using System;
using System.Collections.Generic;
using Nova.Message.Common;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public class SendUserToken
    {
        public int Index { get; set; }
        public List<PackageBase> SendList { get; set; }
    }
}
