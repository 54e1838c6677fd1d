/*
 * Extension that turns view rectangles into advance-mode entries in the format SetSeniorInfo
 * builds: one value from MointorCount and a dash-joined sender-port-connect id for each rectangle.
 */
using Monitor.BLL.Common;
using Monitor.View.Mode.Configure;
using System;
using System.Collections.Generic;
using static Monitor.BLL.Common.MonitorReadTypeConfig;

namespace Monitor.View.DataConvert.Config
{
    public static class RectangleItemListExtention
    {
        public static List<ParameterAdvanceExtended> ToParameterList(this List<RectangleItem> rectangleList)
        {
            List<ParameterAdvanceExtended> parameterList = new List<ParameterAdvanceExtended>();
            // A null list gives an empty result, because the null-conditional Count makes the loop
            // condition false.
            for (int i = 0; i < rectangleList?.Count; i++)
            {
                ParameterAdvanceExtended parameterAdvanceExtended = new ParameterAdvanceExtended();

                parameterAdvanceExtended.ParameterValues = new List<int> { Convert.ToInt32(rectangleList[i].MointorCount) };
                parameterAdvanceExtended.ReceiveCardId = string.Format("{0}-{1}-{2}", rectangleList[i].SenderIndex.ToString(), rectangleList[i].PortIndex.ToString(), rectangleList[i].ConnectIndex.ToString());
                parameterList.Add(parameterAdvanceExtended);
            }
            return parameterList;
        }
    }
}
