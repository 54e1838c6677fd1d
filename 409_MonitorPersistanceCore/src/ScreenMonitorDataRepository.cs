/*
 * Stores monitor readings for a screen in two tables, sender rows and scan-board rows, both keyed
 * by the GetDBKey string. Delete and insert touch both tables inside one transaction on the sender
 * set. A read returns data only when sender rows exist, whatever the scan-board rows hold.
 */
using Monitor.Persistance.Shared;
using Monitor.BLL.Common;
using System.Linq;
using Monitor.DB.Shared;

namespace Monitor.Persistance.Core
{
    public class ScreenMonitorDataRepository:RepositoryBase,IScreenMonitorDataRepository
    {
        public bool DeleteScreenMonitorData(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            return Context.ScreenSenderMonitor.RunTransaction(() =>
            {
                Context.ScreenSenderMonitor.Delete(alarm => alarm.ScreenKey == findkey);
                Context.ScreenScanBDMonitor.Delete(alarm => alarm.ScreenKey == findkey);
            });
        }

        public ScreenMonitorData GetScreenMonitorData(ScreenAddress address)
        {
            string findkey=address.GetDBKey();
            ScreenMonitorData dto = new ScreenMonitorData();
            dto.SenderMointors = Context.ScreenSenderMonitor.GetModels(m=>m.ScreenKey==findkey)?.Select(tm=>tm.ToDTO())?.ToList();
            dto.ScanBDMonitors = Context.ScreenScanBDMonitor.GetModels(m => m.ScreenKey == findkey)?.Select(tm => tm.ToDTO())?.ToList();
            // Scan-board rows are already loaded at this point, but only missing sender rows make
            // the read return null.
            if(dto.SenderMointors==null||dto.SenderMointors.Count==0)
            {
                return null;
            }
            return dto;
        }

        public bool InsertScreenMonitorData(ScreenMonitorData dto)
        {
            string findkey = dto.Screen.GetDBKey();
            // Both inserts must store every row, so callers learn whether the data was stored.
            bool stored = false;
            Context.ScreenSenderMonitor.RunTransaction(() =>
             {
                 // The non-short-circuit & still runs the scan-board insert when the sender insert
                 // returns false. The result is true only when both inserts return true.
                 stored = Context.ScreenSenderMonitor.Insert(dto.SenderMointors.Select(m => m.ToModel(findkey)).ToList())
                     & Context.ScreenScanBDMonitor.Insert(dto.ScanBDMonitors.Select(m => m.ToModel(findkey)).ToList());
             });
            // The RunTransaction result is not used. stored stays false if the delegate does not
            // finish.
            return stored;
        }
    }
}
