/*
 * Serves as the base for accessors that work with a card's software space through a server proxy,
 * and holds the proxy, the card type and the selected port name. The two package event handlers
 * reduce each begin or complete event to a tag and its results, then pass them to virtual hooks
 * that are empty here, for subclasses to fill in. The completion helpers start their stored
 * delegates asynchronously with BeginInvoke, so the caller does not wait for them.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;

using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// Result codes for software-space operations; Unknown is 0xFF, apart from the sequential
    /// values 0 to 5.
    /// </summary>
    public enum HWSoftwareSpaceRes
    {
        OK = 0,
        NotSupportDevice = 1,
        NoServerObject = 2,
        FileError = 3,
        DataError = 4,
        Busy = 5,
        Unknown = 0xFF,
    }

    public class SoftWareSpaceBaseAccessor
    {
        protected Message.Client.ILCTServerBaseProxy _serverProxy;

        protected LoadCommonInfoCompeleteCallBack _loadCompleteCallBack;
        protected SaveCommonInfoCompeleteCallBack _saveCompeleteCallBack;
        protected ClearCommonInfoCompleteCallBack _clearCompleteCallBack;

        public Message.Client.ILCTServerBaseProxy LCTServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        protected NSCardType _cardType = NSCardType.NSCardTypeUnknown;
        public NSCardType HWCardType { get { return _cardType; } set { _cardType = value; } }

        protected string _selectedPortName = string.Empty;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }

        /// <summary>
        /// Sets all three pieces of state at once, so the card type is known from the start.
        /// </summary>
        public SoftWareSpaceBaseAccessor(Message.Client.ILCTServerBaseProxy serverProxy, NSCardType cardType, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _cardType = cardType;
            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// Leaves _cardType at its initializer, NSCardTypeUnknown, until HWCardType is set.
        /// </summary>
        public SoftWareSpaceBaseAccessor(Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// Passes on only the request's Tag and the request itself, so an override can tell which
        /// request started.
        /// </summary>
        protected void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
            RequestBegin(e.Request.Tag, e.Request);
        }

        protected virtual void RequestBegin(string strTag, PackageBase request)
        {
        }

        /// <summary>
        /// A completion event with a null request is ignored; otherwise the raw AckCode is cast to
        /// AckResults before RequestComplete receives it.
        /// </summary>
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase package = e.Request;
            if (package != null)
            {
                string tag = package.Tag;
                RequestComplete(package.PackResult, package.CommResult, (AckResults)package.AckCode, tag, package);
            }
        }

        protected virtual void RequestComplete(Nova.Message.Common.PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
        }

        /// <summary>
        /// Returns -1 when the equipment table is null, when it lacks the port name, or when that
        /// entry's EquipTypeCount is not above zero; for example, an entry with EquipTypeCount 2
        /// and ModuleID 5 gives 5.
        /// </summary>
        protected int GetPortModulelID(SyveTra.Message.Client.ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            int moduleId = -1;
            if (_serverProxy.EquipmentTable  != null &&  _serverProxy.EquipmentTable.ContainsKey(selectedPortName))
            {
                Message.Client.EquipmentInfo equipInfo = _serverProxy.EquipmentTable[selectedPortName];
                if(equipInfo.EquipTypeCount > 0)
                {
                    moduleId = equipInfo.ModuleID;
                }
            }
            return moduleId;
        }

        /// <summary>
        /// BeginInvoke runs the load callback without blocking the caller; nothing runs when no
        /// callback is stored.
        /// </summary>
        protected virtual void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (_loadCompleteCallBack != null )
            {
                _loadCompleteCallBack.BeginInvoke(sender, args, null, null);
            }
        }

        protected virtual void OnSaveComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (_saveCompeleteCallBack != null)
            {
                _saveCompeleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }

        /// <summary>
        /// Works like OnSaveComplete, using the stored clear callback.
        /// </summary>
        protected virtual void OnClearComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if(_clearCompleteCallBack != null)
            {
                _clearCompleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }

        protected void OutputDebugInfo(string msg)
        {

        }
    }
}
