/*
 * Drives a device's hit-screen display by passing requests to SetHitScreen and turning its replies
 * into HitScreenResult objects. BeginHitScreen and EndHitScreen start and stop the mode.
 * ShowBgAndForeColor, ShowPointRunLine and ShowDefineColor each build a HitScreenInfo with a
 * different SHowModel (0, 1 or 2) and send it through SetHitScreenInfo. Every method creates its
 * own SetHitScreen, so the class keeps no state between calls. Success and error replies map to
 * the same result shape and differ only in IsSucess, and a null handler means replies are dropped.
 */
using Novc.Platform.DAL.Player.Access.SyveTra.HitScreen;
using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 硬件实时点亮/硬屏变色业务类
    /// </summary>
    public  class  AsyncHitScreen
    {
        /// <summary>
        /// 开始实时硬屏变色方法
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="hitResultHandle">返回的结果</param>
        public static void BeginHitScreen( string sn, Action<HitScreenResult> hitResultHandle)
        {
            // A fresh SetHitScreen is created for each call, so nothing is shared with other calls
            // from this class.
            SetHitScreen hitOperation = new SetHitScreen();
            // Two callbacks are passed, the first for a success reply and the second for an error
            // reply. The method returns without waiting for either.
            hitOperation.BeginHitScreen(sn, (success) =>
            {
                // A null handler is allowed. The reply is then discarded instead of causing a
                // NullReferenceException.
                if (hitResultHandle != null)
                {
                    // Sn, ErrorCode and Description are copied unchanged from the reply. Only
                    // IsSucess is set here, and it is true on this path.
                    HitScreenResult result = new HitScreenResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    hitResultHandle(result);
                }
            },
             (error) =>
             {
                 // The error path uses the same mapping as success but sets IsSucess to false, so
                 // callers should decide by IsSucess rather than by ErrorCode alone.
                 if (hitResultHandle != null)
                 {
                     HitScreenResult result = new HitScreenResult()
                     {
                         Sn = error.Sn,
                         IsSucess = false,
                         ErrorCode = error.ErrorCode,
                         Description = error.Description
                     };
                     hitResultHandle(result);
                 }
             });
        }
        /// <summary>
        /// 停止实时硬屏变色方法
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="hitResultHandle">返回的结果</param>
        public static void EndHitScreen( string sn, Action<HitScreenResult> hitResultHandle)
        {
            // Mirrors BeginHitScreen but calls EndHitScreen, and replies are mapped the same way.
            SetHitScreen hitOperation = new SetHitScreen();
            hitOperation.EndHitScreen( sn, (success) =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult result = new HitScreenResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    hitResultHandle(result);
                }
            },
               (error) =>
               {
                   if (hitResultHandle != null)
                   {
                       HitScreenResult result = new HitScreenResult()
                       {
                           Sn = error.Sn,
                           IsSucess = false,
                           ErrorCode = error.ErrorCode,
                           Description = error.Description
                       };
                       hitResultHandle(result);
                   }
               });
        }

        /// <summary>
        /// 显示背景色和前景色
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="bgColor">背景色</param>
        /// <param name="foreColor">前景色</param>
        /// <param name="hitResultHandle">返回的结果</param>
        public static void ShowBgAndForeColor( string sn, ShowColorInfo bgColor, ShowColorInfo foreColor, Action<HitScreenResult> hitResultHandle)
        {
            // bgColor and foreColor must be non-null because their properties are read directly
            // here. Each region and color is copied into the access layer's ShowColorInfo of the
            // same name, which takes the color as a packed int from Color.ToArgb; for example,
            // Color.Red becomes 0xFFFF0000, which is -65536 as an int.
            HitScreenInfo hitInfo = new HitScreenInfo()
            {
                BackInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo()  //背景色信息
                {
                    X=bgColor.X,
                    Y = bgColor.Y,
                    Height = bgColor.Height,
                    Width = bgColor.Width,
                    ColorArgb = bgColor.ShowColor.ToArgb()
                },
                ForeInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo()   //前景色信息
                {
                    X= foreColor.X,
                    Y = foreColor.Y,
                    Height = foreColor.Height,
                    Width = foreColor.Width,
                    ColorArgb = foreColor.ShowColor.ToArgb()
                },
                SHowModel = 0,   //显示模式 0表示前后背景二色显示,1表示定点左右移动,2表示定点显示
                FlashPoints = null,   //闪烁点
                LitPoints = null,   //过度点
            };
            // SetHitScreenInfo takes the whole HitScreenInfo, so both colors and the mode go out
            // together in one request.
            SetHitScreen hitOperation = new SetHitScreen();
            hitOperation.SetHitScreenInfo(sn, hitInfo, (success) =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult result = new HitScreenResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    hitResultHandle(result);
                }
            },
                 (error) =>
                 {
                     if (hitResultHandle != null)
                     {
                         HitScreenResult result = new HitScreenResult()
                         {
                             Sn = error.Sn,
                             IsSucess = false,
                             ErrorCode = error.ErrorCode,
                             Description = error.Description
                         };
                         hitResultHandle(result);
                     }
                 });
        }
        /// <summary>
        /// 定点移动
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="bgColor">背景色</param>
        /// <param name="foreColor">前景色</param>
        /// <param name="flash">闪烁值</param>
        /// <param name="lights">渐变值</param>
        /// <param name="hitResultHandle">返回的结果</param>
        public static void ShowPointRunLine(string sn,  ShowColorInfo bgColor,  ShowColorInfo foreColor, Point flash, Point[] lights, Action<HitScreenResult> hitResultHandle)
        {
            // lightPoints stays null for a null or empty lights array, so LitPoints is sent as
            // null rather than as an empty array.
            PointInfo[] lightPoints = null;
            if (lights != null && lights.Length > 0)
            {
                // One PointInfo is made per input point, in the same order. For example, lights of
                // (1,2) and (3,4) give a two-element array holding X=1,Y=2 and then X=3,Y=4.
                lightPoints = new PointInfo[lights.Length];
                for (int i = 0; i < lights.Length; i++)
                {
                    lightPoints[i] = new PointInfo()
                    {
                       X = lights[i].X ,
                       Y = lights[i].Y
                    };
                }
            }
            // Uses the same color mapping as ShowBgAndForeColor but with mode 1 and point data
            // attached. FlashPoints is always set because Point is a struct and cannot be null,
            // and a default Point gives X=0, Y=0.
            HitScreenInfo hitInfo = new HitScreenInfo()
            {
                   BackInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo()  //背景色信息
                {
                      X=bgColor.X,
                      Y = bgColor.Y,
                      Height = bgColor.Height,
                      Width = bgColor.Width,
                      ColorArgb = bgColor.ShowColor.ToArgb()
                },
                ForeInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo()   //前景色信息
                {
                        X= foreColor.X,
                        Y = foreColor.Y,
                        Height = foreColor.Height,
                        Width = foreColor.Width,
                        ColorArgb = foreColor.ShowColor.ToArgb()
                },
                SHowModel = 1,   //显示模式 0表示前后背景二色显示,1表示定点左右移动,2表示定点显示
                FlashPoints = new PointInfo()   //闪烁点
                {
                    X = flash.X,
                    Y = flash.Y
                  },
                LitPoints = lightPoints,   //过度点
            };
            // Sent the same way as the two-color mode, and the reply mapping is identical.
            SetHitScreen hitOperation = new SetHitScreen();
            hitOperation.SetHitScreenInfo(sn, hitInfo, (success) =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult result = new HitScreenResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    hitResultHandle(result);
                }
            },
                (error) =>
                {
                    if (hitResultHandle != null)
                    {
                        HitScreenResult result = new HitScreenResult()
                        {
                            Sn = error.Sn,
                            IsSucess = false,
                            ErrorCode = error.ErrorCode,
                            Description = error.Description
                        };
                        hitResultHandle(result);
                    }
                });
        }
        /// <summary>
        /// 恢复自定义颜色显示
        /// </summary>
        /// <param name="sn">操作的设备Sn</param>
        /// <param name="hitResultHandle">返回的结果</param>
        public static void ShowDefineColor(string sn, Action<HitScreenResult> hitResultHandle)
        {
            // Nothing beyond sn is taken. Both color infos are left at their default values and no
            // point data is sent, so this request differs from the others chiefly in SHowModel 2.
            HitScreenInfo hitInfo = new HitScreenInfo()
            {
                BackInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo(),  //背景色信息
                ForeInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo(),   //前景色信息
                SHowModel = 2,   //显示模式 0表示前后背景二色显示,1表示定点左右移动,2表示定点显示
                FlashPoints = null, //闪烁点
                LitPoints = null,   //过度点
            };
            // Replies are mapped as in the other methods, with IsSucess as the only difference
            // between the two paths.
            SetHitScreen hitOperation = new SetHitScreen();
            hitOperation.SetHitScreenInfo(sn, hitInfo, (success) =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult result = new HitScreenResult()
                    {
                        Sn = success.Sn,
                        IsSucess = true,
                        ErrorCode = success.ErrorCode,
                        Description = success.Description
                    };
                    hitResultHandle(result);
                }
            },
                      (error) =>
                      {
                          if (hitResultHandle != null)
                          {
                              HitScreenResult result = new HitScreenResult()
                              {
                                  Sn = error.Sn,
                                  IsSucess = false,
                                  ErrorCode = error.ErrorCode,
                                  Description = error.Description
                              };
                              hitResultHandle(result);
                          }
                      });
        }
    }

    /// <summary>
    /// 操作结果
    /// </summary>
    public class HitScreenResult : ResultBase
    {

    }
    /// <summary>
    /// 显示颜色信息
    /// </summary>
    public class ShowColorInfo 
    {
        /// <summary>
        /// X 坐标
        /// </summary>
        public int X { get; set; }
        /// <summary>
        /// Y 坐标
        /// </summary>
        public int Y { get; set; }
        /// <summary>
        /// 宽 度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 显示颜色
        /// </summary>
        public System.Drawing.Color ShowColor { get; set; }
    
    }
}
