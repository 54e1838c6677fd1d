/*
 * Holds the connection context (server proxy, card type, selected port name) that derived
 * accessors use to read, save or clear common info on a device. The two protected event handlers
 * turn package begin and complete events into calls to the virtual RequestBegin and
 * RequestComplete hooks, which are empty here so subclasses decide what happens. When an operation
 * ends, a subclass calls OnLoadComplete, OnSaveComplete or OnClearComplete, which runs the
 * matching callback field asynchronously. Those three callback fields start null and nothing here
 * assigns them, so a subclass must set them or the notifications do nothing.
 */
using System;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.Common;
using Nova.IO.Port;
using Nova.Message.Common;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    public class SoftWareSpaceBaseAccessor
    {
        #region Field

        protected ILCTServerBaseProxy _serverProxy = null;
        protected NSCardType _cardType = NSCardType.NoCard;

        protected string _selectedPortName = string.Empty;

        protected LoadCommonInfoCompeleteCallBack _loadCompleteCallBack = null;
        protected SaveCommonInfoCompeleteCallBack _saveCompeleteCallBack = null;
        protected ClearCommonInfoCompleteCallBack _clearCompleteCallBack = null;

        #endregion

        #region Construction
        public SoftWareSpaceBaseAccessor(ILCTServerBaseProxy serverProxy, NSCardType cardType, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _cardType = cardType;
            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// This overload leaves _cardType at NSCardType.NoCard.
        /// </summary>
        public SoftWareSpaceBaseAccessor(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }
        #endregion

        #region
        /// <summary>
        /// LCT与发送卡服务端的代理
        /// </summary>
        public ILCTServerBaseProxy LCTServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        } 

        public NSCardType HWCardType
        {
            get { return _cardType; }
            set { _cardType = value; }
        }

        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        #endregion

        #region Private Method

        //发送数据帧时首先被触发
        protected void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
            RequestBegin(e.Request.Tag, e.Request);
        }

        //发送数据帧完成之后被触发
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase request = e.Request;
            // A null request is ignored, so RequestComplete is not called.
            if (request != null)
            {
                string strTag = request.Tag;

                // The raw AckCode is cast to AckResults before being passed on, together with the
                // tag so the override can tell which request finished.
                RequestComplete(request.PackResult, request.CommResult,
                            (AckResults)request.AckCode, strTag, request);
            }
        }

        #endregion 

        #region Virtual Method
        protected virtual void RequestBegin(string strTag, PackageBase request)
        {

        }

        protected virtual void RequestComplete(PackageResults packageRes, CommResults comRes,
            AckResults ackType, string strTag, PackageBase request)
        {

        }

        /// <summary>
        /// Returns -1 when the equipment table is null, has no entry for the port, or the entry has
        /// an EquipTypeCount of zero. Otherwise it returns that entry's ModuleID; for example, a
        /// count of 2 with ModuleID 5 yields 5.
        /// </summary>
        protected int GetPortModulelID(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            int iDevID = -1;
            if (_serverProxy.EquipmentTable != null && _serverProxy.EquipmentTable.ContainsKey(selectedPortName))
            {
                EquipmentInfo equipInfo = _serverProxy.EquipmentTable[selectedPortName];

                if(equipInfo.EquipTypeCount > 0)
                {
                    iDevID = equipInfo.ModuleID;
                }
            }

            return iDevID;
        }

        protected virtual void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack = null, object @object = null)
        {
            if (_loadCompleteCallBack != null)
            {
                // BeginInvoke queues the callback to a thread-pool thread, so the caller does not
                // wait for it. The callBack and @object arguments are not passed on here.
                _loadCompleteCallBack.BeginInvoke(sender, args, null, null);
            }
        }

        protected virtual void OnSaveComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack = null, object @object = null)
        {
            if (_saveCompeleteCallBack != null)
            {
                // callBack and @object are forwarded, so the caller can be told when the delegate
                // has finished.
                _saveCompeleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }

        protected virtual void OnClearComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack = null, object @object = null)
        {
            if (_clearCompleteCallBack != null)
            {
                _clearCompleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }
        #endregion

        /// <summary>
        /// The body is empty, so calls produce no output.
        /// </summary>
        protected void OutputDebugInfo(string msg)
        {
        }
    }
}
