/*
 * Holds shared UI and device state in one process-wide object. Callers reach it through the static
 * Instance field because the constructor is private. Three Visibility and bool properties raise
 * PropertyChanged through the MvvmLight base, so bound views refresh. The remaining members are
 * plain values that change without notification.
 */
using System.Collections.Generic;
using System.Windows;
using System.Reflection;
using GalaSoft.MvvmLight;
using System;
using Nova.DMLayer.Object.ScanBoard;

namespace Nova.DMLayer.Object
{
    public class CommonConstValue : ViewModelBase
    {
        /// <summary>
        /// The constructor is private, so the Instance field initializer creates the only object of
        /// this type.
        /// </summary>
        private CommonConstValue() { }

        /// <summary>
        /// 检测项索引
        /// </summary>
        public int SelectTestIndex
        {
            get; set;
        } = 0;

        /// <summary>
        /// 控制颜色管理界面视图上锁是否变化
        /// </summary>
        public bool IsChange
        {
            get; set;
        }

        public bool IsReadParamFromScan
        {
            get; set;
        } = false;

        private ReceiverCard receiverCardInstance;
        /// <summary>
        /// 驱动芯片对应的接收卡对象
        /// </summary>
        public ReceiverCard ReceiverCardInstance
        {
            get { return receiverCardInstance; }
            set { receiverCardInstance = value; }
        }

        /// <summary>
        /// The property is typed as object, so readers must cast it back to whatever chip type was
        /// stored.
        /// </summary>
        public object IChip
        {
            get; set;
        }

        private bool _isDriverChipParamsSendRealTime = false;
        /// <summary>
        /// 驱动芯片调试参数是否实时下发
        /// </summary>
        public bool IsDriverChipParamsSendRealTime
        {
            get => _isDriverChipParamsSendRealTime;
            // Notification is raised on every assignment, even when the new value equals the old
            // one.
            set
            {
                _isDriverChipParamsSendRealTime = value;
                RaisePropertyChanged("IsDriverChipParamsSendRealTime");
            }
        }

        /// <summary>
        /// 用于扫描失败的时候，终止定时扫描
        /// </summary>
        public bool IsStopRealTime = true;

        /// <summary>
        /// The default is Collapsed, so the virtual R column stays hidden until something sets the
        /// property to Visible.
        /// </summary>
        private Visibility isShowVirtualRColunm = Visibility.Collapsed;
        /// <summary>
        /// 校正界面虚拟R列的显示控制
        /// </summary>
        public Visibility IsShowVirtualRColunm
        {
            get
            {
                return isShowVirtualRColunm;
            }
            set
            {
                isShowVirtualRColunm = value;
                RaisePropertyChanged("IsShowVirtualRColunm");
            }
        }

        /// <summary>
        /// The gamma display also starts Collapsed, and each assignment raises IsShowGamma.
        /// </summary>
        private Visibility isShowGamma = Visibility.Collapsed;
        /// <summary>
        /// 校正界面是否支持gamma的显示控制
        /// </summary>
        public Visibility IsShowGamma
        {
            get
            {
                return isShowGamma;
            }
            set
            {
                isShowGamma = value;
                RaisePropertyChanged("IsShowGamma");
            }
        }

        public static CommonConstValue Instance = new CommonConstValue();
        /// <summary>
        /// A shared map from a string key to a loaded assembly. Nothing in this class reads or
        /// writes it.
        /// </summary>
        public static Dictionary<string, System.Reflection.Assembly> loadedAssemblies = new Dictionary<string, System.Reflection.Assembly>();
    }
}
