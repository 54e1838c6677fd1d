/*
 * Calibrates gray-level coefficients from white light-gun readings. The display is driven through
 * a list of gray levels, and each pass of readings goes to native FineGrayDLL_SpeedUp routines
 * that rewrite a shared LED_parameters block in unmanaged memory. StartCollectAsync takes the
 * parameter set from its sixth argument. Collection copies that set into unmanaged memory and runs
 * a pre-train pass. It then repairs the result against the received gray set, regenerates the gray
 * list and runs a full pass. Each iteration of CollectColorTemp sweeps the grays, and
 * ColorTempCompsentionCali2 then runs one native step, reloads the struct, rebuilds the gray list,
 * saves files and uploads coefficients to the device.
 */
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Interface;
using Commom.Helper;
using ImageQuality;
using Nova.DMLayer.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Nova.SampleFrameWork.Utilities;
using CA410;
using Nova.SampleFrameWork.Utilities.Helper;
using System.IO;
using Common.ImageQuality.Enum;
using Common.Log;
using BRARARIO.ControllerMode.Equipment;
using LangStrResource;
using ProtocalLibComomon;
namespace ImageQualityEngine.Collection
{
  public class ColorTempretureCollect_SpeedUp : ColorTempretureCollect
  {
    /// <summary>
    /// The parameter set received as the sixth argument, kept as received; it is marshalled only
    /// once, as the second input of ColTemComRepair after the pre-train pass.
    /// </summary>
    private LED_parameters Gray_lED_Parameters;
    /// <summary>
    /// Working parameter set: it is written into intPtr before the native steps and replaced by
    /// PtrToStructure after each one, so it holds the latest native result that saving and
    /// uploading read.
    /// </summary>
    private LED_parameters lED_Parameters;
    /// <summary>
    /// Indexes into standerlutwhite that native calls fill in place; only the first bind_grarSize
    /// entries are meaningful.
    /// </summary>
    private int[] bind_gray;
    /// <summary>
    /// Count of valid entries in bind_gray, passed by ref so native calls can change it; a value of
    /// 0 ends a collection pass early.
    /// </summary>
    private int bind_grarSize;
    /// <summary>
    /// Copy of bind_gray taken right after the first ColTemComGetBindnGray call and passed
    /// unchanged to every pre-train step, together with firstBindGrayLength.
    /// </summary>
    private int[] firstBindGray;
    private int firstBindGrayLength;
    /// <summary>
    /// Gray values actually shown on screen, with bindGrayCollect[i] =
    /// standerlutwhite[bind_gray[i]], rebuilt by GetBindGary whenever bind_gray may have changed.
    /// </summary>
    private uint[] bindGrayCollect;
    /// <summary>
    /// Second index list, fetched after ColTemComGenerator and used only by the full-phase native
    /// call.
    /// </summary>
    private int[] bind_gray2;

