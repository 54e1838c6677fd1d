/*
 * Reads sender-card state through the server proxy. ReadSenderInfos triggers a DVI refresh, blocks
 * until its completion event fires, and merges the event's per-COM dictionaries into one
 * SenderInfo per COM; ReadSenderInfo filters that list by COM. ReadPortLinked asks for one
 * sender's port link states and flattens them into a list, and GetSenderName maps a model id to an
 * enum name. Each call builds a new accessor from the proxy, so nothing is shared between calls.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.GigabitSystem.Monitor;
using Nova.Xml.Serialization;
using ServerProxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Monitor.HWAccesser
{
    public class SenderInfoAccesser:BaseAccesser
    {
        public SenderInfoAccesser()
        {

        }
        public SenderInfo ReadSenderInfo(SenderAddress sender)
        {
            // Every call refreshes all senders. Null comes back when the refresh reports failure,
            // and also when no entry matches the COM.
            List<SenderInfo> sendinfos = ReadSenderInfos();
            if (sendinfos == null)
            {
                return null;
            }
            SenderInfo sinfo = sendinfos.Where(c => c.Com == sender.Com).FirstOrDefault();
            return sinfo;
        }
        public List<SenderInfo> ReadSenderInfos()
        {
            CompleteRefreshSenderDviEventArgs args= ReadALLFunction();
            return FormatSenderInfo(args);
        }
        public List<LinkState> ReadPortLinked(SenderAddress sender)
        {
            SenderPortLinkStatusAccessor sp = new SenderPortLinkStatusAccessor(Proxy.GetRealProxy() as SyveTra.Message.Client.ILCTServerBaseProxy);
            Task task = new Task(() =>
            {

            });
            // Filled by the callback below. Wait returns only after the callback has started the
            // task, so the list is complete by the time it is returned.
            List <LinkState> relinkstate = new List<LinkState>();
            if (sp.GetSenderPortLinkStateByComSenderIndex(sender.Com, sender.SenderIndex, (List<SenderPortStatus> state) =>
            {
                // A null or empty status list adds nothing and gives an empty result; the task is
                // still started so that the wait ends.
                if (state != null && state.Count > 0)
                {
                    foreach (var item in state)
                    {
                        foreach (var bb in item.LinkList)
                        {
                            // Each bool of each port's LinkList becomes one entry, in order, with
                            // true mapped to Linked. For example, two statuses with lists
                            // [true,false] and [true] give Linked, UnLinked, Linked.
                            relinkstate.Add(bb == true ? LinkState.Linked : LinkState.UnLinked);
                        }
                    }
                }
                task.Start();
            }))
            {
                task.Wait();
                return relinkstate;
            }


            // Reached when the accessor call returns false: no wait is done, and a fixed-length
            // list in which every entry is UnLinked is returned.
            return new List<LinkState> { LinkState.UnLinked, LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked , LinkState.UnLinked  };
        }
        /// <summary>
        /// get senderinfo by ModelID
        /// </summary>
        /// <param name="modeid"></param>
        /// <returns></returns>
        public string GetSenderName(ushort modeid)
        {
            // Enum.GetName returns null when modeid matches no defined NSCardType value.
            var Name = Enum.GetName(typeof(NSCardType), (int)modeid);
            return Name;
        }
        private CompleteRefreshSenderDviEventArgs ReadALLFunction()
        {
            Task task = new Task(() =>
            {

            });
            CompleteRefreshSenderDviEventArgs reargs=null;
            ReadSenderDviInfo readinfo = new ReadSenderDviInfo(Proxy.GetRealProxy() as SyveTra.Message.Client.ILCTServerBaseProxy);
            // The handler is attached before RefreshSenderDviInfo is called, so a completion
            // raised during that call is still caught. It stores the args and starts the empty
            // task that Wait blocks on.
            readinfo.CompleteRefreshDviInfoEvent += (object sender, CompleteRefreshSenderDviEventArgs args) =>
            {
                reargs = args;
                task.Start();
            };
            readinfo.RefreshSenderDviInfo();
            task.Wait();
            return reargs;
        }
        private List<SenderInfo> FormatSenderInfo(CompleteRefreshSenderDviEventArgs args)
        {
            // Each of the four dictionaries is keyed by COM. A COM found in only some of them gets
            // a SenderInfo whose other properties stay null, and Links is never set here.
            if (args.IsRefreshSuccess)
            {
                Dictionary<string,SenderInfo> dic1 = new Dictionary<string,SenderInfo>();
                foreach (var item in args.StatusDic)
                {

                    if (dic1.ContainsKey(item.Key))
                    {
                        dic1[item.Key].WorkStates=item.Value;
                    }
                    else
                    {
                        dic1.Add(item.Key, new SenderInfo() { Com=item.Key, WorkStates = item.Value }); 
                    }
                   
                }
                foreach (var item in args.RedundantState)
                {

                    if (dic1.ContainsKey(item.Key))
                    {
                        dic1[item.Key].ReduStates = item.Value;
                    }
                    else
                    {
                        dic1.Add(item.Key, new SenderInfo() { Com = item.Key, ReduStates = item.Value });
                    }

                }
                foreach (var item in args.RefreshRateDic)
                {

                    if (dic1.ContainsKey(item.Key))
                    {
                        dic1[item.Key].RefreshRate = item.Value;
                    }
                    else
                    {
                        dic1.Add(item.Key, new SenderInfo() { Com = item.Key, RefreshRate = item.Value });
                    }

                }
                foreach (var item in args.SenderVisionDic)
                {

                    if (dic1.ContainsKey(item.Key))
                    {
                        dic1[item.Key].Versions = item.Value;
                    }
                    else
                    {
                        dic1.Add(item.Key, new SenderInfo() { Com = item.Key, Versions = item.Value });
                    }

                }
                return dic1.Values.ToList();
            }
            else
            {
                return null;
            }
        }
    }
    public class SenderInfo
    {
        public string Com
        {
            get;
            set;
        }
        public List<WorkStatusType> WorkStates
        {
            get;
            set;
        }
        public Dictionary<int, SenderRedundantStateInfo> ReduStates
        {
            get;
            set;
        }
        public List<VersionItem> Versions
        {
            get;
            set;
        }
        public List<ValueInfo> RefreshRate
        {
            get;
            set;
        }
        public Dictionary<int,List<int>> Links
        {
            get;
            set;
        }
    }
}
