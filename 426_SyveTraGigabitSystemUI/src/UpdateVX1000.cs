/*
 * Upgrades a device over its HTTP service on port 8080 and reports the result as a rate through
 * updateRate. Update uploads the package from a background task. When the device answers "OK",
 * GetProcess polls the progress endpoint once a second until it sees a final value. A rate of
 * 0–100 is progress, a value above 100 is a failure code from the device, and -1 marks a failed
 * upload, a failed request or an unreadable reply. The classes after UpdateVX1000 describe the
 * JSON returned by the progress endpoint and two package description layouts.
 */
using LCT.Utils.Helpers;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace SyveTra.GigabitSystem.UI
{
    class UpdateVX1000
    {
        /// <summary>
        /// Raised from background tasks and the RestSharp callback, so a subscriber that updates
        /// controls must marshal to the UI thread itself.
        /// </summary>
        public event Action<float> updateRate;

        /// <summary>
        /// Returns at once; the outcome arrives only through updateRate, ending with 100, a code
        /// above 100, or -1.
        /// </summary>
        public void Update(string ip,string strPackage , string strCompare, int modelId)
        {
            bool isZip = false;
            string urlUpdate = "http://"+ip+":8080/uploadUpgrade";
            string urlStep = "http://"+ip+":8080/getUpgradeRate";
            Task.Factory.StartNew(() =>
            {
                RestRequest requestPostFiles = new RestRequest(Method.POST);
                // Models for which IsBigHttp is true upload one compressed file; other models
                // upload the package as "file" and the compare file as "text".
                if (CustomTransform.IsBigHttp(modelId))
                {
                    string zipPath = GetZipPath(strPackage);
                    requestPostFiles.AddFile("file", zipPath);
                    // isZip is true only when compression produced a new file; strPackage is then
                    // pointed at the temporary zip so the cleanup below deletes that zip and not
                    // the caller's package.
                    isZip = zipPath != strPackage;
                    strPackage = zipPath;
                }
                else
                {
                    requestPostFiles.AddFile("file", strPackage);
                    requestPostFiles.AddFile("text", strCompare);
                }
                RestClient client = new RestClient();
                client.BaseUrl = new Uri(urlUpdate);
                string startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                // ExecuteAsync only queues the request, so the task ends here and the reply is
                // handled in the callback.
                RestClientExtensions.ExecuteAsync(client, requestPostFiles, response =>
                {
                    // A null response or any status other than 200 counts as an upload failure and
                    // is reported as -1.
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        string content = response.Content;
                        SystemLogCtrl.Info(startTime + "上传程序包返回【成功】" + content);
                        // The body must be exactly "OK" in any letter case; anything else,
                        // including extra whitespace, is treated as a rejected package.
                        if (content.ToUpper() == "OK")
                        {
                            SystemLogCtrl.Info(startTime + "上传程序包验证【成功】，开始获取更新进度");
                            // Polling starts only after the device accepts the package; a
                            // rejection ends the upgrade with the single -1 above.
                            GetProcess(urlStep);
                        }
                        else
                        {
                            updateRate?.Invoke(-1);
                            SystemLogCtrl.Info(startTime + "上传程序包验证【失败】>>>" + content);
                        }
                    }
                    else
                    {
                        updateRate?.Invoke(-1);
                        SystemLogCtrl.Info(startTime + $"上传程序包返回【失败】>>>StatusCode:{response?.StatusCode}");
                        SystemLogCtrl.Info(startTime + $"上传程序包返回【失败】>>>ErrorMessage:{response?.ErrorMessage}");
                    }
                    // Runs after both success and failure; on the zipped path it deletes the
                    // temporary zip and also the strCompare file that was passed in.
                    if (isZip)
                    {
                        DeleteTemp(strPackage);
                        DeleteTemp(strCompare);
                    }
                });
            }).ContinueWith(t =>
            {
                // A throw before the upload is sent (a missing package file, a bad address) is
                // reported as a local failure, -1, so a caller waiting for a final rate is released.
                SystemLogCtrl.Error($"上传程序包异常【{t.Exception.GetBaseException().Message}】");
                updateRate?.Invoke(-1);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }        

        private string GetZipPath(string path)
        {
            // The zip is named after the package without its extension, so "fw.bin" becomes
            // "fw.zip" in the temp folder.
            string filePath = ConstValue.TEMP_FOLDER + Path.GetFileNameWithoutExtension(path)+".zip";
            ZipInfoHelper zipInfoHelper = new ZipInfoHelper(4096);
            // If compression fails, the original path is returned and the package is uploaded
            // uncompressed.
            if (zipInfoHelper.Zipfile(path,filePath))
                return filePath;
            else
                return path;            
        }

        private void DeleteTemp(string FileName)
        {
            if (File.Exists(FileName))
                File.Delete(FileName);
        }

        /// <summary>
        /// 获取进度
        /// </summary>
        /// <param name="urlStep"></param>
        private void GetProcess(string urlStep)
        {            
            // Captured by the polling task; it is set together with break on the failure branches,
            // and alone on the 100 and above-100 branches.
            bool has100persent=false;
            Task.Factory.StartNew(() =>
            {
                // The loop ends only on a rate of 100 or more, or on a failed or unreadable reply;
                // as long as the device keeps answering below 100, polling goes on.
                while (!has100persent)
                {
                    // The one-second wait comes before each request, so the first poll is one
                    // second after the upload is accepted.
                    Thread.Sleep(1000);
                    string startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                    RestRequest request = new RestRequest(Method.GET);
                    RestClient client = new RestClient();
                    client.BaseUrl = new Uri(urlStep);
                    SystemLogCtrl.Info($"{startTime}请求进度>>>");
                    IRestResponse response = client.Execute(request);

                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        SystemLogCtrl.Info(startTime + $"请求进度【成功】>>>{response.Content}");
                        List<Root> jsonRate = null;
                        try
                        {
                            // A malformed body is only logged here; jsonRate stays null and is
                            // handled below as an unreadable reply.
                            jsonRate = JsonConvert.DeserializeObject<List<Root>>(response.Content);
                        }
                        catch (JsonException ex)
                        {
                            SystemLogCtrl.Error($"进度反序列化失败【{ex.Message}】");
                        }
                        // Only the first root, its first main-control item and that item's first
                        // section are read; any missing or empty level ends polling with -1.
                        if (jsonRate != null && jsonRate.Count > 0 && jsonRate[0] != null)
                        {
                            if (jsonRate[0].mainControl != null && jsonRate[0].mainControl.Count > 0)
                            {
                                if (jsonRate[0].mainControl[0].sections != null && jsonRate[0].mainControl[0].sections.Count > 0
                                    && jsonRate[0].mainControl[0].sections[0] != null)
                                {
                                    int iRate = jsonRate[0].mainControl[0].sections[0].rate;
                                    // Every parsed rate is forwarded, so a failure code above 100
                                    // reaches subscribers as that raw value, not as -1.
                                    updateRate?.Invoke(iRate);
                                    // For example, replies of 40, 75 and 100 produce three events
                                    // and stop after the third; a reply of 254 stops at once.
                                    if (iRate == 100)
                                    {
                                        has100persent = true;
                                        SystemLogCtrl.Info($"更新完成，重启中。。。");
                                    }                                        
                                    else if (iRate > 100)
                                    {
                                        has100persent = true;
                                        SystemLogCtrl.Info(string.Format(@"更新失败.返回【{0}】", iRate));
                                    }
                                        
                                    else
                                        SystemLogCtrl.Info(@"当前进度为【" + iRate.ToString() + "%】");
                                }
                                else
                                {
                                    SystemLogCtrl.Error($"进度反序列化失败【jsonRate[0].mainControl[0].sections】");
                                    has100persent = true;
                                    updateRate?.Invoke(-1);
                                    break;
                                }
                            }
                            else
                            {
                                SystemLogCtrl.Info($"进度反序列化失败【jsonRate[0].mainControl】");
                                has100persent = true;
                                updateRate?.Invoke(-1);
                                break;
                            }
                        }
                        else
                        {
                            SystemLogCtrl.Info($"进度反序列化失败【jsonRate[0]】");
                            has100persent = true;
                            updateRate?.Invoke(-1);
                            break;
                        }
                    }
                    else
                    {
                        // A failed poll ends the upgrade even if the device may still be updating;
                        // no retry is made.
                        SystemLogCtrl.Info(startTime + $"请求进度【失败】>>>StatusCode:{response?.StatusCode}");
                        SystemLogCtrl.Info(startTime + $"请求进度【失败】>>>ErrorMessage:{response?.ErrorMessage}");
                        has100persent = true;
                        updateRate?.Invoke(-1);
                        break;
                    }

                }
            });
            
            
        }

        /// <summary>
        /// Fetches the status once, synchronously, and explains a failed upgrade: it reads a rate
        /// only when the first root's result is -1, forwards it, and maps 255, 254 and 253 to the
        /// messages logged below.
        /// </summary>
        private void GetErrorReason(string urlStep)
        {
            string startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            RestRequest request = new RestRequest(Method.GET);
            RestClient client = new RestClient();
            client.BaseUrl = new Uri(urlStep);
            SystemLogCtrl.Info($"{startTime}失败原因>>>");
            IRestResponse response = client.Execute(request);
            if (response != null && response.StatusCode == HttpStatusCode.OK)
            {
                SystemLogCtrl.Info(startTime + $"失败原因【成功】返回>>>{response.Content}");
                // Unlike GetProcess, a malformed body is not caught here, so the JSON exception
                // reaches the caller.
                List<Root> jsonRate = JsonConvert.DeserializeObject<List<Root>>(response.Content);
                if (jsonRate != null && jsonRate.Count > 0 && jsonRate[0] != null)
                {
                    if (jsonRate[0].result == -1)
                    {
                        if (jsonRate[0].mainControl != null && jsonRate[0].mainControl.Count > 0)
                        {
                            if (jsonRate[0].mainControl[0].sections != null && jsonRate[0].mainControl[0].sections.Count > 0
                                && jsonRate[0].mainControl[0].sections[0] != null)
                            {
                                int rate = jsonRate[0].mainControl[0].sections[0].rate;
                                updateRate?.Invoke(rate);

                                if (rate == 255)
                                {
                                    SystemLogCtrl.Info($"失败：设备类型与程序包不匹配。");
                                }
                                else if(rate == 254)
                                {
                                    SystemLogCtrl.Info($"失败：程序包不完整。");
                                }
                                else if (rate == 253)
                                {
                                    SystemLogCtrl.Info($"失败：版本不匹配。");
                                }
                                else
                                    SystemLogCtrl.Info($"失败：未知原因；失败标记【" + rate.ToString() + "】");
                            }
                            else
                            {
                                SystemLogCtrl.Error($"失败原因反序列化失败【jsonRate[0].mainControl[0].sections】");
                            }
                        }
                        else
                        {
                            SystemLogCtrl.Info($"失败原因反序列化失败【jsonRate[0].mainControl】");
                        }
                    }
                    else
                    {
                        SystemLogCtrl.Info($"失败原因状态【jsonRate[0].result==-1】");
                    }
                        
                }
                else
                {
                    SystemLogCtrl.Info($"失败原因反序列化失败【jsonRate[0]】");
                }
            }
            else
            {
                SystemLogCtrl.Info(startTime + $"失败原因【不成功】>>>{response?.StatusCode}");
            }
        }
    }

    /// <summary>
    /// The lower-case property names follow the JSON field names of the device's progress reply.
    /// </summary>
    [Serializable]
    public class UpdateBaseSections
    {
        public int type { get; set; }
        public int modelId { get; set; }
        public int rate { get; set; }
        public int slotId { get; set; }
        public int code { get; set; }
    }

    [Serializable]
    public class UpdateSubSections
    {
        public int rate { get; set; }
    }

    [Serializable]
    public class SectionsItem
    {
        public int code { get; set; }
        public int rate { get; set; }
        public int result { get; set; }
    }
    [Serializable]
    public class MainControlItem
    {
        public int slotId { get; set; }
        public int modelId { get; set; }
        public List<SectionsItem> sections { get; set; }
    }

    /// <summary>
    /// Top level of one progress reply, which arrives as a JSON array of these; GetProcess reads
    /// only the first element's mainControl, and GetErrorReason also reads its result.
    /// </summary>
    [Serializable]
    public class Root
    {
        public int deviceId { get; set; }
        public int result { get; set; }
        public UpdateBaseSections updateBaseSections { get; set; }
        public UpdateSubSections updateSubSections { get; set; }
        public List<MainControlItem> mainControl { get; set; }
    }

    [Serializable]
    public class CompareRoot
    {
        public string version { get; set; }//版本
        public int acrossVersionsEnable { get; set; }//跨版本标记
        public string acrossVersion { get; set; }  //跨版本号
        public int crc { get; set; }//校验
        public int deviceId { get; set; }
    }

    [Serializable]
    public class Sections
    {
        public int fileType { get; set; }
        public int fileId { get; set; }
    }

    [Serializable]
    public class AppImages
    {
        public int subcardId { get; set; }
        public List<Sections> sections { get; set; }
    }

    /// <summary>
    /// A package description layout with product type, model, versions and per-subcard image
    /// sections; it is a plain data holder with no logic.
    /// </summary>
    [Serializable]
    public class CompareRootJZ
    {
        public string productType { get; set; }
        public int modelID { get; set; }
        public string mainVersion { get; set; }
        public string packageDate { get; set; }
        public string dataVersion { get; set; }
        public List<AppImages> appImages { get; set; }
    }
}
