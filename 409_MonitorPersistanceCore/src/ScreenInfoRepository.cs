/*
 * Keeps screen records and their topology rows, linking topology to a screen through the GetDBKey
 * string while the screen row itself is matched by SN. GetRawScreen and GetRawScreens supply the
 * stored screen rows. Each read converts a row to SystemScreenInfo and then loads its topology
 * list with a separate query per screen. Insert and update write the screen row and its topology
 * inside a transaction on the ScreenInfo set. Update keeps the stored row and copies the address
 * fields onto it.
 */
using Monitor.BLL.Common;
using Monitor.DB.Shared;
using Monitor.Persistance.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.Persistance.Core
{
    public class ScreenInfoRepository : RepositoryBase, IScreenInfoRepository
    {
        public bool DeleteScreenInfo(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            // The screen row is matched by serial number and the topology rows by the full screen
            // key. Both deletes run in one transaction.
            return Context.ScreenInfo.RunTransaction(() =>
            {
                Context.ScreenInfo.Delete(screen => screen.SN == address.SN);
                Context.ScreenTopology.Delete(topo=>topo.ScreenKey == findkey);
            });
        }

        public SystemScreenInfo GetScreenInfo(ScreenAddress address)
        {
            string findkey = address.GetDBKey();
            var rawModel = GetRawScreen(address);
            if (rawModel != null)
            {
                var dto = rawModel.ToDTO();
                if(dto!=null)
                {
                    dto.Topologys = Context.ScreenTopology.GetModels(m => m.ScreenKey == findkey)?.Select(m => m.ToDTO())?.ToList();
                }
                return dto;
            }
            else
            {
                return null;
            }
        }

        public List<SystemScreenInfo> GetALLScreenInfo()
        {
            var rawModel = GetRawScreens();
            if (rawModel != null)
            {
                var list = new List<SystemScreenInfo>();
                // Each screen costs one extra topology query. Rows whose conversion yields null
                // are skipped, so the list can be shorter than the stored rows.
                foreach (var model in rawModel)
                {
                    var dto = model.ToDTO();
                    if (dto != null)
                    {
                        string findkey = dto.Address.GetDBKey();
                        dto.Topologys = Context.ScreenTopology.GetModels(m => m.ScreenKey == findkey)?.Select(m => m.ToDTO())?.ToList();
                        list.Add(dto);
                    }
                }
                return list;
            }
            else
            {
                // Returns null, not an empty list, when no screen rows come back.
                return null;
            }
        }

        public bool InsertScreenInfo(SystemScreenInfo dto)
        {
            string findkey = dto.Address.GetDBKey();
            return Context.ScreenInfo.RunTransaction(()=>
            {
                var model = dto.ToModel();
                // The insert time is stamped here rather than taken from the DTO.
                model.UpdateDate = DateTime.Now;
                Context.ScreenInfo.Insert(model);
                // A screen may be stored without topology; when the list is null, the topology
                // insert is skipped.
                if (dto.Topologys != null)
                {
                    Context.ScreenTopology.Insert(dto.Topologys?.Select(topo => topo.ToModel(findkey)).ToList());
                }
 
            });

        }

        public bool UpdateScreenInfo(SystemScreenInfo dto)
        {
            string findkey = dto.Address.GetDBKey();
            // Update needs an existing row. Without one, the method returns false and writes
            // nothing.
            var rawModel = GetRawScreen(dto.Address);
            if (rawModel != null)
            {
                return Context.ScreenInfo.RunTransaction(() =>
                {
                    // Only the address fields and IsValid are copied onto the stored row, so its
                    // other columns keep their stored values.
                    rawModel.Com = dto.Address.Com;
                    rawModel.Guid = dto.Address.ScreenGuid;
                    rawModel.IsValid = dto.IsValid;
                    rawModel.Name = dto.Address.Name;
                    rawModel.SN = dto.Address.SN;
                    rawModel.FirstSenderSN = dto.Address.FirstSenderSN;
                    rawModel.ScreenIndex = dto.Address.ScreenIndex;
                    Context.ScreenInfo.Update(rawModel);
                    // Topology is replaced wholesale: old rows for the key are deleted before the
                    // new list is inserted.
                    Context.ScreenTopology.Delete(topo => topo.ScreenKey == findkey);
                    Context.ScreenTopology.Insert(dto.Topologys?.Select(topo => topo.ToModel(findkey)).ToList());
                });
            }
            else
            {
                return false;
            }
        }
    }
}
