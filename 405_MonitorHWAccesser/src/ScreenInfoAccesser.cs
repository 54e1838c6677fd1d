/*
 * Reads the hardware base info of every COM port through the server proxy and repackages each
 * port's entry as an OriginalScreenInfo. ReadALLComBase starts the asynchronous read, waits on an
 * empty Task that the completion callback starts, and returns the map keyed by COM name.
 * ReadScreen and ReadScreens each run that read again on every call, so no state is kept between
 * calls. ReadScreen picks one key, while ReadScreens keeps only ports whose display list is
 * non-empty and logs the others.
 */
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor;
using Nova.Xml.Serialization;
using ServerProxy;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Monitor.HWAccesser
{
    public class ScreenInfoAccesser : BaseAccesser
    {

    
        public ScreenInfoAccesser()
        {

        }
        /// <summary>
        /// 读取一个单独屏体的数据
        /// </summary>
        /// <param name="com"></param>
        /// <param name="isSucess"></param>
        /// <returns></returns>
        public OriginalScreenInfo ReadScreen(string com,out bool isSucess)
        {
            // isSucess reports only how the read went, so a missing key still returns null while
            // isSucess may be true; callers have to check both.
            var screenMaps = ReadALLComBase(out isSucess);
            if (screenMaps != null && screenMaps.ContainsKey(com))
            {
                OneCOMHWBaseInfo hwbase = screenMaps[com];
                // The lists here are the same instances held by the map entry, so changes made
                // through either are seen by the other.
                return new OriginalScreenInfo() { Com = com, FirstSenderSN = hwbase.FirstSenderSN, GraphicsDviInfo = hwbase.GraphicsDviInfo, LEDDisplayInfoList = hwbase.LEDDisplayInfoList, ReduInfoList = hwbase.ReduInfoList };
            }
            return null;
        }
        /// <summary>
        /// 读取所有屏体数据
        /// </summary>
        /// <param name="isSucess"></param>
        /// <returns></returns>
        public List<OriginalScreenInfo> ReadScreens(out bool isSucess)
        {
            isSucess = true;
            var screenMaps = ReadALLComBase(out isSucess);
            // An empty map returns null rather than an empty list. A non-empty map whose ports all
            // lack displays returns an empty list.
            if (screenMaps != null && screenMaps.Count > 0)
            {
                List<OriginalScreenInfo> oscreens = new List<OriginalScreenInfo>();
                foreach (var item in screenMaps)
                {
                    if (item.Value.LEDDisplayInfoList != null && item.Value.LEDDisplayInfoList.Count > 0)
                    {
                        oscreens.Add(new OriginalScreenInfo() { Com = item.Key, FirstSenderSN = item.Value.FirstSenderSN, GraphicsDviInfo = item.Value.GraphicsDviInfo, LEDDisplayInfoList = item.Value.LEDDisplayInfoList, ReduInfoList = item.Value.ReduInfoList });
                    }
                    else
                    {
                        // Ports without LED displays are left out of the result; the log line
                        // records the COM name and the read's success flag.
                        Log.Fatal("读取屏体为空! " + item.Key + "   " + isSucess.ToString());
                    }
                  
                }
                return oscreens;
            }
            else
            {
                return null;
            }
       
        }
        private SerializableDictionary<string, OneCOMHWBaseInfo> ReadALLComBase(out bool isSucess)
        {
            isSucess = false;
            object obj = new object();
            // The empty Task works only as a one-shot signal: the callback starts it and the
            // caller waits on it, so Wait returns after the callback has stored the map.
            Task task = new Task(() =>
            {

            });
            SerializableDictionary<string, OneCOMHWBaseInfo> screenMaps = new SerializableDictionary<string, OneCOMHWBaseInfo>();
            AllCOMHWBaseInfoAccessor readallcominfo = new AllCOMHWBaseInfoAccessor(Proxy.GetRealProxy() as SyveTra.Message.Client.ILCTServerBaseProxy);
            // The callback replaces screenMaps with the server's dictionary. obj is passed as
            // state and is not read inside the callback.
            var func = readallcominfo.ReadAllComHWBaseInfo((CompleteReadAllComHWBaseInfoParams args, object t) =>
            {
                var dictInfo = args.AllInfo.AllInfoDict;
                screenMaps = dictInfo;
                task.Start();
            }, obj);
            if (func == HWSoftwareSpaceRes.Success)
            {
                task.Wait();
                isSucess = true;
            }
            else
            {
                // No wait is done for these two codes, so the returned map is whatever the
                // callback has stored by then, or else the empty dictionary created above.
                if (func == HWSoftwareSpaceRes.ParamterNotRenew|| func == HWSoftwareSpaceRes.NotExistedInfo)
                {
                    isSucess = true;//虽然返回结果是失败原因，但有反应屏体是存在的，只是屏体参数和屏体数据库屏体参数不符合而已,并且它forSample的参数有数据信息
                    return screenMaps;
                }
                isSucess = false;
                Log.Fatal("屏体读取失败!");
                //获取不到屏体信息!
            }
            return screenMaps;
        }
    }
    public class OriginalScreenInfo
    {
        public string Com
        {
            get;
            set;
        }
        public List<ILEDDisplayInfo> LEDDisplayInfoList
        {
            get;
            set;
        }
        public GraphicsDVIPortInfo GraphicsDviInfo
        {
            get;
            set;
        }
        public List<SenderRedundancyInfo> ReduInfoList
        {
            get;
            set;
        }
        public string FirstSenderSN
        {
            get;
            set;
        }
    }
}
