/*
 * Adds a display identifier to the shared smart-brightness settings and extends the copy and clone
 * methods so they carry it as well.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 单个显示屏客户端调光设置
    /// </summary>
    [Serializable]
    public class DisplaySmartBrightEasyConfig : DisplaySmartBrightEasyConfigBase
    {
        private string _displayudid;
        public DisplaySmartBrightEasyConfig()
       	{
            
        }

        public string DisplayUDID
        {
            get { return _displayudid; }
            set { _displayudid = value; }
        }

        public override bool CopyTo(object obj)
        {
            if (!(obj is DisplaySmartBrightEasyConfig))
                return false;
            // The base copy runs first for every shared setting and list, and then the identifier
            // is set. The base result is not checked, because the type test above already covers
            // the base type.
            base.CopyTo(obj);
            (obj as DisplaySmartBrightEasyConfig).DisplayUDID = DisplayUDID;

            return true;
        }

        public override object Clone()
        {
            DisplaySmartBrightEasyConfig dest = new DisplaySmartBrightEasyConfig();
            if (!(CopyTo(dest)))
                return null;
            return dest;
        }
    }
}
