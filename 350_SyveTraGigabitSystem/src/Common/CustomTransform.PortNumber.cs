using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 发送卡/控制器的输出网口数，按模组ID（即卡类型编码）。
        /// </summary>
        public static int GetPortNumber(int moduleID)
        {
            return GetPortNumber((NSCardType)moduleID);
        }

        /// <summary>
        /// Maps each card model to the number of output ports it has (the table the tree keeps for
        /// the card models). Checks run in order and the first matching group wins; any model not
        /// listed falls back to 2.
        /// </summary>
        public static int GetPortNumber(NSCardType cardType)
        {
            if (cardType == NSCardType.Sender || cardType == NSCardType.FunctionCard || cardType == NSCardType.V800 ||
                cardType == NSCardType.V700 || cardType == NSCardType.VX2 || cardType == NSCardType.VX2U ||
                cardType == NSCardType.VX2S || cardType == NSCardType.K2U || cardType == NSCardType.T3 ||
                cardType == NSCardType.T3H || cardType == NSCardType.JT100 || cardType == NSCardType.VX1 ||
                cardType == NSCardType.C3 || cardType == NSCardType.T30 || cardType == NSCardType.T30_J ||
                cardType == NSCardType.T4 || cardType == NSCardType.T4H || cardType == NSCardType.T4A ||
                cardType == NSCardType.T40 || cardType == NSCardType.DS_D40T02_N || cardType == NSCardType.DS_D43T02_N ||
                cardType == NSCardType.T50 || cardType == NSCardType.JT200 || cardType == NSCardType.T50_J ||
                cardType == NSCardType.DS_D40A03)
                return 2;
            if (cardType == NSCardType.Controller || cardType == NSCardType.HDMICard || cardType == NSCardType.MCTRL600_A ||
                cardType == NSCardType.NovaProHD || cardType == NSCardType.V900 || cardType == NSCardType.VX4 ||
                cardType == NSCardType.VX4U || cardType == NSCardType.K4U || cardType == NSCardType.VX4S ||
                cardType == NSCardType.VX4S_N || cardType == NSCardType.VX5 || cardType == NSCardType.K4 ||
                cardType == NSCardType.K4S || cardType == NSCardType.K4S_N || cardType == NSCardType.K4A ||
                cardType == NSCardType.VD43 || cardType == NSCardType.VP200 || cardType == NSCardType.VS1 ||
                cardType == NSCardType.E500 || cardType == NSCardType.KT3 || cardType == NSCardType.JZ_AX100 ||
                cardType == NSCardType.T8 || cardType == NSCardType.T8H || cardType == NSCardType.T6 ||
                cardType == NSCardType.T6H || cardType == NSCardType.V960 || cardType == NSCardType.T80 ||
                cardType == NSCardType.VX400S || cardType == NSCardType.SD2000E || cardType == NSCardType.TVSend_4K ||
                cardType == NSCardType.MCTRL660_ROE || cardType == NSCardType.DS_D40T04_N || cardType == NSCardType.DS_D43T04_N ||
                cardType == NSCardType.T60 || cardType == NSCardType.T60_J || cardType == NSCardType.MGT400)
                return 4;
            if (cardType == NSCardType.HDMICard6P || cardType == NSCardType.MSD700_1 || cardType == NSCardType.MCTRL660_Pro ||
                cardType == NSCardType.VX6 || cardType == NSCardType.VX6S || cardType == NSCardType.K6s ||
                cardType == NSCardType.V1060 || cardType == NSCardType.UTA3000 || cardType == NSCardType.VX5S ||
                cardType == NSCardType.PJ1 || cardType == NSCardType.VX600 || cardType == NSCardType.V1060n ||
                cardType == NSCardType.Mee210 || cardType == NSCardType.TU20 || cardType == NSCardType.AMPS200N ||
                cardType == NSCardType.TVctrl_230R || cardType == NSCardType.MGT600)
                return 6;
            if (cardType == NSCardType.Nova3DHD || cardType == NSCardType.MCTRLR5 || cardType == NSCardType.NovaProHD_II ||
                cardType == NSCardType.E8000_2 || cardType == NSCardType.KT16C || cardType == NSCardType.Mee400C ||
                cardType == NSCardType.KT8)
                return 8;
            if (cardType == NSCardType.VirtualSender || cardType == NSCardType.Thundervier_S1 || cardType == NSCardType.JZ_AX100 ||
                cardType == NSCardType.T1 || cardType == NSCardType.T2 || cardType == NSCardType.TCC70 ||
                cardType == NSCardType.JT20 || cardType == NSCardType.LCC70 || cardType == NSCardType.TCC60_YJ ||
                cardType == NSCardType.T1_4G || cardType == NSCardType.T10 || cardType == NSCardType.DS_D40T01 ||
                cardType == NSCardType.DS_D43T01 || cardType == NSCardType.JT50 || cardType == NSCardType.T2_4G ||
                cardType == NSCardType.DS_D43T01_N || cardType == NSCardType.DS_D40T01_N || cardType == NSCardType.MCTRL4K_ViewPro ||
                cardType == NSCardType.SX100 || cardType == NSCardType.TCC50)
                return 1;
            if (cardType == NSCardType.V1160 || cardType == NSCardType.VX1000 || cardType == NSCardType.MGT1000 ||
                cardType == NSCardType.SGS1000)
                return 10;

            if (cardType == NSCardType.MCTRL4K || cardType == NSCardType.MCTRL1600 || cardType == NSCardType.K16 ||
                cardType == NSCardType.H_4xFiber || cardType == NSCardType.H9 || cardType == NSCardType.Prime_4K ||
                cardType == NSCardType.V1260 || cardType == NSCardType.Mee200 || cardType == NSCardType.VX16s ||
                cardType == NSCardType.ProUHD || cardType == NSCardType.MP8_JF || cardType == NSCardType.ProUHD_Jr ||
                cardType == NSCardType.KT8E || cardType == NSCardType.E8000_3 || cardType == NSCardType.MGT1600 ||
                cardType == NSCardType.SGS1600)
                return 16;
            if (cardType == NSCardType.H_20 || cardType == NSCardType.MTX4000 || cardType == NSCardType.TwoInOne ||
                cardType == NSCardType.MGT2000 || cardType == NSCardType.SGS2000)
                return 20;
            if (cardType == NSCardType.KT16E_CE || cardType == NSCardType.V2460)
                return 24;
            if (cardType == NSCardType.Mee400 || cardType == NSCardType.DS_D43V32 || cardType == NSCardType.KT16E)
                return 32;
            return 2;
        }
    }
}
