using System;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Log;

namespace Nova.Message.Common
{
    /// <summary>
    /// Packs an id, a timeout and a text payload into "id,timeout,data". For example, id 5, timeout
    /// 1000 and data "abc" give "5,1000,abc".
    /// </summary>
    public class SpecialPackageRequest
    {
        protected const int PackageRequestSize = 3;
        private byte _id;
        public string StrData
        {
            set { _strData = value; }
            get { return _strData; }
        }
        
        public byte ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public ushort TimeOut
        {
            get { return _timeOut; }
            set { _timeOut = value; }
        }
        /// <summary>
        /// The parameterless constructor keeps this value until the setter or UnPackage replaces
        /// it.
        /// </summary>
        ushort _timeOut = 1000;

        string _strData = "";

        public SpecialPackageRequest(byte id,ushort timeOut)
        {
            _id = id;
            _timeOut=timeOut;
        }
        public SpecialPackageRequest()
        {
        }
        /// <summary>
        /// 根据各类参数组合数据包，封装string型数据通信包
        /// ！！！通信包中要过滤掉 PACKAGE_SEPARATOR 和 DATA_SEPARATOR
        /// </summary>
        /// <returns>返回处理得到的待发送数据包用string型表示</returns>
        public string MakePackage()
        {
            return _id.ToString() + PACKAGE_SEPARATOR+_timeOut.ToString() + PACKAGE_SEPARATOR + _strData.ToString();
        }

        /// <summary>
        /// 处理string型数据通信包，并转化为各类参数
        /// ！！！数据中要过滤掉 PACKAGE_SEPARATOR 和 DATA_SEPARATOR
        /// </summary>
        /// <param name="datagram">要处理的数据包,以string表示</param>
        /// <returns>
        /// 返回值： false -- 数据转化失败，即数据包有误
        ///          true  -- 返回值正确，即数据包正确
        /// </returns>
        public bool UnPackage(string datagram)
        {
            // Only the first three pieces are read, so a PACKAGE_SEPARATOR inside the data drops
            // everything after it. Bad or out-of-range id or timeout text returns false.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            // 若分割后片段数较少，则数据包有误
            // 预期应为 PackageRequestSize 个片段
            if (strPackage.Length < SpecialPackageRequest.PackageRequestSize)
                return false;

            byte id;
            ushort timeOut;
            if (!byte.TryParse(strPackage[0], out id) || !ushort.TryParse(strPackage[1], out timeOut))
                return false;
            _id = id;
            _timeOut = timeOut;
            _strData = strPackage[2];

            return true;
        }
        /// <summary>
        /// 封包分隔符
        /// </summary>
        public static char PACKAGE_SEPARATOR = ',';
        /// <summary>
        /// 数据间分隔符
        /// </summary>
        public static char DATA_SEPARATOR = '/';
    }
}
