/*
 * Carries the result of a sender-card refresh as event data: a success flag and, per string key,
 * the retry bytes, work status, refresh rate, redundancy state, firmware version, input source,
 * hardware version and port link states. The constructor builds the event's own dictionaries from
 * its arguments. For the retry, status, refresh-rate and firmware inputs, a null argument leaves
 * the property null, and keys whose list is null or empty are dropped. Redundancy entries are
 * rebuilt as new objects. The last three inputs are added unfiltered to fields that are created
 * with the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Message.Common;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 刷新发送卡信息完成
    /// </summary>
    public class CompleteRefreshSenderDviEventArgs : EventArgs
    {
        #region 属性
        /// <summary>
        /// 重试获取参数的发送卡
        /// </summary>
        public SerializableDictionary<string, List<byte>> RetrySenderInfos { get { return _retrySenderInfos; } }

        /// <summary>
        /// Null when the constructor got null; otherwise it holds only the keys whose byte list had
        /// at least one element.
        /// </summary>
        private SerializableDictionary<string, List<byte>> _retrySenderInfos = null;

        /// <summary>
        /// 发送卡状态
        /// </summary>
        public SerializableDictionary<string, List<WorkStatusType>> StatusDic { get { return _statusDic; } }

        /// <summary>
        /// Null when the constructor got null; otherwise each kept key maps to a new list with the
        /// same elements in the same order.
        /// </summary>
        private SerializableDictionary<string, List<WorkStatusType>> _statusDic = null;

        /// <summary>
        /// 发送卡冗余状态
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> RedundantState
        {
            get { return _redundantStateType; }
        }

        /// <summary>
        /// Keys whose inner dictionary was null are left out, but an empty inner dictionary is kept
        /// as an empty copy.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> _redundantStateType = null;

        /// <summary>
        /// 发送卡固件版本
        /// </summary>
        public SerializableDictionary<string, List<VersionItem>> SenderVisionDic { get { return _senderVisioninfos; } }

        /// <summary>
        /// Null for a null argument; keys with a null or empty version list are omitted.
        /// </summary>
        private SerializableDictionary<string, List<VersionItem>> _senderVisioninfos = null;

        /// <summary>
        /// 发送卡信号源
        /// </summary>
        public SerializableDictionary<string, List<string>> InputSourceDic = new SerializableDictionary<string, List<string>>();

        /// <summary>
        /// 发送卡刷新率
        /// </summary>
        public SerializableDictionary<string, List<ValueInfo>> RefreshRateDic { get { return _refreshRateDic; } }

        /// <summary>
        /// Follows the same rule as the status dictionary: null for a null argument, and empty or
        /// null lists are dropped.
        /// </summary>
        private SerializableDictionary<string, List<ValueInfo>> _refreshRateDic = null;

        /// <summary>
        /// 刷新是否成功
        /// </summary>
        public bool IsRefreshSuccess { get { return _isRefreshSuccess; } }

        /// <summary>
        /// Assigned only in the constructor and read through IsRefreshSuccess.
        /// </summary>
        private bool _isRefreshSuccess = false;

        /// <summary>
        /// 发送卡硬件版本
        /// </summary>
        public SerializableDictionary<string, List<int>> SenderPCBVersionDic = new SerializableDictionary<string, List<int>>();

        /// <summary>
        /// 发送卡端口状态
        /// </summary>
        public SerializableDictionary<string, List<List<bool>>> SenderPortLinkDic = new SerializableDictionary<string, List<List<bool>>>();
        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="isRefreshSuccess">是否刷新成功</param>
        /// <param name="retrySenderInfos">重试获取参数的发送卡</param>
        /// <param name="statusDic">发送卡状态</param>
        /// <param name="refreshRateDic">发送卡刷新率</param>
        /// <param name="redundantStateType">发送卡冗余状态</param>
        /// <param name="senderVisioninfos">发送卡固件版本</param>
        /// <param name="senderInputSources">发送卡信号源</param>
        /// <param name="_senderPCBVersionDic">发送卡硬件版本</param>
        /// <param name="senderPortListDic">发送卡端口状态</param>
        public CompleteRefreshSenderDviEventArgs(bool isRefreshSuccess, SerializableDictionary<string, List<byte>> retrySenderInfos,
            SerializableDictionary<string, List<WorkStatusType>> statusDic, SerializableDictionary<string, List<ValueInfo>> refreshRateDic,
            SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> redundantStateType,
            SerializableDictionary<string, List<VersionItem>> senderVisioninfos, SerializableDictionary<string, List<string>> senderInputSources,
            SerializableDictionary<string, List<int>> _senderPCBVersionDic, SerializableDictionary<string, List<List<bool>>> senderPortListDic)
        {
            // The flag is stored as given and is not derived from the dictionaries. An event can
            // therefore report success with empty data, or failure with data.
            _isRefreshSuccess = isRefreshSuccess;

            //重试连接
            if (retrySenderInfos == null)
            {
                _retrySenderInfos = null;
            }
            else
            {
                // Each kept list is stored by reference, not copied. Later changes to a caller's
                // list show up in RetrySenderInfos.
                _retrySenderInfos = new SerializableDictionary<string, List<byte>>();
                foreach (var item in retrySenderInfos)
                {
                    // For example, {"A": [1,2], "B": [], "C": null} becomes {"A": [1,2]}.
                    if (item.Value == null || item.Value.Count == 0)
                    {
                        continue;
                    }
                    _retrySenderInfos.Add(item.Key, item.Value);
                }
            }

            //发送卡状态
            if (statusDic == null)
            {
                _statusDic = null;
            }
            else
            {
                _statusDic = new SerializableDictionary<string, List<WorkStatusType>>();
                // A single variable is reused, but a fresh list is assigned for every key, so no
                // two keys share a list.
                List<WorkStatusType> _workStatus = null;
                foreach (var key in statusDic.Keys)
                {
                    // Reads statusDic[key] on each use, so the source is looked up by key several
                    // times per entry.
                    if (statusDic[key] == null || statusDic[key].Count <= 0)
                    {
                        continue;
                    }
                    // The new list has no tie to the caller's list: adding to or removing from one
                    // does not affect the other. The elements are added as they are.
                    _workStatus = new List<WorkStatusType>();
                    for (int i = 0; i < statusDic[key].Count; i++)
                    {
                        _workStatus.Add(statusDic[key][i]);
                    }
                    _statusDic.Add(key, _workStatus);
                }
            }

            //发送卡刷新率
            if (refreshRateDic == null)
            {
                _refreshRateDic = null;
            }
            else
            {
                _refreshRateDic = new SerializableDictionary<string, List<ValueInfo>>();
                List<ValueInfo> _refreshRate = null;
                foreach (var key in refreshRateDic.Keys)
                {
                    if (refreshRateDic[key] == null || refreshRateDic[key].Count <= 0)
                    {
                        continue;
                    }
                    // Copies element by element, in order, into a list owned by this event, as in
                    // the status section.
                    _refreshRate = new List<ValueInfo>();
                    for (int i = 0; i < refreshRateDic[key].Count; i++)
                    {
                        _refreshRate.Add(refreshRateDic[key][i]);
                    }
                    _refreshRateDic.Add(key, _refreshRate);
                }
            }

            //发送卡冗余状态
            if (redundantStateType == null)
            {
                _redundantStateType = null;
            }
            else
            {
                // Builds a two-level copy: outer key, then integer index, then a newly created
                // SenderRedundantStateInfo.
                _redundantStateType = new SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>>();
                SerializableDictionary<int, SenderRedundantStateInfo> item1 = null;
                SenderRedundantStateInfo item2 = null;
                foreach (var key in redundantStateType.Keys)
                {
                    if (redundantStateType[key] == null)
                    {
                        continue;
                    }
                    item1 = new SerializableDictionary<int, SenderRedundantStateInfo>();
                    foreach (var index in redundantStateType[key].Keys)
                    {
                        // Needs the SenderRedundantStateInfo constructor to create
                        // RedundantStateTypeList, because the loop below adds to it without
                        // creating it.
                        item2 = new SenderRedundantStateInfo();
                        // Only SenderIndex, CommPort and the RedundantStateTypeList entries are
                        // carried over to the new object.
                        item2.SenderIndex = redundantStateType[key][index].SenderIndex;
                        item2.CommPort = redundantStateType[key][index].CommPort;

                        // Copies the entries of the inner list one by one, so the new object's
                        // RedundantStateTypeList is a separate collection holding the same values.
                        foreach (var tmp in redundantStateType[key][index].RedundantStateTypeList.Keys)
                        {
                            item2.RedundantStateTypeList.Add(tmp, redundantStateType[key][index].RedundantStateTypeList[tmp]);
                        }

                        // Keeps the source index as the key, so indexes with gaps stay as they
                        // were, e.g. 0 and 2 without 1.
                        item1.Add(index, item2);
                    }
                    _redundantStateType.Add(key, item1);
                }
            }

            //发送卡固件版本
            if (senderVisioninfos == null)
            {
                _senderVisioninfos = null;
            }
            else
            {
                _senderVisioninfos = new SerializableDictionary<string, List<VersionItem>>();
                List<VersionItem> _versioninfo = null;
                foreach (var key in senderVisioninfos.Keys)
                {
                    if (senderVisioninfos[key] == null || senderVisioninfos[key].Count <= 0)
                    {
                        continue;
                    }
                    // A new list per kept key means each VersionItem list belongs to this event
                    // alone. The items themselves are added as they are.
                    _versioninfo = new List<VersionItem>();
                    for (int i = 0; i < senderVisioninfos[key].Count; i++)
                    {
                        _versioninfo.Add(senderVisioninfos[key][i]);
                    }
                    _senderVisioninfos.Add(key, _versioninfo);
                }
            }
            //发送卡信号源
            senderInputSources.ToList().ForEach(item => InputSourceDic.Add(item.Key, item.Value));
            //发送卡硬件版本
            _senderPCBVersionDic.ToList().ForEach(item => SenderPCBVersionDic.Add(item.Key, item.Value));
            //发送卡端口状态
            senderPortListDic.ToList().ForEach(item => SenderPortLinkDic.Add(item.Key, item.Value));
        }
    }
}
