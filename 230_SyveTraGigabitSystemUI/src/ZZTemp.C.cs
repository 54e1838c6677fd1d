// TEMPORARY placeholder (team base only): 062's FuncCardConfigFile/FuncCardConnectType replace it at the merge.
// It opens no file (isSucceed false), so the monitor-control window lists no function cards until then.
using System;
using System.Collections.Generic;
using Nova.FuncCard.Files;
namespace SyveTra.GigabitSystem.UI {
  public enum FuncCardConnectType { DirectConnectToCommPort }
  public class FuncCardConfigFile {
    public FuncCardConfigFile(string fileName, Nova.Xml.XmlFile.XmlFileFlag flag, out bool isSucceed) { isSucceed = false; }
    public bool GetCommPortCnt(out int portCnt, out List<string> portList) { throw new NotImplementedException(); }
    public bool GetFuncCardConnectType(string portName, out FuncCardConnectType type) { throw new NotImplementedException(); }
    public bool GetSenderCntOneCommPort(string portName, out int senderCnt, out List<int> senderAddrList) { throw new NotImplementedException(); }
    public bool GetPortCntOfSender(string portName, int senderAddr, out int portCnt, out List<int> portNumList) { throw new NotImplementedException(); }
    public List<FuncCardConfigInfo> GetFuncCardList(string portName, int senderAddr, int portNum) { throw new NotImplementedException(); }
    public bool GetCommPortFuncCardInfo(string portName, out List<FuncCardConfigInfo> cardInfoList) { throw new NotImplementedException(); }
  }
}
