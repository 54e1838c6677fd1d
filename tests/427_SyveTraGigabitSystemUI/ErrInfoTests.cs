using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SerializableDictionaryMonitor = Nova.Xml.Serialization.SerializableDictionary<string, SyveTra.GigabitSystem.Common.MonitorErrData>;
using SyveTra.GigabitSystem.Common;
using MonitorDisplayType = SyveTra.GigabitSystem.Common.MonitorDisplayType;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.ErrInfo427
{
    public class ErrInfoTests
    {
        private static DataGridView Grid(Control control)
        {
            return control.Controls.OfType<DataGridView>().Single();
        }

        private static List<string[]> Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(r => new[] { (string)r.Cells[0].Value, (string)r.Cells[1].Value }).ToList();
        }

        private static SerializableDictionaryMonitor Screens(params KeyValuePair<string, MonitorErrData>[] screens)
        {
            var dic = new SerializableDictionaryMonitor();
            foreach (var s in screens) dic.Add(s.Key, s.Value);
            return dic;
        }

        [Fact]
        public void StatusRowShowsTheMonitoredColumnsOnly()
        {
            using (var uc = new UC_ErrInfo())
            {
                var fault = Screens(new KeyValuePair<string, MonitorErrData>("Screen1", new MonitorErrData { SBStatusErrCount = 2 }));
                uc.UpdateCurErrInfo(fault, Screens(),
                    new MonitorAllTypeInfo { IsUpdateSBStatus = true, IsUpdateTemperature = true },
                    new MonitorIsValidInfo { IsSBStatusValid = true }, null);

                var grid = Grid(uc);
                Assert.Equal(2, grid.RowCount);
                Assert.True(grid.Columns[(int)DisplayIndexType.SBStatus].Visible);
                Assert.True(grid.Columns[(int)DisplayIndexType.Temperature].Visible);
                Assert.False(grid.Columns[(int)DisplayIndexType.Humidity].Visible);
                Assert.False(grid.Columns[(int)DisplayIndexType.Fan].Visible);
                Assert.NotNull(grid[(int)DisplayIndexType.SBStatus, 1].Value);
            }
        }

        // A humidity alarm that only the alarm data carries still counts: the status cell offers
        // the hint to view it.
        [Fact]
        public void HumidityAlarmFromAlarmDataOffersItsHint()
        {
            using (var uc = new UC_ErrInfo())
            {
                var alarm = Screens(new KeyValuePair<string, MonitorErrData>("Screen1", new MonitorErrData { HumidityAlarmCount = 2 }));
                uc.UpdateCurErrInfo(Screens(), alarm, new MonitorAllTypeInfo { IsUpdateHumidity = true },
                    new MonitorIsValidInfo { IsHumidityValid = true }, null);

                var grid = Grid(uc);
                MethodInfo onMouseEnter = typeof(DataGridView).GetMethod("OnCellMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic);
                onMouseEnter.Invoke(grid, new object[] { new DataGridViewCellEventArgs((int)DisplayIndexType.Humidity, 1) });
                var tip = (ToolTip)typeof(UC_ErrInfo).GetField("_customToolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(uc);
                Assert.Equal(StaticValue.ClickViewHumiFaultAlarmInfo, tip.GetToolTip(grid));
            }
        }

        [Fact]
        public void PreviewListsEachScreenWithItsCountAndReportsTheClickedScreen()
        {
            using (var uc = new UC_ErrInfo())
            {
                var fault = Screens(
                    new KeyValuePair<string, MonitorErrData>("Screen1", new MonitorErrData { SBStatusErrCount = 2 }),
                    new KeyValuePair<string, MonitorErrData>("Screen3", new MonitorErrData { FanAlarmSwitchCount = 5 }));
                var alarm = Screens(new KeyValuePair<string, MonitorErrData>("Screen2", new MonitorErrData { SBStatusErrCount = 1, BackPowerAlarmCount = 3 }));

                Frm_PreviewOneErrInfo preview = uc.OneErrInfoFrm;
                preview.ShowTypeErrInfo(fault, alarm, DisplayIndexType.SBStatus, null);

                var grid = Grid(preview);
                var rows = Rows(grid);
                Assert.Equal(4, rows.Count);
                Assert.Equal(StaticValue.FaultAlarmInfoStr[(int)FaultAlarmType.Fault], rows[0][0]);
                Assert.Equal(new[] { "Screen1", "2" }, rows[1]);
                Assert.Equal(StaticValue.FaultAlarmInfoStr[(int)FaultAlarmType.Alarm], rows[2][0]);
                Assert.Equal(new[] { "Screen2", "4" }, rows[3]);

                string clicked = null;
                MonitorDisplayType clickedType = MonitorDisplayType.Fan;
                preview.ClickFaultOrAlarmInfoEvent += (name, type) => { clicked = name; clickedType = type; };
                MethodInfo onCellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                onCellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 2) });
                Assert.Null(clicked);
                onCellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 3) });
                Assert.Equal("Screen2", clicked);
                Assert.Equal(MonitorDisplayType.SBStatus, clickedType);
            }
        }

        [Fact]
        public void SenderPreviewCountsRedundantPortsInError()
        {
            using (var preview = new Frm_PreviewOneErrInfo())
            {
                var info = new RedundantStateInfo();
                info.RedundantStateTypeList.Add(0, RedundantStateType.Error);
                info.RedundantStateTypeList.Add(1, RedundantStateType.OK);
                info.RedundantStateTypeList.Add(2, RedundantStateType.Error);
                var senders = new Nova.Xml.Serialization.SerializableDictionary<int, RedundantStateInfo>();
                senders.Add(0, info);
                var redundant = new Nova.Xml.Serialization.SerializableDictionary<string, Nova.Xml.Serialization.SerializableDictionary<int, RedundantStateInfo>>();
                redundant.Add("Screen1", senders);

                preview.ShowTypeErrInfo(Screens(), Screens(), DisplayIndexType.SenderDvi, redundant);
                var rows = Rows(Grid(preview));
                Assert.Equal(StaticValue.FaultAlarmInfoStr[(int)FaultAlarmType.RedundantState], rows[0][0]);
                Assert.Equal(new[] { "Screen1", "2" }, rows[1]);

                preview.ShowTypeErrInfo(Screens(), Screens(), DisplayIndexType.SBStatus, redundant);
                Assert.Empty(Rows(Grid(preview)));
            }
        }

        [Fact]
        public void LanguageTableRenamesTheColumnsAndThePreviewHeaders()
        {
            string[] displayTypes = StaticValue.DisplayTypeStr;
            string[] headers = StaticValue.ColumnHeaderStr;
            string[] faultAlarm = StaticValue.FaultAlarmInfoStr;
            try
            {
                using (var uc = new UC_ErrInfo())
                {
                    var table = new Hashtable { { "sbstatus", "Receiving card" }, { "screenname", "Screen" } };
                    uc.UpdateLanguge(table);
                    Assert.Equal("Receiving card", Grid(uc).Columns[(int)DisplayIndexType.SBStatus].HeaderText);
                    Assert.Equal("Screen", Grid(uc.OneErrInfoFrm).Columns[0].HeaderText);
                    Assert.Equal(displayTypes[(int)DisplayIndexType.Fan], StaticValue.DisplayTypeStr[(int)DisplayIndexType.Fan]);
                }
            }
            finally
            {
                StaticValue.DisplayTypeStr = displayTypes;
                StaticValue.ColumnHeaderStr = headers;
                StaticValue.FaultAlarmInfoStr = faultAlarm;
            }
        }
    }
}
