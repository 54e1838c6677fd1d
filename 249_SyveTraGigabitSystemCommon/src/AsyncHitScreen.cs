/*
 * Turns on-screen test-pattern requests into calls on the device access layer and turns the
 * replies back into HitScreenResult objects for the caller. Each static method creates a new
 * SetHitScreen object and gives it two lambdas. The first runs on success and the second on
 * failure, and the only difference between them is the IsSucess flag. ShowBgAndForeColor,
 * ShowPointRunLine and ShowDefineColor all send a HitScreenInfo through SetHitScreenInfo, with
 * SHowModel set to 0, 1 and 2 in that order. No state is kept between calls, so the methods can be
 * called in any order.
 */
namespace SyveTra.GigabitSystem.Common
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Holds only static methods and keeps no instance or static state.
    /// </summary>
    public class AsyncHitScreen
    {
        /// <summary>
        /// 开启闪屏
        /// </summary>
        /// <param name="sn">设备SN</param>
        public static void BeginHitScreen(string sn,Action<HitScreenResult> hitResultHandle)
        {
            // A new access object is created on every call, and this class holds no reference to
            // it afterwards.
            Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen hs = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen();
            // The first lambda handles the success reply and the second handles the failure reply;
            // each copies Sn, ErrorCode and Description unchanged.
            hs.BeginHitScreen(sn, result =>
            {
                // When no handler is given, the device request is still sent and its reply is
                // dropped.
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() {Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode,Description = result.Description};
                    hitResultHandle.Invoke(hitResult);
                }
            }, result =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() {Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description};
                    hitResultHandle.Invoke(hitResult);
                }
            });
        }

        /// <summary>
        /// 停止闪屏
        /// </summary>
        /// <param name="sn">设备SN</param>
        public static void EndHitScreen(string sn, Action<HitScreenResult> hitResultHandle)
        {
            // Same pattern as BeginHitScreen, but it calls EndHitScreen on the access object.
            Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen hs = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen();
            hs.EndHitScreen(sn, result =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description };
                    hitResultHandle.Invoke(hitResult);
                }
            }, result =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description };
                    hitResultHandle.Invoke(hitResult);
                }
            });
        }

        /// <summary>
        /// 显示背景及前景颜色
        /// </summary>
        /// <param name="sn">设备SN</param>
        /// <param name="bgColor">背景参数</param>
        /// <param name="foreColor">前景参数</param>
        public static void ShowBgAndForeColor(string sn,ShowColorInfo bgColor,ShowColorInfo foreColor,Action<HitScreenResult> hitResultHandle)
        {
            // Mode 0 sends only the two rectangles, with no flash or lit points. ToArgb packs each
            // color into one 32-bit int; for example, Color.Red becomes 0xFFFF0000. A null bgColor
            // or foreColor throws here, before any device call is made.
            Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.HitScreenInfo info = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.HitScreenInfo()
            {
                BackInfo =new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo() {X=bgColor.X,Y=bgColor.Y,Height =bgColor.Height,Width = bgColor.Width,ColorArgb = bgColor.ShowColor.ToArgb()},
                ForeInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo() {X = foreColor.X,Y =foreColor.Y,Height =foreColor.Height,Width =foreColor.Width,ColorArgb =foreColor.ShowColor.ToArgb()},
                SHowModel = 0,
                FlashPoints = null,
                LitPoints = null                
            };

            var setHitScreenObj = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen();
            // The reply mapping is the same as in BeginHitScreen; only the request sent differs.
            setHitScreenObj.SetHitScreenInfo(sn,info,result=>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description };
                    hitResultHandle.Invoke(hitResult);
                }
            },result=> 
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description };
                    hitResultHandle.Invoke(hitResult);
                }
            });
        }

        /// <summary>
        /// 显示跑点
        /// </summary>
        /// <param name="sn">设备SN</param>
        /// <param name="bgColor">背景参数</param>
        /// <param name="foreColor">前景参数</param>
        public static void ShowPointRunLine(string sn, ShowColorInfo bgColor, ShowColorInfo foreColor,Point flash,Point[] lights, Action<HitScreenResult> hitResultHandle)
        {
            // litInfo stays null when lights is null or empty, so in those cases no lit-point
            // array is sent at all.
            Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.PointInfo[] litInfo = null;
            if (lights != null && lights.Length > 0)
            {
                // Makes one PointInfo per input point, in the same order; lights {(1,2),(3,4)}
                // becomes two entries, X=1,Y=2 and X=3,Y=4.
                litInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.PointInfo[lights.Length];
                for (int i=0;i< lights.Length;i++)
                {
                    litInfo[i] = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.PointInfo()
                    {
                        X = lights[i].X,
                        Y = lights[i].Y
                    };
                }
            }
            // Mode 1 always sets one flash point. Point is a struct, so a default argument sends
            // (0,0) rather than null.
            Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.HitScreenInfo info = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.HitScreenInfo()
            {
                BackInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo() { X = bgColor.X, Y = bgColor.Y, Height = bgColor.Height, Width = bgColor.Width, ColorArgb = bgColor.ShowColor.ToArgb() },
                ForeInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo() { X = foreColor.X, Y = foreColor.Y, Height = foreColor.Height, Width = foreColor.Width, ColorArgb = foreColor.ShowColor.ToArgb() },
                SHowModel = 1,
                FlashPoints = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.PointInfo() {X=flash.X,Y=flash.Y},
                LitPoints = litInfo
            };

            var setHitScreenObj = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen();
            setHitScreenObj.SetHitScreenInfo(sn, info, result =>
             {
                 if (hitResultHandle != null)
                 {
                     HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description };
                     hitResultHandle.Invoke(hitResult);
                 }
             }, result =>
             {
                 if (hitResultHandle != null)
                 {
                     HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description };
                     hitResultHandle.Invoke(hitResult);
                 }
             });
        }

        /// <summary>
        /// Sends mode 2 with empty background and foreground objects, so every field in them keeps
        /// its default value; the caller supplies no colors or rectangles.
        /// </summary>
        public static void ShowDefineColor(string sn, Action<HitScreenResult> hitResultHandle)
        {
            Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.HitScreenInfo info = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.HitScreenInfo()
            {
                BackInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo() {  },
                ForeInfo = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.ShowColorInfo() { },
                SHowModel = 2,
                FlashPoints = null,
                LitPoints = null
            };

            var setHitScreenObj = new Novc.Platform.DAL.Player.Access.SyveTra.HitScreen.SetHitScreen();
            setHitScreenObj.SetHitScreenInfo(sn, info, result =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = true, ErrorCode = result.ErrorCode, Description = result.Description };
                    hitResultHandle.Invoke(hitResult);
                }
            }, result =>
            {
                if (hitResultHandle != null)
                {
                    HitScreenResult hitResult = new HitScreenResult() { Sn = result.Sn, IsSucess = false, ErrorCode = result.ErrorCode, Description = result.Description };
                    hitResultHandle.Invoke(hitResult);
                }
            });
        }
    }

    /// <summary>
    /// Carries only what ResultBase defines; it is the type passed to every callback in
    /// AsyncHitScreen.
    /// </summary>
    public class HitScreenResult : ResultBase
    { }

    /// <summary>
    /// Rectangle and color given by the caller; each field is copied one by one into the
    /// access-layer ShowColorInfo, and ShowColor is converted to an ARGB int on the way.
    /// </summary>
    public class ShowColorInfo
    {
        public Int32 X { get; set; }

        /// <summary>
        /// Y
        /// </summary>
        public Int32 Y { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        public Int32 Width { get; set; }

        /// <summary>
        /// 高
        /// </summary>
        public Int32 Height { get; set; }

        /// <summary>
        /// 显示颜色
        /// </summary>
        public Color ShowColor { get; set; }
    }
}
