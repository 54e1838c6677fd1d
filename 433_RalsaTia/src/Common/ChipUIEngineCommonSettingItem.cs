using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// UI引擎对所有控件通用的操作方法：标识、位置大小、锚定、内边距、停靠、是否已释放
    /// </summary>
    public sealed class ChipUIEngineCommonSettingItem
    {
        public Action<object, object> IdentifySetter { get; private set; }

        public Func<object, object> IdentifyGetter { get; private set; }

        public Action<object, float, float> LocationMethod { get; private set; }

        public Action<object, float, float> SizeMethod { get; private set; }

        public Func<object, UIElementLocation> GetLocationMethod { get; private set; }

        public Func<object, UIElementSize> GetSizeMethod { get; private set; }

        public Action<object, EAnchors> SetAnchorsMethod { get; private set; }

        public Func<object, EAnchors> GetAnchorsMethod { get; private set; }

        public Action<object, UIElementPadding> PaddingMethod { get; private set; }

        public Action<object, EDockStyle> DockMethod { get; private set; }

        public Func<object, bool> DisposeJudgeMethod { get; private set; }

        public ChipUIEngineCommonSettingItem SetIdentifyMethods<T>(Action<T, object> setter, Func<T, object> getter) where T : class
        {
            IdentifySetter = setter == null ? null : new Action<object, object>((o, v) => { if (o is T t) setter(t, v); });
            IdentifyGetter = getter == null ? null : new Func<object, object>(o => o is T t ? getter(t) : null);
            return this;
        }

        public ChipUIEngineCommonSettingItem SetBoundsMethods<T>(Action<T, float, float> locationSetter, Action<T, float, float> sizeSetter) where T : class
        {
            LocationMethod = locationSetter == null ? null : new Action<object, float, float>((o, x, y) => { if (o is T t) locationSetter(t, x, y); });
            SizeMethod = sizeSetter == null ? null : new Action<object, float, float>((o, w, h) => { if (o is T t) sizeSetter(t, w, h); });
            return this;
        }

        public ChipUIEngineCommonSettingItem SetBoundsGetters<T>(Func<T, UIElementLocation> locationGetter, Func<T, UIElementSize> sizeGetter) where T : class
        {
            GetLocationMethod = locationGetter == null ? null : new Func<object, UIElementLocation>(o => o is T t ? locationGetter(t) : default(UIElementLocation));
            GetSizeMethod = sizeGetter == null ? null : new Func<object, UIElementSize>(o => o is T t ? sizeGetter(t) : default(UIElementSize));
            return this;
        }

        public ChipUIEngineCommonSettingItem SetAnchorsMethods<T>(Action<T, EAnchors> setter, Func<T, EAnchors> getter) where T : class
        {
            SetAnchorsMethod = setter == null ? null : new Action<object, EAnchors>((o, a) => { if (o is T t) setter(t, a); });
            GetAnchorsMethod = getter == null ? null : new Func<object, EAnchors>(o => o is T t ? getter(t) : EAnchors.Default);
            return this;
        }

        public ChipUIEngineCommonSettingItem SetPaddingMethod<T>(Action<T, UIElementPadding> setter) where T : class
        {
            PaddingMethod = setter == null ? null : new Action<object, UIElementPadding>((o, p) => { if (o is T t) setter(t, p); });
            return this;
        }

        public ChipUIEngineCommonSettingItem SetDockMethod<T>(Action<T, EDockStyle> setter) where T : class
        {
            DockMethod = setter == null ? null : new Action<object, EDockStyle>((o, d) => { if (o is T t) setter(t, d); });
            return this;
        }

        public ChipUIEngineCommonSettingItem SetDisposeJudgeMethod<T>(Func<T, bool> judge) where T : class
        {
            DisposeJudgeMethod = judge == null ? null : new Func<object, bool>(o => o is T t && judge(t));
            return this;
        }
    }
}
