/*
 * Static helpers shared by the update steps: reading file lengths, turning decimal command text
 * into bytes, judging whether a reply failed, and pausing for a configured wait. Each helper that
 * can fail catches every exception, logs it through SystemLogCtrl and returns false, so callers
 * test the bool before using the out value.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System.IO;
using Nova.Message.Common;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    internal class CommonStepMethod
    {
        public static bool GetCurruntFileLength(string filePath, out int fileLen)
        {
            // Set before the try, so the out value is 0 when FileInfo.Length throws, for example
            // on a missing file.
            fileLen = 0;
            try
            {
                //根据文件路径创建文件对象
                FileInfo info = new FileInfo(filePath);
                fileLen = (int)info.Length;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Get File Length Error：" + ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取需要发送的总文件长度
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="totalFileLen"></param>
        /// <returns></returns>
        public static bool GetTotalFileLength(List<StepFileConfig> fileList, out int totalFileLen)
        {
            // On failure the out value keeps the sum of the files read before the failing one. An
            // empty list gives true and 0.
            totalFileLen = 0;
            try
            {
                foreach (StepFileConfig config in fileList)
                {
                    FileInfo info = new FileInfo(config.FilePath);

                    totalFileLen += (int)info.Length;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Get Total File Length Error：" + ex.ToString());
                return false;
            }

            return true;

        }

        /// <summary>
        /// 解析报文
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool ParseCommand(out Byte bytes, string command)
        {
            bytes = 0;
            try
            {
                // Parses decimal text, so "12" gives 12. Text above 255, negative or non-numeric
                // throws and returns false.
                bytes = Convert.ToByte(command);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Parse Command Error：" + ex.ToString());
                return false;
            }
            return true;
        }

        public static bool ParseCommand(out Byte[] bytes, string command)
        {
            bytes = null;
            try
            {
                // Bytes are decimal values joined by '-', so "1-2-255" gives {1, 2, 255}. Hex such
                // as "FE", an empty part or a null command fails and leaves bytes null.
                string[] byteStrs = command.Split(new char[] { '-' });
                bytes = Array.ConvertAll<string, byte>(byteStrs, s =>
                  {
                      return byte.Parse(s);
                  });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Parse Command Error：" + ex.ToString());
                return false;
            }
            return true;
        }



        /// <summary>
        /// 是否超时
        /// </summary>
        /// <param name="packageResults"></param>
        /// <param name="commResults"></param>
        /// <param name="ackResults"></param>
        /// <returns></returns>
        public static Boolean IsTimeOut(PackageResults packageResults, CommResults commResults, Byte ackResults)
        {
            // Any non-ok package result, non-ok comm result or non-zero ack code counts, so true
            // means the reply failed in any way, not only by timing out.
            if (packageResults == PackageResults.ok && commResults == CommResults.Ok && ackResults == 0)
            {
                return false;
            }
            return true;
        }

        public static void SetWaitTime(int waitTime)
        {
            // A zero or negative wait skips the delay.
            if (waitTime > 0)
            {
                CustomTransform.Delay(waitTime, 60);
            }
        }
    }
}
