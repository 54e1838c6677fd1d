using System;
using System.Data;
using System.IO;


namespace Nova.Monitoring.MonitorDataManager
{
    public class LCTVersionHelper
    {
        public static string CurrentLCTVersion
        {
            // The file is read again on every get.
            get { return GetLCTVersion(); }
        }

        static string CopyRightFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..\\Resource\\CopyRight.xml");

        public static string GetLCTVersion()
        {
            try
            {
                if (File.Exists(CopyRightFilePath))
                {
                    DataSet mDataSet = new DataSet();
                    mDataSet.ReadXml(CopyRightFilePath);
                    // A missing table or row, or a non-string field, throws and lands in the
                    // catch.
                    string strAppVersion = (string)mDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[0];
                    string appConfigPath = (string)mDataSet.Tables["CopyRightInfo"].Rows[0].ItemArray[1];
                    mDataSet.Dispose();
                    return string.Format("{0} {1}", strAppVersion, appConfigPath);
                }
                else
                {
                    // An absent file yields an empty string, unlike a read failure.
                    return string.Empty;
                }
            }
            catch
            {
                return "Debug version";
            }
        }
        
    }
}
