using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 常规信息读取完成参数
    /// </summary>
    public class CommonInfoCompeleteArgs
    {
        /// <summary>
        /// 读取结果
        /// </summary>
        public CommonInfoCompeleteResult Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// 读取完成后的对象：包括屏体信息，Dvi的信息，冗余信息等。
        /// </summary>
        public SoftwareSpaceInfoObj SoftwareSpaceObj
        {
            get
            {
                return _softwareSpaceObj;
            }
            set
            {
                this._softwareSpaceObj = value;
            }
        }
        /// <summary>
        /// 读取结果
        /// </summary>
        private CommonInfoCompeleteResult _result = CommonInfoCompeleteResult.ReadOK;
        /// <summary>
        /// 读取完成后的对象：包括屏体信息，Dvi的信息，冗余信息等。
        /// </summary>
        private SoftwareSpaceInfoObj _softwareSpaceObj = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="readResult">读取完成的结果</param>
        /// <param name="softwareSpaceObj">软件空间类</param>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult readResult, SoftwareSpaceInfoObj softwareSpaceObj)
        {
            this._result = readResult;
            this._softwareSpaceObj = softwareSpaceObj;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="readResult">读取完成的结果</param>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult readResult)
        {
            // The software space object stays null here. Readers check it with "as" before using
            // it.
            this._result = readResult;
        }
    }
}
