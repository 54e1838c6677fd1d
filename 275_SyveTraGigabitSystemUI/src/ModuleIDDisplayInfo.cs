/*
 * Plain record of one module's address (sender, port, cascade, module index), its ID text and the
 * result of changing that ID. It offers an equality test over address and ID, and a helper that
 * shifts every index by the same amount. The properties pass straight through to backing fields,
 * so no value is checked on set.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 切割模组ID时保存模组ID信息
    /// </summary>
    public class ModuleIDDisplayInfo
    {
        /// <summary>
        /// IsDefault starts true on every new instance, and nothing in this class clears it.
        /// </summary>
        private bool _isDefault = true;
        /// <summary>
        /// 是否是默认值
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }

            set
            {
                _isDefault = value;
            }
        }

        private int _sender;        
        /// <summary>
        /// 发送箱索引
        /// </summary>
        public int Sender
        {
            get
            {
                return _sender;
            }

            set
            {
                _sender = value;
            }
        }
        
        private int _port;
        /// <summary>
        /// 网口索引
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }

            set
            {
                _port = value;
            }
        }
        
        private int _scanBd;
        /// <summary>
        /// 级联索引
        /// </summary>
        public int ScanBd
        {
            get
            {
                return _scanBd;
            }

            set
            {
                _scanBd = value;
            }
        }
        
        private int _moduleIndex;
        /// <summary>
        /// 模组ID的索引
        /// </summary>
        public int ModuleIndex
        {
            get
            {
                return _moduleIndex;
            }

            set
            {
                _moduleIndex = value;
            }
        }

        private string _moduleId;
        /// <summary>
        /// 模组ID
        /// </summary>
        public string ModuleId
        {
            get
            {
                return _moduleId;
            }

            set
            {
                _moduleId = value;
            }
        }

        private string _uploadRes;
        /// <summary>
        /// 修改的结果
        /// </summary>
        public string UploadRes
        {
            get
            {
                return _uploadRes;
            }

            set
            {
                _uploadRes = value;
            }
        }
        
        /// <summary>
        /// 比较判断两个模组是否相等
        /// </summary>
        public bool Equals(ModuleIDDisplayInfo mduleIDDisplayInfo)
        {
            // When the address parts match, a null argument or a null argument ModuleId throws
            // NullReferenceException, while a null ModuleId on this instance alone compares false.
            // UploadRes and IsDefault take no part. This overload does not override
            // Equals(object), and the class does not implement IEquatable, so the default
            // comparison in collections still uses references.
            return this.Sender == mduleIDDisplayInfo.Sender && this.Port == mduleIDDisplayInfo.Port
                && this.ScanBd == mduleIDDisplayInfo.ScanBd && this.ModuleIndex == mduleIDDisplayInfo.ModuleIndex
                && mduleIDDisplayInfo.ModuleId.Equals(this.ModuleId);
        }

        /// <summary>
        /// 初始化时使用，根据给定的值，确定在网格中的前后顺序
        /// </summary>
        /// <param name="num">用于增加行列</param>
        public void Accumulation(int num)
        {
            // Example: a record at sender 0, port 1, cascade 2, module 3 holds 1, 2, 3, 4 after
            // Accumulation(1). A negative num shifts all four indexes back.
            this.Sender += num;
            this.Port += num;
            this.ScanBd += num;
            this.ModuleIndex += num;
        }
    }
}