    /// <summary>
    /// 开始采集
    /// </summary>
    /// <param name="action"></param>
    /// <param name="isAutoCollect">true==>自动生成系数 false==>只采集数据 不生成系数</param>
    /// <param name="pars"></param>
    public override void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true, params object[] pars)
    {
      // Only a call with exactly six arguments proceeds; a null or any other count returns here
      // without calling the base. If pars[5] is not an LED_parameters, the previous lED_Parameters
      // is kept as it was.
      if (pars != null && pars.Count() == 6)
      {
        if (pars[5] is LED_parameters ds)
        {
          Gray_lED_Parameters = ds;
          // The working set is built field by field from the incoming one. Later PtrToStructure
          // replacements of lED_Parameters therefore leave Gray_lED_Parameters as it was received.
          this.lED_Parameters = new LED_parameters();
          lED_Parameters.ngrayLevel = ds.ngrayLevel;
          lED_Parameters.lowmidhigh = ds.lowmidhigh;
          lED_Parameters.lowngrayuniformity_r = ds.lowngrayuniformity_r;
          lED_Parameters.visualrefreshrate = ds.visualrefreshrate;
          lED_Parameters.fieldfrequency = ds.fieldfrequency;
          lED_Parameters.gammaMax = ds.gammaMax;
          lED_Parameters.steplength = ds.steplength;
          lED_Parameters.standerlut = ds.standerlut;
          lED_Parameters.standerlutsize = ds.standerlutsize;
          lED_Parameters.standerlutwhite = ds.standerlutwhite;
          lED_Parameters.standerlutwhitesize = ds.standerlutwhitesize;
          lED_Parameters.reddata = ds.reddata;
          lED_Parameters.greendata = ds.greendata;
          lED_Parameters.bluedata = ds.bluedata;
          lED_Parameters.redlumtarget = ds.redlumtarget;
          lED_Parameters.greenlumtarget = ds.greenlumtarget;
          lED_Parameters.bluelumtarget = ds.bluelumtarget;
          lED_Parameters.coefcalired22bit = ds.coefcalired22bit;
          lED_Parameters.coefcaligreen22bit = ds.coefcaligreen22bit;
          lED_Parameters.coefcaliblue22bit = ds.coefcaliblue22bit;
          lED_Parameters.coefcalired = ds.coefcalired;
          lED_Parameters.coefcaligreen = ds.coefcaligreen;
          lED_Parameters.coefcaliblue = ds.coefcaliblue;
          lED_Parameters.CaliLUTSubSecMagBits = ds.CaliLUTSubSecMagBits;
        }
      }
      else
      {
        return;
      }

      // The original pars, including pars[5], go to the base unchanged.
      base.StartCollectAsync(action, isAutoCollect, pars);
    }
    /// <summary>
    /// One unmanaged block per collection run, freed when Collection ends; every native call writes its results into
    /// it, and they are read back with PtrToStructure.
    /// </summary>
    IntPtr intPtr = IntPtr.Zero;
    /// <summary>
    /// 核心采集程序
    /// </summary>
    /// <returns></returns>
    protected override bool Collection()
    {
      // Must exist before the first CollectColorTemp, because ColorTempCompsentionCali2 hands
      // intPtr to the native step and reads lED_Parameters back from it.
      intPtr = Marshal.AllocHGlobal(Marshal.SizeOf<LED_parameters>());
      try
      {
        // The size counter is reset so the native call reports how many of the 1021 slots it
        // filled.
        bind_gray = new int[1021];
        bind_grarSize = 0;
        unsafe
        {
          fixed (int* p = &bind_gray[0])
          {
            // Fills the initial index list from the configured pre-train start index; the copies
            // taken next keep this first list intact while later calls rewrite bind_gray in place.
            FineGrayDLL_SpeedUp.ColTemComGetBindnGray(ImageQualityConstConfigValue.Instance.Tempreture_PreTrainWhiteStartIndex, p, ref bind_grarSize);
            firstBindGray = bind_gray.DeepCopy();
            firstBindGrayLength = bind_grarSize.DeepCopy();
          }
        }

        // Copies the working set into the freshly allocated block; false tells the marshaller not
        // to release any old contents first.
        Marshal.StructureToPtr(lED_Parameters, intPtr, false);

        // Pre-train pass of up to Tempreture_PreTrainTimes iterations using ColTemComPreColTemCom;
        // a failed read, a disconnected gun or a stop request ends the whole run with false.
        if (!this.CollectColorTemp(ImageQualityConstConfigValue.Instance.Tempreture_PreTrainTimes, isFirst: true))
        {
          return false;
        }

        // Holds the gray set as received, only for the repair call below, and is released straight
        // after it.
        var grayLedParIntPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf<LED_parameters>());//非托管空间，要卸载掉
        Marshal.StructureToPtr(Gray_lED_Parameters, grayLedParIntPtr, false);

        // The repair writes its result into intPtr, so lED_Parameters is reloaded from there
        // before the coefficients are uploaded and saved.
        FineGrayDLL_SpeedUp.ColTemComRepair(intPtr, grayLedParIntPtr, ImageQualityConstConfigValue.Instance.Tempreture_PreTrainWhiteStartIndex);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(grayLedParIntPtr);
        lED_Parameters = Marshal.PtrToStructure<LED_parameters>(intPtr);
        this.UploadGrayCoef();
        // Index 0 with no phase flag writes under the Collect folder as Data0, a snapshot taken
        // between the two passes.
        SaveMeasureDataToFile(0);

        unsafe
        {
          fixed (int* p = &bind_gray[0])
          {
            // Regenerates bind_gray and its size in place for the range between
            // Tempreture_FirstCollectBot and Tempreture_FirstCollectTop; bindGrayCollect is
            // rebuilt from this list when the next pass starts.
            FineGrayDLL_SpeedUp.ColTemComGenerator(ImageQualityConstConfigValue.Instance.Tempreture_FirstCollectBot, ImageQualityConstConfigValue.Instance.Tempreture_FirstCollectTop, p, ref bind_grarSize);
          }
        }

        // A separate list fetched from the same start index, fed only to ColTemComColTemCom in the
        // full pass alongside the regenerated bind_gray.
        this.bind_gray2 = new int[1021];
        this.bind_graySize2 = 0;
        unsafe
        {
          fixed (int* p = &bind_gray2[0])
          {
            FineGrayDLL_SpeedUp.ColTemComGetBindnGray(ImageQualityConstConfigValue.Instance.Tempreture_PreTrainWhiteStartIndex, p, ref bind_graySize2);
          }
        }


        // Full pass of up to Tempreture_All_Times iterations using ColTemComColTemCom.
        if (!this.CollectColorTemp(ImageQualityConstConfigValue.Instance.Tempreture_All_Times, isFirst: false))
        {
          return false;
        }
      }
      catch (Exception ex)
      {
        // Any exception from the marshalling, native wrappers, device commands or file work above
        // is logged and turns into a false result.
        LogHelper.WriteLog(new MsgInfo { Content = "CollectionColorTempture >> " + ex.Message + ex.StackTrace, FileNamePath = PathEnum.WCFLOG });
        return false;
      }
      finally
      {
        // Runs on success, failure and early return, so the block is released once per run and the
        // field goes back to IntPtr.Zero.
        Marshal.FreeHGlobal(intPtr);
        intPtr = IntPtr.Zero;
      }
      return true;
    }

    private void GetBindGary()
    {
      // Maps each valid index through standerlutwhite: with bind_grarSize 3 and bind_gray {4, 9,
      // 12}, the result is {lutWhite[4], lutWhite[9], lutWhite[12]}. Every index must lie inside
      // standerlutwhite, and a size of 0 gives an empty array.
      this.bindGrayCollect = new uint[this.bind_grarSize];
      var lutWhite = this.lED_Parameters.standerlutwhite.Select(x => (uint)x).ToArray();
      for (int i = 0; i < this.bind_grarSize; i++)
      {
        this.bindGrayCollect[i] = lutWhite[this.bind_gray[i]];
      }
    }


    /// <summary>
    /// Each iteration shows the last bound gray to take a reference luminance, shows gray 0, then
    /// shows and reads every bound gray in order before one native correction step. Returns true
    /// when all iterations finish or the list becomes empty, and false on a failed read, a
    /// disconnected gun or a stop request.
    /// </summary>
    private bool CollectColorTemp(int collectNumbers, bool isFirst)
    {
      // Built from the list the previous phase left; after this, ColorTempCompsentionCali2 keeps
      // it current between iterations.
      this.GetBindGary();
      for (int k = 0; k < collectNumbers; k++)
      {
        // The native step can shrink bind_grarSize through its ref argument; an empty list ends
        // the pass early and still counts as success.
        if (this.bind_grarSize == 0)
        {
          break;
        }
        this._whiteMeasureList.Clear();
        Thread.Sleep(ImageQualityConstConfigValue.Instance.ColorGamutCollectThreadTime);
        Tuple<double, double, double> datalight = null;
        //精细灰度上面3级8bit灰阶
        ImageQualityCommon.Instance.ImageQualityCommand.ColorTemptureCollectionHitScreen((int)this.bindGrayCollect[this.bind_grarSize - 1]);

        Thread.Sleep(ImageQualityConstConfigValue.Instance.LightGunThreadTime);
        if (LightGunCommon.Instance.LightGunCommand.Read(out datalight))
        {
          this._lastGrayWLum = datalight.Item3;
          LogHelper.WriteLog(new MsgInfo { Content = $"CollectionColorTempture >> 第{k}次色温迭代，采集的最白色的最大亮度为：{_lastGrayWLum}", FileNamePath = PathEnum.WCFLOG, ErrLevel = ErrLevel.Info });
        }
        else
        {
          CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = 295, ProcessMsg = LangStrResource.ModeBase.GetLangStrEx("读取光枪数据失败！", "img_Failed_obtain_light_gun_data") });
          LogHelper.WriteLog(new MsgInfo { Content = "CollectionColorTempture >> 读取光枪数据失败！", FileNamePath = PathEnum.WCFLOG, ErrLevel = ErrLevel.Info });
          return false;
        }
        // Cleared so that the luminance lists and the drawn curve hold only this iteration's
        // readings.
        wLum.Clear();
        grayLum1.Clear();
        grayLum2.Clear();
        // Gray 0 is shown and the settle delay is waited out before the sweep starts.
        ImageQualityCommon.Instance.ImageQualityCommand.ColorTemptureCollectionHitScreen(0);
        Thread.Sleep(ImageQualityConstConfigValue.Instance.LightGunThreadTime);

        // Readings are appended in bindGrayCollect order, so _whiteMeasureList[j] pairs with
        // bindGrayCollect[j]; ColorTempCompsentionCali2 relies on that pairing and takes the last
        // reading as the white reference.
        for (int j = 0; j < this.bindGrayCollect.Length; j++)
        {
          ILingtGunable gun = LightGunCommon.Instance.LightGunCommand as ILingtGunable;
          // Only a gun that reports itself disconnected aborts; a command that does not implement
          // ILingtGunable skips this check.
          if (gun != null && gun.IsConnected == false)
          {
            return false;
          }
          //如果点击了界面上的[终止]按钮，那么退出采集流程。

          if (this.CollectStatus == CollectStatus.Stop)
          {
            // 终止采集

            CollectProgress?.Invoke(new ProcessDataModel
            {
              ProcessValue = this._grayCollectTime + this._totalCollectTime
            });
          
            LogHelper.WriteLog(new MsgInfo { Content = $"第{k}次采集，CollectionColorTempture >> 点击终止，停止采集！", FileNamePath = PathEnum.WCFLOG, ErrLevel = ErrLevel.Info });
            return false;
          }
          CheckCollectStatus();
          ImageQualityCommon.Instance.ImageQualityCommand.ColorTemptureCollectionHitScreen((int)this.bindGrayCollect[j]);
          // Each level gets LightGunThreadTime to settle before it is read.
          Thread.Sleep(ImageQualityConstConfigValue.Instance.LightGunThreadTime);
          datalight = null;
          if (LightGunCommon.Instance.LightGunCommand.Read(out datalight))
          {
            _whiteMeasureList.Add(new MeasureInfo { X = datalight.Item1, Y = datalight.Item2, Lum = datalight.Item3 });
            wLum.Add(datalight.Item3);
          }
          else
          {
            CollectProgress?.Invoke(new ProcessDataModel
            {
              ProcessValue = 295,
              ProcessMsg = LangStrResource.ModeBase.GetLangStrEx("读取光枪数据失败！",
                                     "img_Failed_obtain_light_gun_data")
            });
            LogHelper.WriteLog(new MsgInfo { Content = $"第{j}次采集，CollectionColorTempture >> 读取光枪数据失败！", FileNamePath = PathEnum.WCFLOG, ErrLevel = ErrLevel.Info });
            return false;
          }
          LogHelper.WriteLog(new MsgInfo { Content = $" 第{k}次色温迭代,最大亮度为{_lastGrayWLum},第{j}次采集，发送Gamma为{bindGrayCollect[j]}，光枪采集值{JsonHelper.ToJson(datalight, false)}", FileNamePath = PathEnum.WCFLOG, ErrLevel = ErrLevel.Info });



          // Turns the reading into a curve value relative to _lastGrayWLum; the point is plotted
          // at x = j on the white series, and IsFirstPoint marks the start of a new curve.
          var drawLineValue = GetDrawLineValue(wLum, _lastGrayWLum, bindGrayCollect, j);

          var grayLine = new GrayLineDataModel { RedX = 0, RedY = 0, GreenX = 0, GreenY = 0, BlueX = 0, BlueY = 0, WhiteX = j, WhiteY = drawLineValue, ColorType = LEDColorType.White, IsFirstPoint = j == 0 ? true : false, GrayTotalCount = GrayCollect.BlueDrawedLinePoints.Count };


          CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = 10, Value = grayLine });
        }
        // One native correction using this iteration's readings; k is passed as the iteration
        // number, and isFirst picks the pre-train or the full routine.
        this.ColorTempCompsentionCali2(this._whiteMeasureList, k, isFirst);
        // Saves under the Collect folder as Data{k+1}, which keeps these files apart from Data0,
        // the snapshot written between passes.
        this.SaveMeasureDataToFile(k + 1);

        LogHelper.WriteLog(new MsgInfo { Content = $"第{k}次色温迭代结束时间：{DateTime.Now.ToString()}", FileNamePath = PathEnum.WCFLOG, ErrLevel = ErrLevel.Info });


      }
      return true;
    }




    /// <summary>
    /// The steps run in a fixed order because each reads what the one before produced: build the
    /// white reference and a flat reading array, call the native routine on the shared block,
    /// reload lED_Parameters, rebuild bindGrayCollect, save files, then upload coefficients.
    /// </summary>
    private unsafe void ColorTempCompsentionCali2(List<MeasureInfo> whiteMeasureList, int caliNum, bool isFirst)
    {
      double[] pwhite;
      // Last() needs at least one reading; this method is only reached after a full sweep of a
      // non-empty list.
      var last = whiteMeasureList.Last();
      // With white overwrite on and override data set, the reference takes x and y from
      // _WhiteOverData but keeps the measured luminance.
      if (this._isOverWriteWhite && this._WhiteOverData != null)
      {
        pwhite = new double[] { _WhiteOverData.X, _WhiteOverData.Y, last.Lum };
      }
      else
      {
        pwhite = new double[] { last.X, last.Y, last.Lum };
      }


      // One line per shown gray, in the form 'gray x y lum', written to CSV after the native call;
      // it records the grays that were shown before the call changes the list.
      StringBuilder sb = new StringBuilder();

      for (int i = 0; i < this.bindGrayCollect.Length; i++)
      {
        sb.AppendLine($"{bindGrayCollect[i]} {whiteMeasureList[i].X} {whiteMeasureList[i].Y} {whiteMeasureList[i].Lum}");
      }

      // Readings are flattened as x, y, lum triples: reading i fills slots 3i, 3i+1 and 3i+2, so
      // two readings give a length of 6, the count passed to the pre-train routine.
      double[] plwhite = new double[whiteMeasureList.Count * 3];

      for (int i = 0; i < whiteMeasureList.Count; i++)
      {
        plwhite[i * 3] = whiteMeasureList[i].X;
        plwhite[i * 3 + 1] = whiteMeasureList[i].Y;
        plwhite[i * 3 + 2] = whiteMeasureList[i].Lum;
      }
      // Pinning stops the arrays from moving while native code holds their addresses; bind_gray
      // and the first snapshot are pinned too, because the pre-train call takes both.
      fixed (double* p = &pwhite[0], pp = &plwhite[0])
      {

        fixed (int* p1 = &this.bind_gray[0], p2 = &this.firstBindGray[0])
        {
          if (isFirst)
          {
            // Takes the current list by pointer and its size by ref, so it may rewrite both, along
            // with the first snapshot and its length.
            FineGrayDLL_SpeedUp.ColTemComPreColTemCom(intPtr,
                                   p,
                                   caliNum,
                                   p1,
                                   ref this.bind_grarSize,
                                   p2,
                                   this.firstBindGrayLength,
                                   0,
                                   pp,
                                   plwhite.Length,
                                   ImageQualityConstConfigValue.Instance.Tempreture_JudgeX,
                                   ImageQualityConstConfigValue.Instance.Tempreture_JudgeY,
                                   ImageQualityConstConfigValue.Instance.Tempreture_JudgeZ);
            FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{(int)ColorTempretureCollectStatus.PreTrainDone}\\Data{caliNum}\\Data{caliNum}.csv"), sb.ToString());
          }
          else
          {
            // The full routine also takes the second list with its size by value, the collect
            // range and the low-gray settings; the current list and its size may again be
            // rewritten.
            fixed (int* p3 = &this.bind_gray2[0])
            {
              FineGrayDLL_SpeedUp.ColTemComColTemCom(intPtr,
                                ImageQualityConstConfigValue.Instance.Tempreture_JudgeX,
                                ImageQualityConstConfigValue.Instance.Tempreture_JudgeY,
                                ImageQualityConstConfigValue.Instance.Tempreture_JudgeZ,
                                ImageQualityConstConfigValue.Instance.Tempreture_FirstCollectBot,
                                ImageQualityConstConfigValue.Instance.Tempreture_FirstCollectTop,
                                ImageQualityConstConfigValue.Instance.Tempreture_WhiteLowGrayPassTime,
                                ImageQualityConstConfigValue.Instance.Tempreture_WhiteLowGray_nGray,
                                p3,
                                this.bind_graySize2,
                                p,
                                caliNum,
                                p1,
                                ref this.bind_grarSize,
                                pp);
            }
            FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{(int)ColorTempretureCollectStatus.All}\\Data{caliNum}\\Data{caliNum}.csv"), sb.ToString());
          }

        }
      }

      // The native step updated the unmanaged block; reading it back replaces lED_Parameters,
      // which the save and upload below use.
      this.lED_Parameters = Marshal.PtrToStructure<LED_parameters>(intPtr);

      // Rebuilt from the possibly changed bind_gray and bind_grarSize, so the next iteration shows
      // the new set of grays.
      GetBindGary();

      // Uses the same Data{caliNum} folder as the CSV above: PreTrainDone when isFirst is true,
      // All otherwise.
      this.SaveMeasureDataToFile(caliNum, isFirst);

      this.UploadGrayCoef();

    }

    /// <summary>
    /// Writes the current lED_Parameters to files under W{phase}\Data{i}; a null flag selects
    /// Collect, true selects PreTrainDone and false selects All. Any error is only logged, so a
    /// failed write never stops collection.
    /// </summary>
    private void SaveMeasureDataToFile(int i, bool? isFirst = null)
    {
      try
      {
        int wNum = 0;
        if (!isFirst.HasValue)
          wNum = (int)ColorTempretureCollectStatus.Collect;
        else
        {
          if (isFirst.Value)
          {

            wNum = (int)ColorTempretureCollectStatus.PreTrainDone;

          }
          if (!isFirst.Value)
          {

            wNum = (int)ColorTempretureCollectStatus.All;
          }
        }



        var RedBrightColorData = new List<MeasureInfo>();
        var GreenBrightColorData = new List<MeasureInfo>();
        var BlueBrightColorData = new List<MeasureInfo>();
        // reddata, greendata and bluedata hold x, y, lum triples; entry j reads slots 3j to 3j+2,
        // for standerlutsize entries.
        for (int j = 0; j < this.lED_Parameters.standerlutsize; j++)
        {
          RedBrightColorData.Add(new MeasureInfo { X = this.lED_Parameters.reddata[j * 3], Y = this.lED_Parameters.reddata[j * 3 + 1], Lum = this.lED_Parameters.reddata[j * 3 + 2] });
          GreenBrightColorData.Add(new MeasureInfo { X = this.lED_Parameters.greendata[j * 3], Y = this.lED_Parameters.greendata[j * 3 + 1], Lum = this.lED_Parameters.greendata[j * 3 + 2] });
          BlueBrightColorData.Add(new MeasureInfo { X = this.lED_Parameters.bluedata[j * 3], Y = this.lED_Parameters.bluedata[j * 3 + 1], Lum = this.lED_Parameters.bluedata[j * 3 + 2] });
        }
        Helper.Instance.SaveMeasureValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\RedBrightColorData.txt"), RedBrightColorData);
        Helper.Instance.SaveMeasureValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\GreenBrightColorData.txt"), GreenBrightColorData);
        Helper.Instance.SaveMeasureValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\BlueBrightColorData.txt"), BlueBrightColorData);

        Helper.Instance.WriteMeasureValueToCSVFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\RedBrightColorData.csv"), RedBrightColorData);
        Helper.Instance.WriteMeasureValueToCSVFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\GreenBrightColorData.csv"), GreenBrightColorData);
        Helper.Instance.WriteMeasureValueToCSVFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\BlueBrightColorData.csv"), BlueBrightColorData);

        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Red_Lum_Targe.txt"), this.lED_Parameters.redlumtarget);
        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Green_Lum_Targe.txt"), this.lED_Parameters.greenlumtarget);
        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Blue_Lum_Targe.txt"), this.lED_Parameters.bluelumtarget);


        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Coef_Cali_Red22bit.txt"), this.lED_Parameters.coefcalired22bit);
        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Coef_Cali_Green22bit.txt"), this.lED_Parameters.coefcaligreen22bit);
        Helper.Instance.SaveResultValuesToFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Coef_Cali_Blue22bit.txt"), this.lED_Parameters.coefcaliblue22bit);

        // Byte coefficients and magnitude bits are written as space-separated hex of at least two
        // digits, so 10 becomes 0A.
        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Coef_Cali_Red.txt"), string.Join(" ", this.lED_Parameters.coefcalired.Select(x => x.ToString("X2"))));
        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Coef_Cali_Green.txt"), string.Join(" ", this.lED_Parameters.coefcaligreen.Select(x => x.ToString("X2"))));
        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\Coef_Cali_Blue.txt"), string.Join(" ", this.lED_Parameters.coefcaliblue.Select(x => x.ToString("X2"))));
        FileHelper.WriteFile(Path.Combine(ApplicationConstants.FineGraySpeedUpOutputFilePath + $"\\W{wNum}\\Data{i}\\CaliLUTSubSecMagBits.txt"), string.Join(" ", this.lED_Parameters.CaliLUTSubSecMagBits.Select(x => x.ToString("X2"))));
      }
      catch (Exception ex)
      {
        LogHelper.WriteLog(new MsgInfo { Content = "日志记录错误" + ex.Message + ex.StackTrace, FileNamePath = PathEnum.WCFLOG });
      }
    }
    /// <summary>
    /// Copies the current coefficients into _colorTemptureCompsention.FineGrayInfo, then sends the
    /// gray coefficients to the device and after them the magnitudes, pausing 500 ms after each
    /// send. A nonzero return posts a progress message and returns early, which skips the magnitude
    /// upload; the caller is not told.
    /// </summary>
    private void UploadGrayCoef()
    {
      // One loop bound serves all three channels, so the green and blue arrays and the three
      // FineGrayInfo arrays must be at least as long as coefcalired.
      for (int i = 0; i < this.lED_Parameters.coefcalired.Length; i++)
      {
        this._colorTemptureCompsention.FineGrayInfo.RGrayCoeffs[i] = (byte)this.lED_Parameters.coefcalired[i];
        this._colorTemptureCompsention.FineGrayInfo.GGrayCoeffs[i] = (byte)this.lED_Parameters.coefcaligreen[i];
        this._colorTemptureCompsention.FineGrayInfo.BGrayCoeffs[i] = (byte)this.lED_Parameters.coefcaliblue[i];
      }
      this._colorTemptureCompsention.FineGrayInfo.Coef_Cali_Red22bit = this.lED_Parameters.coefcalired22bit;
      this._colorTemptureCompsention.FineGrayInfo.Coef_Cali_Green22bit = this.lED_Parameters.coefcaligreen22bit;
      this._colorTemptureCompsention.FineGrayInfo.Coef_Cali_Blue22bit = this.lED_Parameters.coefcaliblue22bit;

      this._colorTemptureCompsention.FineGrayInfo.Red_Lum_Target = this.lED_Parameters.redlumtarget;
      this._colorTemptureCompsention.FineGrayInfo.Green_Lum_Target = this.lED_Parameters.greenlumtarget;
      this._colorTemptureCompsention.FineGrayInfo.Blue_Lum_Target = this.lED_Parameters.bluelumtarget;
      this._colorTemptureCompsention.FineGrayInfo.Magnitudes = this.lED_Parameters.CaliLUTSubSecMagBits.Select(x => (byte)x).ToArray();

      var rVal = ImageQualityCommon.Instance.ImageQualityCommand.UpLoadGrayCoefficient(new Tuple<byte[], byte[], byte[]>(this.lED_Parameters.coefcalired.Select(x => (byte)x).ToArray(), this.lED_Parameters.coefcaligreen.Select(x => (byte)x).ToArray(), this.lED_Parameters.coefcaliblue.Select(x => (byte)x).ToArray()));
      if (rVal != 0)
      {
        CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = this._totalCollectTime, ProcessMsg = LangStrResource.ModeBase.GetLangStrEx("上传精细灰度系数失败！", "img_UpMagicGrayFailed") });
        return;
      }
      Thread.Sleep(500);
      rVal = ImageQualityCommon.Instance.ImageQualityCommand.UpLoadGrayMagnitude(this.lED_Parameters.CaliLUTSubSecMagBits.Select(x => (byte)x).ToArray());
      if (rVal != 0)
      {
        CollectProgress?.Invoke(new ProcessDataModel { ProcessValue = this._totalCollectTime, ProcessMsg = LangStrResource.ModeBase.GetLangStrEx("上传Magnitude系数失败！", "img_UpMgDataFailed") });
        return;
      }
      Thread.Sleep(500);
    }


    /// <summary>
    /// Valid length of bind_gray2; it is set by ColTemComGetBindnGray in Collection and passed by
    /// value to the full routine.
    /// </summary>
    int bind_graySize2 = 0;
  }
}
