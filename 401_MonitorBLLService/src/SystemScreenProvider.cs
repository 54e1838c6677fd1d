/*
 * Passes hardware-level screen and sender events on to the notification layer and to configuration
 * listeners. The constructor resolves a screen getter, a screen reader, a sender getter and a
 * notifier from the IoC container and subscribes to their events. Each handler turns its event
 * into a message sent through the notifier. Screen add, remove and change events are also gathered
 * into one change list raised through OnScreenMonitorConfigChanged, and a sender going online or
 * offline triggers a full screen re-read. A second class forwards each of those messages to a
 * message hub.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;
using Monitor.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Service
{
    [ConfigProvider("SystemScreenChanged")]
    public class SystemScreenChangedProvider : ISystemScreenChangeProvider
    {
        /// <summary>
        /// Resolved once in the constructor; the handlers and GetConfigs use them without null
        /// checks.
        /// </summary>
        IScreenInfoGet _screenGeter = null;
        IScreenInfoRead _screenReader = null;
        ISenderInfoGet _senderGeter = null;
        ISystemScreenChangeNotify _notify = null;

        public SystemScreenChangedProvider()
        {
            // Resolved before any subscription, so an event raised right away does not reach a
            // null notifier.
            _notify = Ioc.Ioc.Get<ISystemScreenChangeNotify>();


            _screenGeter = Ioc.Ioc.Get<IScreenInfoGet>();
            // Each handler is removed before it is added, so this instance holds at most one
            // subscription per event.
            _screenGeter.OnRudeChange -= _screenGeter_OnRudeChange;
            _screenGeter.OnRudeChange += _screenGeter_OnRudeChange;
            _screenGeter.OnScreenChange -= _screenGeter_OnScreenChange;
            _screenGeter.OnScreenChange += _screenGeter_OnScreenChange;

            _screenReader = Ioc.Ioc.Get<IScreenInfoRead>();
            _screenReader.OnScreenReadComplate -= _screenReader_OnScreenReadComplate;
            _screenReader.OnScreenReadStart -= _screenReader_OnStartReadComplate;
            _screenReader.OnScreenReadComplate += _screenReader_OnScreenReadComplate;
            _screenReader.OnScreenReadStart += _screenReader_OnStartReadComplate;

            _senderGeter = Ioc.Ioc.Get<ISenderInfoGet>();
            _senderGeter.OnSenderOffLine -= _senderGeter_OnSenderOffLine;
            _senderGeter.OnSenderOnLine -= _senderGeter_OnSenderOnLine;
            _senderGeter.OnSenderOffLine += _senderGeter_OnSenderOffLine;
            _senderGeter.OnSenderOnLine += _senderGeter_OnSenderOnLine;

          
        }

        void _senderGeter_OnSenderOnLine(object sender, SenderOnLineEventArgs e)
        {
            _notify.NotifySenderOnLineMessage(new SenderOnLineMessage
            {
                Addresss = e.Addresss
            });
            // A sender's state change is followed by reading all screens again; the offline
            // handler does the same.
            _screenReader.ReadALLScreen();
        }

        void _senderGeter_OnSenderOffLine(object sender, SenderOnLineEventArgs e)
        {
            _notify.NotifySenderOffLineMessage(new SenderOffLineMessage
            {
                Addresss = e.Addresss
            });
            _screenReader.ReadALLScreen();
        }

        void _screenGeter_OnScreenChange(object sender, ScreenChangeEventArgs e)
        {
            // Collects every add, remove and change into one list, in that order, for the combined
            // event at the end. Example: 2 added and 1 removed give a ScreenAddMessage of 2, a
            // ScreenRemoveMessage of 1, no change message, and an event with 3 entries.
            List<SystemScreenChangeInfo> changeinfo = new List<SystemScreenChangeInfo>();
            // Null or empty lists are skipped, so no message of that kind is sent.
            if (e.AddAddress!=null && e.AddAddress.Count>0){
                List<ScreenAddress> adds = new List<ScreenAddress>();
                foreach (ScreenAddress item in e.AddAddress)
                {
                    adds.Add(item);
                    changeinfo.Add(new SystemScreenChangeInfo
                    {
                        Address=item,
                        ChangeType=ItemChangeType.Add
                    });
                }
                _notify.NotifyAddScreenMessage(new ScreenAddMessage
                {
                    Screens=adds
                });
            }


            if (e.RemoveAddress!=null&&e.RemoveAddress.Count>0)
            {
                List<ScreenAddress> remove=new List<ScreenAddress>();
                foreach (ScreenAddress item in e.RemoveAddress)
                {
                    changeinfo.Add(new SystemScreenChangeInfo
                    {
                        Address = item,
                        ChangeType = ItemChangeType.Romove
                    });
                    remove.Add(item);
                }
                _notify.NotifyRemoveScreenMessage(new ScreenRemoveMessage
                {
                    Screens = remove
                });
            }


            if (e.ChangeAddress!=null && e.ChangeAddress.Count>0)
            {
                List<ScreenAddress> change = new List<ScreenAddress>();
                foreach (ScreenAddress item in e.ChangeAddress)
                {
                    changeinfo.Add(new SystemScreenChangeInfo
                    {
                        Address = item,
                        ChangeType = ItemChangeType.Change
                    });
                    change.Add(item);
                }
                _notify.NotifyChangeScreenMessage(new ScreenChangeMessage
                {
                    Screens = change
                });
            }
            // Raised even when all three lists were empty, with an empty change list.
            NotifySystemScreenChange(changeinfo);
        }


        List<ScreenAddress> GetScreenAddressFromCom(List<string> coms)
        {
            List<ScreenAddress> re = new List<ScreenAddress>();

            return re;

        }

        /// <summary>
        /// Screens are looked up only when changed COM names are reported; the message is sent in
        /// every case, with an empty Changes list otherwise.
        /// </summary>
        void _screenGeter_OnRudeChange(object sender, RudeConfigChangeEventArgs e)
        {

            List<ScreenAddress> add = new List<ScreenAddress>();
            List<ScreenAddress> change = new List<ScreenAddress>();
            if (e.ChangeComs!=null&&e.ChangeComs.Count>0)
            {
                change = GetScreenAddressFromCom(e.ChangeComs);
            }
            _notify.NotifyScreenReduChangeMessage(new ScreenReduChangeMessage
            {
                Changes=change
            });
        }

        /// <summary>
        /// Read start and read completion are forwarded as empty messages; nothing from the event
        /// arguments is copied.
        /// </summary>
        void _screenReader_OnStartReadComplate(object sender, ScreenReadStateEventArgs e)
        {
            _notify.NotifyReadScreenStartMessage(new ScreenReadStartMessage
            {
            });
        }

        void _screenReader_OnScreenReadComplate(object sender, ScreenReadStateEventArgs e)
        {
            _notify.NotifyReadScreenComplateMessage(new ScreenReadComplateMessage
            {
                
            });
        }

        /// <summary>
        /// Does nothing when no subscriber is attached.
        /// </summary>
        private void NotifySystemScreenChange(List<SystemScreenChangeInfo> changeinfo)
        {
            if (OnScreenMonitorConfigChanged != null)
            {
                this.OnScreenMonitorConfigChanged(this, new SystemScreenChangeEventArgs
                {
                    Changes = changeinfo
                });
            }
        }

        /// <summary>
        /// Raised from NotifySystemScreenChange with the combined add/remove/change list of one
        /// screen-change event.
        /// </summary>
        public event EventHandler<SystemScreenChangeEventArgs> OnScreenMonitorConfigChanged;

        /// <summary>
        /// Returns a one-element list: a single SystemScreen holding the addresses of all screens
        /// known to the getter, plus the getter itself. When the getter returns null or nothing,
        /// Screens is an empty list rather than null.
        /// </summary>
        public List<SystemScreen> GetConfigs()
        {

            List<ScreenAddress> adds = new List<ScreenAddress>();
            var alls = _screenGeter.GetSystemScreens();
            if (alls!=null && alls.Count()>0)
            {
                List<ScreenAddress> ss = alls.Select(x => x.Address).ToList();
                adds.AddRange(ss);
            }

            return new List<SystemScreen>
            {
                new SystemScreen
                {
                    Screens=adds,
                    ScreenGeter=_screenGeter

                }
            };
        }

        /// <summary>
        /// Exposes the same getter instance that GetConfigs places in each SystemScreen.
        /// </summary>
        public IScreenInfoGet GetScreenInfoGeter()
        {
            return _screenGeter;
        }
    }



    /// <summary>
    /// Sends each screen-change notification unchanged to a MessageHubService it creates itself;
    /// unlike ScreenMonitorMessageNotifyer, it has no constructor that takes a hub.
    /// </summary>
    public class SystemScreenChangeNotifyer : ISystemScreenChangeNotify
    {
        Message.IMessageHub _messageHub = null;

        public SystemScreenChangeNotifyer()
        {
            _messageHub = new MessageHubService();
        }



        public void NotifyAddScreenMessage(ScreenAddMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyChangeScreenMessage(ScreenChangeMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyMessage(CommonNotifyMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyReadScreenComplateMessage(ScreenReadComplateMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyReadScreenStartMessage(ScreenReadStartMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyRemoveScreenMessage(ScreenRemoveMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifyScreenReduChangeMessage(ScreenReduChangeMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifySenderOffLineMessage(SenderOffLineMessage msg)
        {
            _messageHub.SendMessage(msg);
        }

        public void NotifySenderOnLineMessage(SenderOnLineMessage msg)
        {
            _messageHub.SendMessage(msg);
        }
    }
}
