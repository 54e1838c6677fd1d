/*
 * Answers command requests that arrive on a socket and drives image-quality calibration of the
 * currently selected LED screen. OnRecvRequest acts only on complete packages of group 0. It picks
 * an action by the request's Cmd number, reads any parameters from the JSON text in Request.Data,
 * and calls the form's hardware, file and colour-gamut helpers. Every handled command answers on
 * the same socket with a hand-built JSON object carrying the cmd number and an error flag (0 for
 * success, 1 for failure), plus a data member for read commands. The handlers share the selected
 * screen index, the last read scanner information, the in-memory gamut lists and a few switch
 * flags, and several commands come as enter and exit pairs, such as 1 and 2, 3 and 4, 5 and 6, 46
 * and 48, and 59 and 60.
 */
using Nova.Control;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Nova.Communal.Display;
using Nova.Communal.Port;
using Nova.Communal.Protocol;
using Nova.Control.ColorGamut;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareFiles;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.MonitorClientManager;
using SyveTra.GigabitSystem.PollingScannerRegisters;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Resource.Language;
using Nova.SiteManager;
using Nova.Windows.Forms.CustomMessageBox;
using SyveTraFrameworkGlobal;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ScanBoardConfig;
using ScanBoardConfig.Pixel;
using ScanBoardConfig.ScannerFileFolderName;
using System.Reflection.Emit;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;
using System.Runtime.Remoting.Lifetime;
using SyveTra.GigabitSystem.SCControlHardware.DataModel;

