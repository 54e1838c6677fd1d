using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Control;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
	public partial class Form_LightPlankFlashConfig : Form, ILCTFunctionForm
	{
#if FORM_LIGHTPLANKFLASHCONFIG_COPY // repeats members that Form_LightPlankFlashConfig.cs holds fuller
		public static string LanguageFileName;
#endif

		private void crystalButton_Aplay_Click(object sender, EventArgs e)
		{
			int value = (int)numericUpDown_GroupOfModule.Value;
			// Zero groups is ignored, so the cards keep their previous group count.
			if (value == 0)
			{
				return;
			}
			Dictionary<string, object> scanerInfoDictionary;
			if (!scannerDataGridView_scannerCollection.FindScanerInfoList(_busSelectedIndex.ToString(), out scanerInfoDictionary) || scanerInfoDictionary == null || scanerInfoDictionary.Count == 0)
			{
				return;
			}
			foreach (string key in scanerInfoDictionary.Keys)
			{
				(scanerInfoDictionary[key] as FlashTopologyAndMeaasge).GroupNumInModule = value;
				// Writes the changed object back so the grid row shows the new value.
				scannerDataGridView_scannerCollection.SetScannerRegionInfo(key, "SelectColor", scanerInfoDictionary[key]);
			}
		}

		private void Form_LightPlankFlashConfig_MouseWheel(object sender, MouseEventArgs e)
		{
			scannerDataGridView_scannerCollection.CommonDataGridView_MouseWheel(sender, e);
		}

		private void scannerDataGridView_scannerCollection_KeyDown(object sender, KeyEventArgs e)
		{
			scannerDataGridView_scannerCollection.FlashTopologyDataGridView_KeyDown(sender, e);
		}

		private void scannerDataGridView_scannerCollection_KeyUp(object sender, KeyEventArgs e)
		{
			scannerDataGridView_scannerCollection.CommonDataGridView_KeyUp(sender, e);
		}

		private void crystalButton_GroupOrder_Click(object sender, EventArgs e)
		{
			Dictionary<string, object> scanerInfoDictionary;
			if (!scannerDataGridView_scannerCollection.FindScanerInfoList(_busSelectedIndex.ToString(), out scanerInfoDictionary) || scanerInfoDictionary == null || scanerInfoDictionary.Count == 0)
			{
				return;
			}
			// The group count and order are read only from the first receiving card, since
			// applying a count sets the same value on every card of the bus.
			FlashTopologyAndMeaasge flashTopologyAndMeaasge = scanerInfoDictionary.FirstOrDefault().Value as FlashTopologyAndMeaasge;
			int groupNumInModule = flashTopologyAndMeaasge.GroupNumInModule;
			if (groupNumInModule == 0)
			{
				return;
			}
			// The order dialog handles at most twelve groups. Larger counts are refused here with
			// a warning instead of opening it.
			if (groupNumInModule > 12)
			{
				CustomMessageBox.ShowCustomMessageBox(ParentForm, GetMessageBoxValue("MaxGroupNumInModuleTip", "最大支持12组数据！"));
				return;
			}
			List<object> allObjectData = scannerDataGridView_scannerCollection.GetAllObjectData();
			List<int> seenSerials = new List<int>();
			int cabinetGroupNum = 0;
			List<FlashTopologyAndMeaasge> busFlashList = new List<FlashTopologyAndMeaasge>();
			foreach (object rowData in allObjectData)
			{
				// Each row is cloned, so the seenSerials handed to the group-order dialog is a copy and
				// edits made there don't reach the grid's objects.
				FlashTopologyAndMeaasge rowCopy = (rowData as FlashTopologyAndMeaasge).Clone() as FlashTopologyAndMeaasge;
				// Counts each bus serial number once, so several rows sharing a serial add their
				// group count only the first time. Two serials with 4 and 6 groups give a cabinet
				// total of 10.
				if (!seenSerials.Contains(rowCopy.SerialNumOfThisBus))
				{
					cabinetGroupNum += rowCopy.GroupNumInModule;
					seenSerials.Add(rowCopy.SerialNumOfThisBus);
					busFlashList.Add(rowCopy);
				}
			}
			Form_FlashGroupOrder form_FlashGroupOrder = new Form_FlashGroupOrder(flashTopologyAndMeaasge.GroupNumInModule, flashTopologyAndMeaasge.GroupOrderInModule);
			form_FlashGroupOrder.Owner = ParentForm;
			form_FlashGroupOrder.StartPosition = FormStartPosition.CenterParent;
			form_FlashGroupOrder.CabinetGroupNum = cabinetGroupNum;
			form_FlashGroupOrder.FlashOfOneBusList = busFlashList;
			form_FlashGroupOrder.BusIndex = flashTopologyAndMeaasge.SerialNumOfThisBus;
			form_FlashGroupOrder.ShowInTaskbar = false;
			// The order dialog reads its strings from this form's language file, named by swapping
			// the file name in the main window's path.
			form_FlashGroupOrder.UpdateLanguage(Form_LEDScreenConfig.LanguageFileName.Replace("LEDScreenConfig", "Form_LightPlankFlashConfig"));
			if (form_FlashGroupOrder.ShowDialog() == DialogResult.OK)
			{
				// The chosen order is written to every card of the selected bus, matching how the
				// group count is applied.
				foreach (string key in scanerInfoDictionary.Keys)
				{
					(scanerInfoDictionary[key] as FlashTopologyAndMeaasge).GroupOrderInModule = form_FlashGroupOrder.GroupOrderInModule;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