namespace ImagequalityEngine
{
	public partial class ImagequalityEdit : Form
	{
        /// <summary>
        /// Event handler for one received request; sender is the socket the request came in on and
        /// is reused for the reply. Incomplete packages and groups other than 0 get no reply at
        /// all. Exceptions thrown inside the command switch become an error reply instead of
        /// leaving the handler, while the culture change made at the start is undone on every path.
        /// </summary>
        private void OnRecvRequest(object sender, RecvRequestEventArgs args)
		{
            // The previous culture is saved so the finally block can put it back, because the
            // handler changes the culture of whatever thread raised the event.
            CultureInfo preCu = Thread.CurrentThread.CurrentCulture;
			// Fixing the culture makes the int, float and double parsing below, and the numbers
			// concatenated into the JSON replies, use one number format whatever the machine's
			// culture is; zh-CN writes decimals with a dot, which is the form JSON numbers need.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-CN");
			try
			{
            // Holds the localized status text for UpdateRecv; each case fills it before showing
            // progress or results.
            string text = string.Empty;
            // Every reply goes back through this socket; GetReComMessage turns each JSON string
            // into the bytes that are sent.
            Socket handler = (sender as Socket);
			// Only a fully received package is processed; a partial package falls through without
			// any answer.
			if (args.RecvPackIntegrality == PackageIntegralityType.Complete)
			{
                // json and isSuccess are shared by all cases; cases 29, 42 and 56 leave isSuccess
                // untouched when their data is empty, so they answer error 1 from this false
                // starting value.
                string json = null;
				bool isSuccess = false;
				// Only group 0 commands are handled; requests of any other group are ignored
				// without a reply.
				if (args.Request.Group == 0)
				{
					try
					{
						// Cmd numbers 1 to 61 are handled below, not all in numeric order (11
						// comes after 22); any other number reaches the default branch and is
						// answered with error 1.
						switch (args.Request.Cmd)
						{
						case 1:
							// Entering fine grayscale collection: the progress text is shown
							// first, then the result of ReadyToGrayCoefficient becomes the error
							// flag of the reply.
							text = GetLanguageInfo("ReadyToGrayCoefFicient", "准备采集精细灰度");
							UpdateRecv(text + "……");
							isSuccess = ReadyToGrayCoefficient();
							if (isSuccess)
							{
								// The reply is plain string concatenation; cmd 1 succeeding gives
								// {"cmd": 1,"error": 0}, failing gives the same with error 1.
								json = "{\"cmd\": " + 1 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 1 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 2:
							// Leaving fine grayscale collection answers the client first and only
							// then shows the exit text, the reverse of the order used when
							// entering in case 1.
							isSuccess = ExitToGrayCoefficient();
							if (isSuccess)
							{
								json = "{\"cmd\": " + 2 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 2 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							text = GetLanguageInfo("ExitToGrayCoefFicient", "已退出精细灰度采集");
							UpdateRecv(text);
							break;
						case 3:
							// Entering colour management collection follows the same pattern as
							// case 1: show progress, call the helper, answer with its result.
							text = GetLanguageInfo("ReadyToColorManage", "准备色彩管理采集");
							UpdateRecv(text + "……");
							isSuccess = ReadyToColorManage();
							if (isSuccess)
							{
								json = "{\"cmd\": " + 3 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 3 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 4:
							// Leaving colour management collection shows the progress text before
							// calling ExitToColorManage, then answers with its result.
							text = GetLanguageInfo("ExitToColorManage", "退出色彩管理采集");
							UpdateRecv(text + "……");
							isSuccess = ExitToColorManage();
							if (isSuccess)
							{
								json = "{\"cmd\":" + 4 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 4 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 5:
                            {
                                // Entering QC collection needs a contrast value from the request
                                // data.
                                text = GetLanguageInfo("ReadyToQCManage", "进入QC采集");
                                UpdateRecv(text + "……");
                                // Data must be a JSON object with a top-level contrast member,
                                // whose string form is passed unchanged to ReadyToQCManage. A
                                // missing member gives a null token whose ToString throws, and the
                                // outer catch then answers error 1.
                                JObject jo = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                string contrast = jo["contrast"].ToString();
                                isSuccess = ReadyToQCManage(contrast);
                                if (isSuccess)
                                {
                                    json = "{\"cmd\": " + 5 + ",\"error\": 0}";
                                }
                                else
                                {
                                    json = "{\"cmd\": " + 5 + ",\"error\": 1}";
                                }
                                handler.Send(GetReComMessage(json));
                                break;
                            }
						case 6:
							// Leaving QC collection takes no data; ExitToQCManage's result alone
							// decides the reply.
							text = GetLanguageInfo("ExitToQCManage", "退出QC采集");
							UpdateRecv(text + "……");
							isSuccess = ExitToQCManage();
							if (isSuccess)
							{
								json = "{\"cmd\": " + 6 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 6 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 7:
							// Draws a grayscale test image. Data is expected as
							// {"data":{"rgbMode":...,"gray":...}}, where rgbMode 0, 1, 2 and 3
							// select red, green, blue and white.
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject objParent = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								// color starts as White and colorName as empty, so an rgbMode
								// outside 0 to 3 takes the white path below with a blank colour
								// name in the log text.
								Color color = Color.White;
								string colorName = "";
								switch (objParent["data"]["rgbMode"].ToString())
								{
								case "0":
									color = Color.Red;
									colorName = GetLanguageInfo("Red", "红色");
									break;
								case "1":
									color = Color.Green;
									colorName = GetLanguageInfo("Green", "绿色");
									break;
								case "2":
									color = Color.Blue;
									colorName = GetLanguageInfo("Blue", "蓝色");
									break;
								case "3":
									color = Color.White;
									colorName = GetLanguageInfo("White", "白色");
									break;
								}
								text = GetLanguageInfo("GrayScaleCreateImage", "灰阶打图：");
								string languageInfo = GetLanguageInfo("Gray", "灰度");
								// The log line joins the localized prefix, the colour name and the
								// raw gray token before the image is drawn, so it appears even if
								// drawing fails.
								UpdateRecv(text + colorName + "，" + languageInfo + "：" + objParent["data"]["gray"]);
								// Red, green and blue go to GrayScaleCreateImage with the level
								// parsed as ushort, so a level outside 0 to 65535 or a non-number
								// throws and is answered with error 1 by the catch; white goes to
								// WhiteGrayScaleCreateImage with an int level.
								isSuccess = ((color != Color.White) ? GrayScaleCreateImage(color, ushort.Parse(objParent["data"]["gray"].ToString())) : WhiteGrayScaleCreateImage(int.Parse(objParent["data"]["gray"].ToString())));
							}
							else
							{
								// Without data nothing is drawn and the reply is error 1.
								isSuccess = false;
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 7 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 7 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 8:
							// Sets one solid RGB colour on the scanners from data.r, data.g and
							// data.b; empty data answers error 1 without touching the hardware.
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								int red = int.Parse(requestJson["data"]["r"].ToString());
								int green = int.Parse(requestJson["data"]["g"].ToString());
								int blue = int.Parse(requestJson["data"]["b"].ToString());
								// Each component is cast to byte, which keeps only its low eight
								// bits: 255 stays 255, 256 becomes 0 and 300 becomes 44.
								isSuccess = SetScannerRGBColor(new byte[3]
								{
									(byte)red,
									(byte)green,
									(byte)blue
								});
								text = GetLanguageInfo("ColorGamutCreateImage", "色域打图");
								// The log is written after the hardware call, whatever its result,
								// and shows the parsed ints rather than the truncated bytes.
								UpdateRecv(string.Format(text + "RGB({0},{1},{2})", red, green, blue));
								if (isSuccess)
								{
									json = "{\"cmd\": " + 8 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 8 + ",\"error\": 1}";
								}
							}
							else
							{
								json = "{\"cmd\": " + 8 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 9:
                            {
                                // Copies all scanner parameters from the first port address of the
                                // selected screen into the bin folder under the configuration
                                // folder and returns that folder path to the client. isSuccess
                                // starts true and is cleared by the checks below.
                                isSuccess = true;
                                // Backslashes are doubled so the Windows path stays a valid JSON
                                // string once concatenated into the reply; for example C:\cfg\bin
                                // becomes C:\\cfg\\bin.
                                string binFolder = (ConstValue.CONFIG_FOLDER + "bin").Replace("\\", "\\\\");
                                LEDDisplayInfoList[_curSelectScreenIndex].GetScreenPortAddrInfo(out List<ScreenPortAddrInfo> scrPortAddrInfo);
                                // A screen with no port address entries fails early; isSuccess is
                                // then false so the copy below is skipped.
                                if (scrPortAddrInfo.Count < 1)
                                {
                                    text = GetLanguageInfo("GetScanerFileFild", "获取接收卡参数文件失败！");
                                    UpdateRecv(text);
                                    Debug.WriteLine("获取屏体信息失败！");
                                    isSuccess = false;
                                }
                                if (isSuccess)
                                {
                                    // Only the first port entry is used: its sender index and port
                                    // index, scanner index 0, on the currently selected port name.
                                    ScannerAddr scannerAddr = new ScannerAddr(_selectedPortName, scrPortAddrInfo[0].SenderIndex, scrPortAddrInfo[0].PortIndex, 0);
                                    // The callback writes the shared isSuccess: Success sets it
                                    // true, any other result sets it false and logs that result
                                    // value.
                                    ScannerConfigManager.CopyAllScannerParameter(_serverProxy, scannerAddr, binFolder, delegate (ReasultCallBack T)
                                    {
                                        if (T == ReasultCallBack.Success)
                                        {
                                            isSuccess = true;
                                        }
                                        else
                                        {
                                            isSuccess = false;
                                            SystemLogCtrl.Error($"#sll >> ImagequalityEdit >> 获取bin失败:{T}");
                                        }
                                    });
                                }
                                if (isSuccess)
                                {
                                    // Both the success and the failure reply carry the escaped
                                    // folder path in data.
                                    json = "{\"cmd\": " + 9 + ",\"error\": 0,\"data\":\"" + binFolder + "\"}";
                                }
                                else
                                {
                                    json = "{\"cmd\": " + 9 + ",\"error\": 1,\"data\":\"" + binFolder + "\"}";
                                }
                                handler.Send(GetReComMessage(json));
                                break;
                            }
						case 10:
							{
                                // Uploads a coefficient file whose path is the data string.
                                // uploadSucceeded, not isSuccess, decides the reply, and it
                                // becomes true only when the path exists and UploadToCoef
                                // succeeds.
                                bool uploadSucceeded = false;
								if (!string.IsNullOrEmpty(args.Request.Data))
								{
									JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									string coefFilePath = requestJson["data"].ToString();
									// A missing file is reported in the log and answered with
									// error 1 without calling the upload.
									if (File.Exists(coefFilePath))
									{
										text = GetLanguageInfo("BusyToSendingCoef", "正在上传系数……！");
										UpdateRecv(text);
										isSuccess = UploadToCoef(coefFilePath);
										if (isSuccess)
										{
											text = GetLanguageInfo("CoefSendSuccess", "系数上传成功");
											UpdateRecv(text);
											uploadSucceeded = true;
										}
										else
										{
											text = GetLanguageInfo("CoefSendFild", "系数上传失败");
											UpdateRecv(text);
											uploadSucceeded = false;
										}
									}
									else
									{
										text = GetLanguageInfo("NoFile", "上传失败：系数文件不存在");
										UpdateRecv(text);
										uploadSucceeded = false;
									}
								}
								else
								{
									uploadSucceeded = false;
								}
								if (uploadSucceeded)
								{
									json = "{\"cmd\": " + 10 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 10 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 12:
							{
								// Turns the fine grayscale coefficient switch on for data "1" and
								// off for any other value; empty data answers error 1 without a
								// hardware call.
								isSuccess = false;
								if (!string.IsNullOrEmpty(args.Request.Data))
								{
									JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									string switchValue = requestJson["data"].ToString();
									text = GetLanguageInfo("SetGrayCoefSwitch", "设置精细灰度开关：");
									bool enable = ((switchValue == "1") ? true : false);
									// The log names the requested state only when the write
									// succeeds; a failed write logs the failure text and answers
									// error 1.
									if (SetGrayCoeffSwitchStatue(enable))
									{
										if (enable)
										{
											string openText = GetLanguageInfo("Open", "开启");
											UpdateRecv(text + openText);
										}
										else
										{
											string closeText = GetLanguageInfo("Close", "关闭");
											UpdateRecv(text + closeText);
										}
										isSuccess = true;
									}
									else
									{
										string failText = GetLanguageInfo("Fild", "失败");
										UpdateRecv(text + failText);
										isSuccess = false;
									}
								}
								if (isSuccess)
								{
									json = "{\"cmd\": " + 12 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 12 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 13:
							{
                                // Selects a colour adjust matrix by the integer in data; the
                                // number is passed straight to SetColorAdjustMatrixType, and a
                                // non-integer throws into the catch.
                                isSuccess = false;
								if (!string.IsNullOrEmpty(args.Request.Data))
								{
									JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									int matrixType = int.Parse(requestJson["data"].ToString());
									text = GetLanguageInfo("ColorManageChangeIndex", "查看色域效果：");
									isSuccess = SetColorAdjustMatrixType(matrixType);
									if (isSuccess)
									{
										string languageInfo = GetLanguageInfo("Success", "成功");
										UpdateRecv(text + languageInfo);
									}
									else
									{
										string failText = GetLanguageInfo("Fild", "失败");
										UpdateRecv(text + failText);
									}
								}
								else
								{
									isSuccess = false;
								}
								if (isSuccess)
								{
									json = "{\"cmd\": " + 13 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 13 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 14:
							// Data 0 disables the colour adjust matrix and any other integer
							// enables it, so 2 behaves like 1; empty data answers error 1.
							isSuccess = false;
							text = GetLanguageInfo("SetColorManageSwitch", "设置色域效果开关：");
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								int enableValue = int.Parse(requestJson["data"].ToString());
								if (enableValue == 0)
								{
									string closeText = GetLanguageInfo("Close", "关闭");
									isSuccess = SetColorAdjustMatrixAndEnableNew(false);
									// The state is logged after the call whatever its result; only
									// the reply tells the client whether the write worked.
									UpdateRecv(text + closeText);
								}
								else
								{
									string openText = GetLanguageInfo("Open", "开启");
									isSuccess = SetColorAdjustMatrixAndEnableNew(true);
									UpdateRecv(text + openText);
								}
							}
							else
							{
								isSuccess = false;
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 14 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 14 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 15:
							{
								// Writes the xbit control byte: its low bits come from xbitEn and
								// xbitMode and the width sits in the high nibble. Other fields of
								// data are parsed as well, and a missing member throws into the
								// catch.
								isSuccess = false;
								if (!string.IsNullOrEmpty(args.Request.Data))
                                {                                    
                                    byte result = 0;
                                    JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                    byte bitmode2nd = 0;
                                    int xbitMode = int.Parse(((JValue)requestJson["data"]["xbitMode"]).Value.ToString());
                                    string xbitEn= ((JValue)requestJson["data"]["xbitEn"]).Value.ToString();
                                    // xbitEn "1" gives 1, or 5 when xbitMode is 1; with xbitEn off
                                    // the value is 4 when xbitMode is 1 and stays 0 otherwise.
                                    if (xbitEn == "1")
                                    {
                                        bitmode2nd = 1;
                                        if (xbitMode == 1)
                                        {
                                            bitmode2nd = 5;
                                        }
                                      
                                    }
                                    else
                                    {                                      
                                        if (xbitMode == 1)
                                        {
                                            bitmode2nd = 4;
                                        }
                                    }
                                    // Worked example: xbitEn "1", xbitMode 1 and xbitWidth 2 give
                                    // 5 | (2 << 4) = 5 | 32 = 37. The byte cast keeps only the low
                                    // eight bits, so a width of 16 or more loses its top bits.
                                    int xbitWidth = int.Parse(((JValue)requestJson["data"]["xbitWidth"]).Value.ToString())<<4;
                                    result = (byte)(bitmode2nd | xbitWidth);
                                    byte xbitTwinkleOpti = (byte)int.Parse(((JValue)requestJson["data"]["xbitTwinkleOpti"]).Value.ToString());
                                    int xbitGrayDepth = int.Parse(((JValue)requestJson["data"]["xbitGrayDepth"]).Value.ToString());
                                    int highValidEn = int.Parse(((JValue)requestJson["data"]["highValidEn"]).Value.ToString());
                                    byte graydepth = 0;
                                    // A requested depth of 0 falls back to the gray bit depth from
                                    // the last read scanner information.
                                    if (xbitGrayDepth == 0)
                                    {
                                        xbitGrayDepth = _lastInfoList.Graybit;
                                    }
                                    // The top bit carries highValidEn: depth 16 with highValidEn 1
                                    // gives 16 | 0x80 = 144, otherwise 16 & 0x7F = 16.
                                    if (highValidEn == 1)
                                    {
                                        graydepth = (byte)(xbitGrayDepth | 0x80);
                                    }
                                    else
                                    {
                                        graydepth = (byte)(xbitGrayDepth & 0x7F);
                                    }
                                    // When enabling, Set18BitGamma runs before the switch byte is
                                    // written.
                                    if (xbitEn == "1" )
                                    {
                                        Set18BitGamma();
                                    }

                                    // _isopen22bit follows the requested state only after a
                                    // successful write; a failed write leaves it unchanged and
                                    // answers error 1.
                                    if (SetXbitSwitchStatue(result))
                                    {
                                        isSuccess = true;
                                        text = GetLanguageInfo("SetXbitSwitch", "设置xbit开关：");
                                        if (xbitEn == "1")
                                        {
                                            _isopen22bit = true;
                                            string openText = GetLanguageInfo("Open", "开启");
                                            UpdateRecv(text + openText);
                                        }
                                        else
                                        {
                                            _isopen22bit = false;
                                            string closeText = GetLanguageInfo("Close", "关闭");
                                            UpdateRecv(text + closeText);
                                        }
                                    }
                                    else
                                    {
                                        isSuccess = false;
                                    }
                                }
                                else
                                {
                                    isSuccess = false;
                                }
								if (isSuccess)
								{
									json = "{\"cmd\": " + 15 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 15 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 16:
							// Calls SaveToHardware with 1 and then answers error 0 in every case
							// that doesn't throw.
							SaveToHardware(1);
							json = "{\"cmd\": " + 16 + ",\"error\": 0}";
							handler.Send(GetReComMessage(json));
							break;
						case 17:
							{
								// Splits HighLowEnable of the last read scanner information: the
								// top bit (128) becomes mode and the rest the level. For example
								// 133 gives mode 1 and level 5, and 40 gives mode 0 and level 40.
								int level = _lastInfoList.HighLowEnable;
								string result;
								if (level >= 128)
								{
									result = "1";
									level -= 128;
								}
								else
								{
									result = "0";
								}
								json = "{\"cmd\": " + 17 + ",\"error\": 0,\"data\":{\"level\":" + level + ",\"mode\":" + result + "}}";
								handler.Send(GetReComMessage(json));
								break;
							}
						case 18:
							if (func != null)
							{
								// Reports feature support from the func table; a true entry is
								// sent as "0" and a false one as "1".
								json = "{\"cmd\": " + 18 + ",\"error\": 0,\"data\":{\"graycoef\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_GRAYCOEF] ? "0" : "1") + ",\"colormanage\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_GAMUTCORRECT] ? "0" : "1") + ",\"xbit\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_XBIT] ? "0" : "1") + "}}";
								handler.Send(GetReComMessage(json));
							}
							break;
						case 19:
							{
								ScanBoardProperty scanBdProp = (ScanBoardProperty)_lastInfoList.ScanBdProp.Clone();
								isSuccess = false;
								// Returns the current gamma table as one comma-separated string
								// together with the gray bit depth; a table of 0, 4 and 9 becomes
								// "0,4,9".
								int[] gammaData = GetGammaData();
								string gammaText = string.Empty;
								if (gammaData == null)
								{
									isSuccess = false;
								}
								else
								{
									for (int i = 0; i < gammaData.Length; i++)
									{
										// A separator is added before every value except the
										// first, decided by whether the text is still empty.
										if (!string.IsNullOrEmpty(gammaText))
										{
											gammaText += ",";
										}
										gammaText += gammaData[i];
									}
									isSuccess = true;
								}
								if (isSuccess)
								{
									json = "{\"cmd\": " + 19 + ",\"error\": 0,\"data\":{\"graybit\":" + _lastInfoList.Graybit + ",\"gamma\":\"" + gammaText + "\"}}";
								}
								else
								{
									// A missing gamma table answers error 1 with a fixed graybit
									// of 16 and an empty gamma string.
									json = "{\"cmd\": 19,\"error\": 1,\"data\":{\"graybit\":16,\"gamma\":\"\"}}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 20:
							// Hides the control form and answers, then turns smart brightness off
							// for the selected screen; the reply goes out before the brightness
							// call.
							ContronlFormShow(isShow: false);
							json = "{\"cmd\": " + 20 + ",\"error\": 0}";
							handler.Send(GetReComMessage(json));
							SetIsEnableSmartBright(_curSelectScreenIndex, false);
							break;
						case 21:
							// Shows the form and answers, then re-enables smart brightness and
							// runs DoEvent; both run after the client already has its reply.
							ContronlFormShow(isShow: true);
							json = "{\"cmd\": " + 21 + ",\"error\": 0}";
							handler.Send(GetReComMessage(json));
							SetIsEnableSmartBright(_curSelectScreenIndex, true);
							DoEvent();
							break;
						case 22:
							{
								ScanBoardProperty scanBdProp = (ScanBoardProperty)_lastInfoList.ScanBdProp.Clone();
								// Reports MaxGammaValue from a clone of the last read scan board
								// properties.
								json = "{\"cmd\": " + 22 + ",\"error\": 0,\"data\":" + scanBdProp.MaxGammaValue + "}";
								handler.Send(GetReComMessage(json));
								break;
							}
						case 11:
							{
								// The fine grayscale switch reads as on only when the status byte
								// is exactly 3, the same test case 39 uses; the state goes out as
								// the string "1" or "0".
								byte b = ReadGrayCoeffSwitchStatue();
								string switchState = (b == 3) ? "1" : "0";
								json = "{\"cmd\": " + 11 + ",\"error\": 0,\"data\":\"" + switchState + "\"}";
								handler.Send(GetReComMessage(json));
								break;
							}
						case 23:
                            {                                
                                // Builds a named colour gamut from four LED entries, red, green,
                                // blue and white, each with cx, cy and lum read from data; empty
                                // data answers error 1.
                                if (!string.IsNullOrEmpty(args.Request.Data))
								{                                 
                                    JObject obj = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                    string curname = obj["data"]["name"].ToString();
                                    ColorGamut temp = new ColorGamut
                                    {
                                        ColorGamutName = curname
                                    };
                                    temp.ColorItemList = new List<ColorItem>();
                                    ColorItem item = new ColorItem();
                                    item.ColLedType = LedType.RedLed;
                                    // cx and cy are parsed as float and lum as double with the
                                    // thread culture set at the start; a missing member throws
                                    // into the catch.
                                    item.LedCx = Convert.ToSingle(((JToken)obj["data"]["rLxy"])["cx"].ToString());
                                    item.LedCy = Convert.ToSingle(((JToken)obj["data"]["rLxy"])["cy"].ToString());
                                    item.LedLum = Convert.ToDouble(((JToken)obj["data"]["rLxy"])["lum"].ToString());
                                    temp.ColorItemList.Add(item);
                                    item = new ColorItem();
                                    item.ColLedType = LedType.GreenLed;
                                    item.LedCx = Convert.ToSingle(((JToken)obj["data"]["gLxy"])["cx"].ToString());
                                    item.LedCy = Convert.ToSingle(((JToken)obj["data"]["gLxy"])["cy"].ToString());
                                    item.LedLum = Convert.ToDouble(((JToken)obj["data"]["gLxy"])["lum"].ToString());
                                    temp.ColorItemList.Add(item);
                                    item = new ColorItem();
                                    item.ColLedType = LedType.BlueLed;
                                    item.LedCx = Convert.ToSingle(((JToken)obj["data"]["bLxy"])["cx"].ToString());
                                    item.LedCy = Convert.ToSingle(((JToken)obj["data"]["bLxy"])["cy"].ToString());
                                    item.LedLum = Convert.ToDouble(((JToken)obj["data"]["bLxy"])["lum"].ToString());
                                    temp.ColorItemList.Add(item);
                                    item = new ColorItem();
                                    item.ColLedType = LedType.WhiteLed;
                                    item.LedCx = Convert.ToSingle(((JToken)obj["data"]["wLxy"])["cx"].ToString());
                                    item.LedCy = Convert.ToSingle(((JToken)obj["data"]["wLxy"])["cy"].ToString());
                                    item.LedLum = Convert.ToDouble(((JToken)obj["data"]["wLxy"])["lum"].ToString());
                                    temp.ColorItemList.Add(item);

                                    // The gamut is stored through UpdateColorGamuts first, then
                                    // SetColourGamut is called with the same name and
                                    // changessourcename false.
                                    UpdateColorGamuts(temp);
                                    SetColourGamut(curname, changessourcename:false);

                                    isSuccess = true;
								}
								else {
                                    isSuccess = false;
								}

								if (isSuccess)
								{
									json = "{\"cmd\": " + 23 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 23 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 24:
							{
								// Looks up the gamut named _curOriginalName in _colorGamuts and
								// returns its four LED entries; no match answers error 1.
								ColorGamut colorGamut = _colorGamuts.Find((ColorGamut c) => c.ColorGamutName == _curOriginalName);
								if (colorGamut != null)
								{
									ColorItem redItem = colorGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.RedLed);
									ColorItem greenItem = colorGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.GreenLed);
									ColorItem blueItem = colorGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.BlueLed);
									ColorItem whiteItem = colorGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.WhiteLed);
									// Each Find gives null if that LED type is absent, and reading
									// its fields then throws into the catch, which answers error
									// 1.
									json = "{\"cmd\": " + 24 + ",\"error\": 0,\"data\":{\"name\":\"" + _curOriginalName + "\",\"rLxy\":{\"lum\":" + redItem.LedLum + ",\"cx\":" + redItem.LedCx + ",\"cy\":" + redItem.LedCy + "},\"gLxy\":{\"lum\":" + greenItem.LedLum + ",\"cx\":" + greenItem.LedCx + ",\"cy\":" + greenItem.LedCy + "},\"bLxy\":{\"lum\":" + blueItem.LedLum + ",\"cx\":" + blueItem.LedCx + ",\"cy\":" + blueItem.LedCy + "},\"wLxy\":{\"lum\":" + whiteItem.LedLum + ",\"cx\":" + whiteItem.LedCx + ",\"cy\":" + whiteItem.LedCy + "}}}";
								}
								else
								{
									json = "{\"cmd\": " + 24 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 25:
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								// Stores measured coordinates for the gamut named _originalName in
								// _colorCoordinatesSource, using the same four-entry layout as
								// case 23.
								JObject jObject = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								ColorGamut newGamut = new ColorGamut
								{
									ColorGamutName = _originalName
								};
								newGamut.ColorItemList = new List<ColorItem>();
								ColorItem item = new ColorItem
								{
									ColLedType = LedType.RedLed,
									LedCx = Convert.ToSingle(jObject["data"]["rLxy"]["cx"].ToString()),
									LedCy = Convert.ToSingle(jObject["data"]["rLxy"]["cy"].ToString()),
									LedLum = Convert.ToDouble(jObject["data"]["rLxy"]["lum"].ToString())
								};
								newGamut.ColorItemList.Add(item);
								item = new ColorItem
								{
									ColLedType = LedType.GreenLed,
									LedCx = Convert.ToSingle(jObject["data"]["gLxy"]["cx"].ToString()),
									LedCy = Convert.ToSingle(jObject["data"]["gLxy"]["cy"].ToString()),
									LedLum = Convert.ToDouble(jObject["data"]["gLxy"]["lum"].ToString())
								};
								newGamut.ColorItemList.Add(item);
								item = new ColorItem
								{
									ColLedType = LedType.BlueLed,
									LedCx = Convert.ToSingle(jObject["data"]["bLxy"]["cx"].ToString()),
									LedCy = Convert.ToSingle(jObject["data"]["bLxy"]["cy"].ToString()),
									LedLum = Convert.ToDouble(jObject["data"]["bLxy"]["lum"].ToString())
								};
								newGamut.ColorItemList.Add(item);
								item = new ColorItem
								{
									ColLedType = LedType.WhiteLed,
									LedCx = Convert.ToSingle(jObject["data"]["wLxy"]["cx"].ToString()),
									LedCy = Convert.ToSingle(jObject["data"]["wLxy"]["cy"].ToString()),
									LedLum = Convert.ToDouble(jObject["data"]["wLxy"]["lum"].ToString())
								};
								newGamut.ColorItemList.Add(item);
								ColorGamut sourceGamut = _colorCoordinatesSource.Find((ColorGamut c) => c.ColorGamutName == _originalName);
								// A missing source entry is created and added first, so the copy
								// has a target and case 26 can find it later.
								if (sourceGamut == null)
								{
									sourceGamut = new ColorGamut();
									sourceGamut.ColorGamutName = _originalName;
									_colorCoordinatesSource.Add(sourceGamut);
								}
								// The object already in the list is passed to CopyTo as the target
								// instead of being replaced by newGamut.
								newGamut.CopyTo(sourceGamut);
								isSuccess = true;
							}
							else
							{
								isSuccess = false;
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 25 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 25 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 26:
                            {
                                // Reads back the coordinates stored by case 25 under
                                // _originalName; with no stored entry the lookup gives null, the
                                // next line throws, and the catch answers error 1.
                                ColorGamut sourceGamut = _colorCoordinatesSource.Find((ColorGamut c) => c.ColorGamutName == _originalName);
                                ColorItem redItem = sourceGamut.ColorItemList.Find(c => c.ColLedType == LedType.RedLed);
                                ColorItem greenItem = sourceGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.GreenLed);
                                ColorItem blueItem = sourceGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.BlueLed);
                                ColorItem whiteItem = sourceGamut.ColorItemList.Find((ColorItem c) => c.ColLedType == LedType.WhiteLed);
								json = "{\"cmd\": " + 26 + ",\"error\": 0,\"data\":{\"rLxy\":{\"lum\":" + redItem.LedLum + ",\"cx\":" + redItem.LedCx + ",\"cy\":" + redItem.LedCy + "},\"gLxy\":{\"lum\":" + greenItem.LedLum + ",\"cx\":" + greenItem.LedCx + ",\"cy\":" + greenItem.LedCy + "},\"bLxy\":{\"lum\":" + blueItem.LedLum + ",\"cx\":" + blueItem.LedCx + ",\"cy\":" + blueItem.LedCy + "},\"wLxy\":{\"lum\":" + whiteItem.LedLum + ",\"cx\":" + whiteItem.LedCx + ",\"cy\":" + whiteItem.LedCy + "}}}";
								handler.Send(GetReComMessage(json));
								break;
							}
						case 27:
							{
								byte[] coefData = default(byte[]);
								// Reads coefficient status data with the arguments 256 and 1; byte
								// 0 equal to 5 reports hasNicc and byte 1 equal to 5 reports
								// hasGray. Case 55 sets byte 1 to 5 after a successful coefficient
								// write.
								isSuccess = ReadColorManageCoefData(out coefData, 256, 1);
								if (isSuccess)
								{
									byte hasNicc = ((coefData[0] == 5) ? ((byte)1) : ((byte)0));
									byte hasGray = ((coefData[1] == 5) ? ((byte)1) : ((byte)0));
									json = "{\"cmd\": " + 27 + ",\"error\": 0,\"data\":{\"hasGray\":" + hasGray + ",\"hasNicc\":" + hasNicc + "}}";
									handler.Send(GetReComMessage(json));
								}
								else
								{
									json = "{\"cmd\": " + 27 + ",\"error\": 1,\"data\":{\"hasGray\":0,\"hasNicc\":0}}";
									handler.Send(GetReComMessage(json));
								}
								break;
							}
						case 28:
							{
                                byte[] redCoefs = default(byte[]);
								byte[] greenCoefs = null;
								byte[] blueCoefs = null;                              
                                // Reads red, green and blue grayscale coefficients as channels 0,
                                // 1 and 2 with the length argument 2048 each; && stops at the
                                // first failed read.
                                isSuccess = ReadScannerGrayScaleCoef(0, out redCoefs, 2048) && ReadScannerGrayScaleCoef(1, out greenCoefs, 2048) && ReadScannerGrayScaleCoef(2, out blueCoefs, 2048);
                           
								StringBuilder redCoefsText = new StringBuilder();
								StringBuilder greenCoefsText = new StringBuilder();
								StringBuilder blueCoefsText = new StringBuilder();
								// The loop runs over the red array's length and indexes the green
								// and blue arrays at the same position, joining each into a
								// comma-separated string without a trailing comma.
								for (int i = 0; i < redCoefs.Length; i++)
								{
									if (i == redCoefs.Length - 1)
									{
										redCoefsText.Append(redCoefs[i]);
										greenCoefsText.Append(greenCoefs[i]);
										blueCoefsText.Append(blueCoefs[i]);
									}
									else
									{
										redCoefsText.Append(redCoefs[i] + ",");
										greenCoefsText.Append(greenCoefs[i] + ",");
										blueCoefsText.Append(blueCoefs[i] + ",");
									}
								}
								byte[] magnitudes = null;
								StringBuilder _mgnitude = new StringBuilder();
                               
								// Nine magnitude values are read; only the channel reads decide
								// isSuccess, not this call.
								ReadScannerMagnitudes(out magnitudes, 9);

                                for (int i = 0; i < magnitudes.Length; i++)
								{
									if (i == magnitudes.Length - 1)
									{
										_mgnitude.Append(magnitudes[i]);
									}
									else
									{
										_mgnitude.Append(magnitudes[i] + ",");
									}
								}
								if (isSuccess)
								{
									// The success reply carries four comma-separated strings; the
									// failure reply keeps the same keys with empty strings.
									json = "{\"cmd\": " + 28 + ",\"error\": 0,\"data\":{\"rGrayCoeffs\":\"" + redCoefsText.ToString() + "\",\"gGrayCoeffs\":\"" + greenCoefsText.ToString() + "\",\"bGrayCoeffs\":\"" + blueCoefsText.ToString() + "\",\"magnitude\":\"" + _mgnitude.ToString() + "\"}}";
                                    handler.Send(GetReComMessage(json));
                                }  
                                else
								{
									json = "{\"cmd\": " + 28 + ",\"error\": 1,\"data\":{\"rGrayCoeffs\":\"\",\"gGrayCoeffs\":\"\",\"bGrayCoeffs\":\"\",\"magnitude\":\"\"}}";
									handler.Send(GetReComMessage(json));
                                }
                                   
								break;
							}
						case 29:
                            {                                
                                // Uploads a coefficient file through UploadTwoCoef when the path
                                // in data exists; a missing file is logged and leaves isSuccess
                                // false.
                                if (!string.IsNullOrEmpty(args.Request.Data))
								{                                    
                                    JObject objParent_AlvPath = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									string coefFilePath = objParent_AlvPath["data"].ToString();
									if (File.Exists(coefFilePath))
									{
										isSuccess = UploadTwoCoef(coefFilePath);
                                       
                                    }
									else
									{
										text = GetLanguageInfo("NoFile", "上传失败：系数文件不存在");
										UpdateRecv(text);
									}
								}
								if (isSuccess)
								{											 
									json = "{\"cmd\": " + 10 + ",\"error\": 0}";

								}
								else
								{
									json = "{\"cmd\": " + 10 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 30:
							{
                                // Returns _colorPath with backslashes doubled so it fits inside
                                // the JSON string.
                                string escapedColorPath = _colorPath.Replace("\\", "\\\\");
                                json = "{\"cmd\": " + 30 + ",\"error\": 0,\"data\":\"" + escapedColorPath + "\"}";
                                handler.Send(GetReComMessage(json));                                
                                break;
							}
						case 31:
							{
								// Reports the colour adjust matrix enable state read back from the
								// hardware as 1 or 0.
								int matrixEnabled = (ReadAdjustMatrixAndEnable() ? 1 : 0);
								json = "{\"cmd\": " + 31 + ",\"error\": 0,\"data\":" + matrixEnabled + "}";
								handler.Send(GetReComMessage(json));
								break;
							}
						case 32:
							{
								// xbit is reported on only for status byte 101, the value case 33
								// writes when enabling. Gamma type 81 maps to mode 1, 82 to mode 2
								// and anything else to 0, the same mapping case 39 uses.
								byte b = ReadXbitSwitchStatue();
								int xbitEnabled = ((b == 101) ? 1 : 0);
								string gammaMode = "0";
								byte gammaType = ReadGammaType();
								if (gammaType == 81)
								{
									gammaMode = "1";
								}
								else if (gammaType == 82)
								{
									gammaMode = "2";
								}
								else
								{
									gammaMode = "0";
								}
                                json = "{\"cmd\": " + 32 + ",\"error\": 0,\"data\":{\"enable\":" + xbitEnabled + ",\"type\":" + gammaMode + "}}";
                                handler.Send(GetReComMessage(json));
								break;
							}
						case 33:
                            {
                                isSuccess = false;
                                if (!string.IsNullOrEmpty(args.Request.Data))
                                {
                                    JObject objParent_ = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                    // Data needs enable and type members; enable 1 selects switch
                                    // byte 101, any other value 100.
                                    int enable = int.Parse(((JValue)objParent_["data"]["enable"]).Value.ToString());
                                    int type = int.Parse(((JValue)objParent_["data"]["type"]).Value.ToString());
                                    byte result = 0;
                                    if (enable == 1)
                                    {
                                        result = 101;
                                    }
                                    else
                                    {
                                        result = 100;
                                    }
                                    if (enable == 1)
                                    {
                                        // Gamma selection runs only when enabling. With the
                                        // ICN2053 driver chip, type 1 calls SetGrayFist(1) and
                                        // types other than 0 and 1 call Set18BitGamma2; with any
                                        // other chip, type 1 calls Set18BitGamma2 and other types
                                        // call SetGrayFist(2). Type 0 goes to Set18BitGamma2 with
                                        // every chip.
                                        if (type == 0 || type == 1)
                                        {
                                            // The null-conditional chain gives null when scanner
                                            // information is missing; null == ICN2053 is false and
                                            // null != ICN2053 is true, so missing information is
                                            // handled like a different chip in both branches.
                                            if (type == 1 && _lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType == ChipType.Chip_ICN2053)
                                            {
                                                SetGrayFist(1);
                                            }
                                            else
                                            {
                                                Set18BitGamma2(type);
                                            }                                              
                                        }
                                        else
                                        {
                                            if (_lastInfoList?.ScanBdProp?.StandardLedModuleProp?.DriverChipType != ChipType.Chip_ICN2053)
                                            {
                                                SetGrayFist(2);
                                            }
                                            else
                                            {
                                                Set18BitGamma2(type);
                                            }
                                                
                                        }
                                        
                                    }

                                    // _isopen22bit2 tracks the requested state only after a
                                    // successful write.
                                    if (SetXbitSwitchStatue(result))
                                    {
                                        isSuccess = true;
                                        text = GetLanguageInfo("SetXbitSwitch", "设置xbit开关：");
                                        if (enable == 1)
                                        {
                                            _isopen22bit2 = true;
                                            string openText = GetLanguageInfo("Open", "开启");
                                            UpdateRecv(text + openText);
                                        }
                                        else
                                        {
                                            _isopen22bit2 = false;
                                            string closeText = GetLanguageInfo("Close", "关闭");
                                            UpdateRecv(text + closeText);
                                        }
                                    }
                                    else
                                    {
                                        isSuccess = false;
                                    }
                                }
                                else
                                {
                                    isSuccess = false;
                                }

                                // SaveToHardware(1) runs for every case 33 request, also after
                                // empty data or a failed write, before the reply is built.
                                SaveToHardware(1);
                                if (isSuccess)
                                {
                                    json = "{\"cmd\": " + 33 + ",\"error\": 0}";
                                }
                                else
                                {
                                    json = "{\"cmd\": " + 33 + ",\"error\": 1}";
                                }
                                handler.Send(GetReComMessage(json));
                                break;
                            }
						case 34:
                            {
                                if (!string.IsNullOrEmpty(args.Request.Data)) {                                   
                                    JObject objParent_ = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                    string curname = objParent_["data"].ToString();
                                    // Deletes the gamut named by the data string; the result of
                                    // DeleteColorGamuts picks the error flag, and empty data
                                    // answers error 1.
                                    bool del = DeleteColorGamuts(curname);
                                    json = "{\"cmd\": " + 34 + ",\"error\": " + (del ? 0 : 1) + "}";
                                    handler.Send(GetReComMessage(json));
                                }
                                else
                                {
                                    json = "{\"cmd\": " + 34 + ",\"error\": 1}";
                                    handler.Send(GetReComMessage(json));
                                }
								break;
							}
						case 35:
							// Same sequence as case 21 (show, answer, enable smart brightness)
							// except that DoEvent2 runs after the reply.
							ContronlFormShow(isShow: true);
							json = "{\"cmd\": " + 21 + ",\"error\": 0}";
							handler.Send(GetReComMessage(json));
							SetIsEnableSmartBright(_curSelectScreenIndex, true);
							DoEvent2();
							break;
						case 36:
							if (func != null)
							{
								// Like case 18 but reports the colour management function instead
								// of gamut correction and adds bit18 from the super-gray function,
								// with the same inverted "0"/"1" encoding.
								json = "{\"cmd\": " + 36 + ",\"error\": 0,\"data\":{\"graycoef\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_GRAYCOEF] ? "0" : "1") + ",\"colormanage\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_COLORMANAGE] ? "0" : "1") + ",\"xbit\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_XBIT] ? "0" : "1") + ",\"bit18\":" + (func[ScannerFunctionListEnum.EN_FUNCTION_SUPGRAY] ? "0" : "1") + "}}";
								handler.Send(GetReComMessage(json));
							}
							break;
						case 37:
                            {
                                byte b = ReadXbitSwitchStatue();
                                // Reports 1 only when bits 0 and 2 of the xbit status are both
                                // set: 101 is 1100101 in binary and 101 & 5 = 5 gives 1, while 100
                                // & 5 = 4 gives 0.
                                int result = ((b & 5) == 5) ? 1 : 0;
                                json = "{\"cmd\": " + 37 + ",\"error\": 0,\"data\":" + result + "}";
								handler.Send(GetReComMessage(json));
								break;
							}
						case 38:
							{
								isSuccess = false;
								if (!string.IsNullOrEmpty(args.Request.Data))
								{
									JObject objParent_ = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									string switchValue = objParent_["data"].ToString();
									// Data "1" enables the 18-bit switch and any other value
									// disables it; empty data answers error 1.
									bool enable = ((switchValue == "1") ? true : false);
									isSuccess = Set18bitSwitchStatue(enable);
								}
								if (isSuccess)
								{
									json = "{\"cmd\": " + 38 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 38 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 39:
							{
								// Collects a status summary of the selected screen from its ABL
								// status bytes, the fine grayscale and xbit switches, the gamma
								// type and the correction type; currentBiteD is sent as 8.
								int currentBitDepth = 8;
								// The ABL status is read through the first sender of the selected
								// screen.
								byte[] ablStatus = ReadABLStatue(GetFirstSenderIndexByScreen(LEDDisplayInfoList[_curSelectScreenIndex]));
								if (ablStatus != null)
								{
                                    // Byte 6 equal to 90 marks the peak measurement as valid;
                                    // bytes 7 and 8 hold that value low byte first, so 0xE8 and
                                    // 0x03 give 232 + 768 = 1000.
                                    bool ABLPt = ablStatus[6] == 90;
									int maxValue = (int)ablStatus[7] + ((int)ablStatus[8] << 8);

                                    int lightingTestvalue = ablStatus[2];
                                    int PeakBrightness = ablStatus[3];

                                    // Byte 4 divided by 8 gives the level, the inverse of case 57,
                                    // which sends level * 8; 48 gives 6, and 50 also gives 6
                                    // because integer division drops the low three bits.
                                    int ex_statue = ablStatus[4] / 8;
                                    bool blnTrue = GetABLState(ablStatus);
									bool supGrayswitch = false;
									bool FincGrayswitch = ReadGrayCoeffSwitchStatue() == 3;
									bool Xswitch = ReadXbitSwitchStatue() == 101;
                                    // Super gray is reported on only when both the fine grayscale
                                    // switch reads 3 and the xbit switch reads 101.
                                    if (FincGrayswitch && Xswitch)
                                    {
                                        supGrayswitch = true;
                                    }

									string xbitMode = "0";
                                    byte gammaType = ReadGammaType();
                                    switch (gammaType)
									{
										case 81:
											xbitMode = "1";
											break;
										case 82:
											xbitMode = "2";
											break;
									}

                                    bool ABLGraySwitch = false;
                                    
                                    // The correction-type read decides only the error flag: both
                                    // replies carry the same data, and grayCorrectSwitch is 1 only
                                    // when that type is layer.
                                    if (ReadCorrectType(out var correctType))
									{
										ABLGraySwitch = correctType == CorrectTypeInfo.layer;
                                        json = "{\"cmd\": " + 39 + ",\"error\": 0,\"data\":{\"currentBiteD\":" + currentBitDepth + ",\"isPeakValid\":" + (ABLPt ? "1" : "0") + ",\"screenPara\":{\"peakMeasure\":" + maxValue + ",\"maxLum\":" + lightingTestvalue + ",\"peakLum\":" + PeakBrightness + "},\"supGraySwitch\":" + (supGrayswitch ? "1" : "0") + ",\"xbitMode\":" + xbitMode + ",\"fineGraySwitch\":" + (FincGrayswitch ? "1" : "0") + ",\"xbitSwitch\":" + (Xswitch ? "1" : "0") + ",\"iQEswitch\":" + (blnTrue ? "1" : "0") + ",\"edeLevel\":" + ex_statue + ",\"grayCorrectSwitch\":" + (ABLGraySwitch ? "1" : "0") + "}}";
                                        handler.Send(GetReComMessage(json));
									}
									else
									{
                                        json = "{\"cmd\": " + 39 + ",\"error\": 1,\"data\":{\"currentBiteD\":" + currentBitDepth + ",\"isPeakValid\":" + (ABLPt ? "1" : "0") + ",\"screenPara\":{\"peakMeasure\":" + maxValue + ",\"maxLum\":" + lightingTestvalue + ",\"peakLum\":" + PeakBrightness + "},\"supGraySwitch\":" + (supGrayswitch ? "1" : "0") + ",\"xbitMode\":" + xbitMode + ",\"fineGraySwitch\":" + (FincGrayswitch ? "1" : "0") + ",\"xbitSwitch\":" + (Xswitch ? "1" : "0") + ",\"iQEswitch\":" + (blnTrue ? "1" : "0") + ",\"edeLevel\":" + ex_statue + ",\"grayCorrectSwitch\":" + (ABLGraySwitch ? "1" : "0") + "}}";
                                        handler.Send(GetReComMessage(json));
									}
								}
								else
								{
                                    // Without ABL status a fixed set of values goes out with error
                                    // 0, and this reply has no xbitMode member.
                                    json = "{\"cmd\": " + 39 + ",\"error\": 0,\"data\":{\"currentBiteD\":" + currentBitDepth + ",\"isPeakValid\":" + 1 + ",\"screenPara\":{\"peakMeasure\":1000,\"maxLum\":255,\"peakLum\":255},\"supGraySwitch\":1,\"fineGraySwitch\":1,\"xbitSwitch\":1,\"iQEswitch\":1,\"edeLevel\":6,\"grayCorrectSwitch\":1}}";
                                    handler.Send(GetReComMessage(json));
								}
								break;
							}
						case 40:
							{
								isSuccess = false;
								if (!string.IsNullOrEmpty(args.Request.Data))
								{
									JObject jObject = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									string switchValue = jObject["data"].ToString();
									// The flag is inverted: data "0" passes true to
									// PrepareMGCollection and any other value passes false; case
									// 42 uses the same rule for ExitMGCollectionOp.
									bool isEnable = ((switchValue == "0") ? true : false);
									isSuccess = PrepareMGCollection(LEDDisplayInfoList[_curSelectScreenIndex], isEnable);
								}
								if (isSuccess)
								{
									json = "{\"cmd\": " + 40 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 40 + ",\"error\": 1}";
								}
								handler.Send(GetReComMessage(json));
								break;
							}
						case 41:
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
                                JObject _obj = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                int _R = int.Parse(_obj["data"]["rGrayPWM"].ToString());
                                int _G = int.Parse(_obj["data"]["gGrayPWM"].ToString());
                                int _B = int.Parse(_obj["data"]["bGrayPWM"].ToString());
                                int current = int.Parse(_obj["data"]["current"].ToString());
                                // Collects with the three gray PWM values and the current from
                                // data; type "0" sets the mode flag true, any other type false.
                                bool mode= (_obj["data"]["type"].ToString() == "0");
                                isSuccess = MGCollection(_R, _G, _B, current, mode);

                                if (isSuccess)
								{
									json = "{\"cmd\": " + 41 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 41 + ",\"error\": 1}";
								}
							}
							else
							{
								json = "{\"cmd\": " + 41 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 42:
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								string switchValue = requestJson["data"].ToString();
								bool enable = ((switchValue == "0") ? true : false);
								isSuccess = ExitMGCollectionOp(LEDDisplayInfoList[_curSelectScreenIndex], enable);
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 42 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 42 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 43:
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								// Three LUT strings are converted to bytes by FromStringToByte and
								// uploaded with the three integer parameters; a missing member
								// throws into the catch.
								byte[] mgCoeDataLUT = FromStringToByte(requestJson["data"]["compGainLUT"].ToString());
								byte[] mgCoeDataLUTOdd = FromStringToByte(requestJson["data"]["comGainLUTOdd"].ToString());
								byte[] mgCoeDataLUTEven = FromStringToByte(requestJson["data"]["comGainLUTEven"].ToString());
								int mgGainDataMagPar1 = int.Parse(requestJson["data"]["compBase"].ToString());
								int mgGainDataMagPar2 = int.Parse(requestJson["data"]["maxDataShiftBase"].ToString());
								int mgGainMaxBlendRatio = int.Parse(requestJson["data"]["maxBlendRatio"].ToString());
                                
                                isSuccess = UploadMGCoefs(mgCoeDataLUT, mgCoeDataLUTOdd, mgCoeDataLUTEven, mgGainDataMagPar1, mgGainDataMagPar2, mgGainMaxBlendRatio);
								if (isSuccess)
								{
									json = "{\"cmd\": " + 43 + ",\"error\": 0}";
								}
								else
								{
									json = "{\"cmd\": " + 43 + ",\"error\": 1}";
								}
							}
							else
							{
								json = "{\"cmd\": " + 43 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 44:
                            {
                                byte[] loadLUT0Coefs = null;
                                byte[] loadLUT1Coefs = null;
                                byte[] loadLUT2Coefs = null;
                                byte _a = 0;
                                byte _b = 0;
                                byte _c = 0;
                                // Reads the three LUTs and the MG parameters; && stops at the
                                // first failure, so outputs of reads that never ran keep their
                                // null or zero start values.
                                if (GetloadLUT0Coefs(out loadLUT0Coefs) && GetloadLUT1Coefs(out loadLUT1Coefs) && GetloadLUT2Coefs(out loadLUT2Coefs) && ReadMGParms(out _b, out _c) && ReadMGParmsEn(out _a))
								{
									isSuccess = true;
								}
								else
								{
									isSuccess = false;
								}
								// Only the low four bits of the enable byte are reported as
								// compBase; 0x35 gives 5.
								_a = (byte)(_a & 0xF);
								if (isSuccess)
								{
									json = "{\"cmd\": " + 44 + ",\"error\": 0,\"data\":{\"compGainLUT\":" + FromBytesToString(loadLUT0Coefs) + ",\"comGainLUTOdd\":" + FromBytesToString(loadLUT1Coefs) + ",\"comGainLUTEven\":" + FromBytesToString(loadLUT2Coefs) + ",\"compBase\":" + _a + ",\"maxDataShiftBase\":" + _b + ",\"maxBlendRatio\":" + _c + "}}";
									handler.Send(GetReComMessage(json));
								}
								else
								{
									json = "{\"cmd\": " + 44 + ",\"error\": 1,\"data\":{\"compGainLUT\":0,\"comGainLUTOdd\":0,\"comGainLUTEven\":0,\"compBase\":0,\"maxDataShiftBase\":0,\"maxBlendRatio\":0}}";
									handler.Send(GetReComMessage(json));
								}
								break;
							}
						case 45:
                            {
                                // Reports the screen size without blank areas and a fixed origin
                                // of 0,0.
                                Size screenSizeNoBlank = LEDDisplayInfoList[_curSelectScreenIndex].GetScreenSizeNoBlank();
                                int w = screenSizeNoBlank.Width;
                                screenSizeNoBlank = LEDDisplayInfoList[_curSelectScreenIndex].GetScreenSizeNoBlank();
                                int h = screenSizeNoBlank.Height;
                                int x = 0;
                                int y = 0;
                                json = "{\"cmd\": " + 45 + ",\"error\": 0,\"data\":{\"size\":{\"w\":" + w + ",\"h\":" + h + "},\"point\":{\"x\":" + x + ",\"y\":" + y + "}}}";
                                handler.Send(GetReComMessage(json));
                                break;
                            }
						case 46:
							// Prepares peak collection on the selected screen; the helper's result
							// alone decides the reply.
							isSuccess = PreparePeekCollection(LEDDisplayInfoList[_curSelectScreenIndex]);
							if (isSuccess)
							{
								json = "{\"cmd\": " + 46 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 46 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 47:
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
                                JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                // Data holds size w and h, point x and y and a colour r, g and b;
                                // the sender area list of the selected screen and these values are
                                // passed to SetSenderHWScreen.
                                int w = Convert.ToInt32(((JToken)requestJson["data"]["size"])["w"].ToString());
                                int h = Convert.ToInt32(((JToken)requestJson["data"]["size"])["h"].ToString());
                                int x = Convert.ToInt32(((JToken)requestJson["data"]["point"])["x"].ToString());
                                int y = Convert.ToInt32(((JToken)requestJson["data"]["point"])["y"].ToString());
                                List<SenderAreaInformation> screenSectionInfo = null;
                                LEDDisplayInfoList[_curSelectScreenIndex].GetSenderAreaInfo(out screenSectionInfo);
                                isSuccess = SetSenderHWScreen(screenSectionInfo, w, h, x, y, Convert.ToInt32(((JToken)requestJson["data"])["r"].ToString()), Convert.ToInt32(((JToken)requestJson["data"])["g"].ToString()), Convert.ToInt32(((JToken)requestJson["data"])["b"].ToString()));
                            }
							else
							{
								isSuccess = false;
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 47 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 47 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 48:
							// Leaves peak collection on the selected screen; the reply carries the
							// helper's result.
							isSuccess = ExitPeekCollectionOp(LEDDisplayInfoList[_curSelectScreenIndex]);
							if (isSuccess)
							{
								json = "{\"cmd\": " + 48 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 48 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 49:
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
									JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
									int MaxLum = int.Parse(((JValue)requestJson["data"]["maxLum"]).Value.ToString());
									int PeakLum = int.Parse(((JValue)requestJson["data"]["peakLum"]).Value.ToString());
                                    // VD_LCD defaults to 280 and otherwise is GammaValue * 10 from
                                    // the last scan board properties. It is sent low byte first
                                    // ahead of MaxLum and PeakLum, so 280 gives 24 and 1 because
                                    // 280 = 256 + 24; MaxLum and PeakLum keep only their low eight
                                    // bits.
                                    int VD_LCD = 280;
                                    if (_lastInfoList != null && _lastInfoList.ScanBdProp != null)
                                    {
                                        VD_LCD = _lastInfoList.ScanBdProp.GammaValue * 10;
                                    }
                                    isSuccess = SetABLParmsInfo(LEDDisplayInfoList[_curSelectScreenIndex], new byte[] { (byte)VD_LCD, (byte)(VD_LCD >> 8), (byte)MaxLum, (byte)PeakLum });
                            
                        }
							else
							{
								isSuccess = false;
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 49 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 49 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 50:
							isSuccess = false;
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								int peakLum = Convert.ToInt32(requestJson["data"].ToString());
								// Sends 90 followed by the peak value low byte first: 1000 gives
								// {90, 232, 3}, and values above 65535 lose their upper bits.
								isSuccess = SetScreenPeakLum(LEDDisplayInfoList[_curSelectScreenIndex], new byte[3]
								{
									90,
									(byte)peakLum,
									(byte)(peakLum >> 8)
								});
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 50 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 50 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 51:
							isSuccess = false;
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								bool enable = ((requestJson["data"].ToString() == "1") ? true : false);
								// Data "1" turns the MG state on and any other value turns it off;
								// empty data answers error 1.
								isSuccess = SetMGStatue(enable);
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 51 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 51 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 52:
							// isSuccess starts true here, so the reply depends only on whether
							// parsing throws.
							isSuccess = true;
                            if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								bool enable = ((((JValue)requestJson["data"]["enable"]).Value.ToString() == "1") ? true : false);
								int xbitMode = int.Parse(((JValue)requestJson["data"]["xbitMode"]).Value.ToString());
								SetSuperGray3State(enable, xbitMode);
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 52 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 52 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 53:
							// isSuccess starts true here, so empty data answers success without
							// any call; otherwise SetImageQualityEn3State's result decides.
							isSuccess = true;
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								bool enable = ((requestJson["data"].ToString() == "1") ? true : false);
								isSuccess = SetImageQualityEn3State(enable);
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 53 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 53 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 54:
							isSuccess = true;
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								bool enable = ((requestJson["data"].ToString() == "1") ? true : false);
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 54 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 54 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 55:
							// Writes grayscale coefficients for channels 0, 1 and 2 plus
							// magnitudes, each taken from data under the same keys case 28 returns
							// and converted by FromStringToByte.
							isSuccess = false;
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								byte[] rGrayCoeffs = FromStringToByte(requestJson["data"]["rGrayCoeffs"].ToString());
								byte[] gGrayCoeffs = FromStringToByte(requestJson["data"]["gGrayCoeffs"].ToString());
								byte[] bGrayCoeffs = FromStringToByte(requestJson["data"]["bGrayCoeffs"].ToString());
								byte[] magnitudes = FromStringToByte(requestJson["data"]["magnitude"].ToString());
								// The three channel writes all run before their results are
								// combined, so a failed red write doesn't stop the green and blue
								// writes.
								bool redSet = SetGrayScaleState(0, rGrayCoeffs, false);
								bool greenSet = SetGrayScaleState(1, gGrayCoeffs, false);
								bool blueSet = SetGrayScaleState(2, bGrayCoeffs, false);
								if (redSet && greenSet && blueSet)
								{
									if (SetMagnitudes(magnitudes))
									{
										// After the magnitudes are set, SaveToHardware(5) runs;
										// then byte 1 of the coefficient status is set to 5 if
										// needed and saved with SaveToHardware(13), which case 27
										// later reports as hasGray 1. A failed magnitudes write
										// leaves isSuccess false.
										SaveToHardware(5);
										byte[] data = null;
										if (ReadColorManageCoefData(out data, 256, 1))
										{
											if (data[1] != 5)
											{
												data[1] = 5;
												SetColorManageCoefData(data);
												SaveToHardware(13);
											}
											isSuccess = true;
										}
										else
										{
											isSuccess = false;
										}
									}
								}
							}
							if (isSuccess)
							{
								json = "{\"cmd\": " + 55 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 55 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 56:
                            {
                                if (!string.IsNullOrEmpty(args.Request.Data))
                                {
                                    JObject obj_BFPath = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                    string filePath = obj_BFPath["data"].ToString();
                                    if (File.Exists(filePath))
                                    {
                                        // Uploads through UploadThreePath only when the path in
                                        // data exists; otherwise isSuccess stays at its false
                                        // start value.
                                        isSuccess = UploadThreePath(filePath);
                                    }
                                }
                                if (isSuccess)
                                {
                                    json = "{\"cmd\": " + 56 + ",\"error\": 0}";

                                }
                                else
                                {
                                    json = "{\"cmd\": " + 56 + ",\"error\": 1}";
                                }
                                handler.Send(GetReComMessage(json));
                                break;
                            }

						case 57:
							isSuccess = false;
							if (!string.IsNullOrEmpty(args.Request.Data))
							{
								JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
								int edeLevel = Convert.ToInt32(requestJson["data"].ToString());
                                // The level is multiplied by 8 and cast to byte: 6 gives 48, and
                                // 32 gives 256, which wraps to 0. Case 39 divides by 8 to read it
                                // back.
                                isSuccess = SetEDEData(LEDDisplayInfoList[_curSelectScreenIndex], (byte)(edeLevel * 8));
                            }
							if (isSuccess)
							{
								json = "{\"cmd\": " + 57 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 57 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 58:
                            {
                                isSuccess = false;
                                if (!string.IsNullOrEmpty(args.Request.Data))
                                {
                                    JObject requestJson = (JObject)JsonConvert.DeserializeObject(args.Request.Data);
                                    // With data present the form is shown, the reply sent, smart
                                    // brightness enabled and DoEvent3 run, in that order; empty
                                    // data answers error 1 and does nothing else.
                                    int num13 = Convert.ToInt32(requestJson["data"].ToString());
                                    ContronlFormShow(isShow: true);
                                    json = "{\"cmd\": " + 58 + ",\"error\": 0}";
                                    handler.Send(GetReComMessage(json));
                                    SetIsEnableSmartBright(_curSelectScreenIndex, true);
                                    DoEvent3();
                                }
                                else
                                {
                                    json = "{\"cmd\": " + 58 + ",\"error\": 1}";
                                    handler.Send(GetReComMessage(json));
                                }
							break;
                            }
						case 59:
							text = GetLanguageInfo("ReadyToColorManage", "准备色彩管理采集");
							UpdateRecv(text + "……");
							// Uses the same progress text as case 3 but calls ReadyToColorManage3.
							isSuccess = ReadyToColorManage3();
							if (isSuccess)
							{
								json = "{\"cmd\": " + 59 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 59 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 60:
							text = GetLanguageInfo("ExitToColorManage", "退出色彩管理采集");
							UpdateRecv(text + "……");
							// Uses the same progress text as case 4 but calls ExitToColorManage3.
							isSuccess = ExitToColorManage3();
							if (isSuccess)
							{
								json = "{\"cmd\":" + 60 + ",\"error\": 0}";
							}
							else
							{
								json = "{\"cmd\": " + 60 + ",\"error\": 1}";
							}
							handler.Send(GetReComMessage(json));
							break;
						case 61:
							{
                                // A new GainOperation is built for each request from the selected
                                // port, the server proxy and the selected screen, and its electric
                                // gain for the last scan board properties is returned as BitInfo,
                                // MinGain and MaxGain.
                                GainOperation gainOperation = new GainOperation(_selectedPortName, _serverProxy, LEDDisplayInfoList[_curSelectScreenIndex]);
                                ElectricGain electricGain = gainOperation.GetElectricGain(_lastInfoList.ScanBdProp);
                                json = "{\"cmd\": " + 61 + ",\"error\": 0,\"data\":{\"BitInfo\":" + electricGain.BitInfo + ",\"MinGain\":" + electricGain.MinGain + ",\"MaxGain\":" + electricGain.MaxGain + "}}";
                                handler.Send(GetReComMessage(json));
								break;
							}                      
						default:
							// An unknown command number is echoed back with error 1.
							json = "{\"cmd\": " + args.Request.Cmd + ",\"error\": " + 1 + "}";
							handler.Send(GetReComMessage(json));
							break;
						}
						
					}
					catch
					{
						// Any exception from parsing, a null lookup or a hardware call inside the
						// switch ends here and answers error 1 for the received command; an
						// exception from this Send itself isn't caught here and leaves after the
						// finally block.
						json = "{\"cmd\": " + args.Request.Cmd + ",\"error\": " + 1 + "}";
						handler.Send(GetReComMessage(json));
					}
				}
			}
			}
			finally
			{
				// Restored on every path, including exceptions, so the calling thread gets its own
				// culture back.
				Thread.CurrentThread.CurrentCulture = preCu;
			}
		}
	}
}
