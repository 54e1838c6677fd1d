/*
 * Switches among registered UI pages inside one NovaPageControl placed in a host panel, and keeps
 * a back stack of replayable switches. BindPanel must run before RegPage, FindPageElement or any
 * successful TurnPage. TurnPage checks the target, pushes a PageOperator that shows the page and
 * hands it the parameter, then runs that operator. The back button pops the stack and replays the
 * entry below. A null parameter starts a fresh history and a non-null one stacks on top; a current
 * page whose stored bool is false triggers a confirmation first.
 */
using Common.Log;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 每个实例主要包含两个基本变量1.Panel（或实现了IAddChild接口的其他类），用于统一放置 页面；2.一些集合，
    /// 用于存储泛型UIElement，每个UIElement都和一个Token绑定。
    /// </summary>
    public class NovaPagesManager
    {
        #region Fields
        /// <summary>
        /// Kept in registration order; lookups use First or FirstOrDefault, so with duplicate
        /// tokens or names the earliest registration wins.
        /// </summary>
        private readonly List<Page> _pages;
        private Panel _container;
        /// <summary>
        /// The last element shown by TurnPage or back navigation; null before the first switch and
        /// after a failed TurnPage.
        /// </summary>
        private UIElement currentElement;
        #endregion

        #region StaticCollection

        /// <summary>
        /// Two independent managers, each created on first access and unbound until BindPanel is
        /// called on it.
        /// </summary>
        private static NovaPagesManager _InstanceSlot1;

        private static NovaPagesManager _InstanceSlot2;


        #endregion

        #region Ctor

        public NovaPagesManager()
        {
            _pages = new List<Page>();
        }

        /// <summary>
        /// Sets the container without creating a NovaPageControl or hooking the back button, so
        /// PageControl is found only if the panel's first child already is one.
        /// </summary>
        public NovaPagesManager(Panel container):this()
        {
            _container = container;
        }

        #endregion

        /// <summary>
        /// 将该页面管理器，绑定到指定的Panel上的一个NovaPageControl上。
        /// </summary>
        /// <param name="container">一个Panel控件，而且一般而言应为WindowMain的Grid</param>
        public void BindPanel(Panel container)
        {
            _container = container;
            var pc = new NovaPageControl("Category");
            // PageControl reads Children[0], so the control added here is found only when the
            // panel had no children before binding.
            _container.Children.Add(pc);
            // Back navigation depends on this subscription; the constructor that takes a panel
            // does not make it.
            pc.BackButtonClicked += Page_BackButtonClicked;
            
        }

        /// <summary>
        /// 尝试获得切换到<see cref="PageControl"/>上面的当前元素转换为本方法的泛型类型。
        /// </summary>
        /// <typeparam name="TControl">用户自己指定类型。</typeparam>
        /// <param name="control">用户得到转换后的自己想得到的类型实例。</param>
        /// <returns>表示用户是否能成功转换，如果不能转换，则不要使用控制台执行方法返回的out参数。</returns>
        public bool TryGetCurrentElement<TControl>(out TControl control)
            where TControl : UIElement
        {
            // A null currentElement fails the is check, so before any switch this returns false
            // with control set to null.
            if(! (currentElement is TControl))
            {
                control = null;
                return false;
            }

            control = currentElement as TControl;
            return true;
        }

        /// <summary>
        /// 由页面管理器委托执行转页面操作时，会执行此事件。
        /// </summary>
        public event NovaTurnPageEventHandler NovaEvTurningPage;

        /// <summary>
        /// 判断是否已经绑定了容器。
        /// </summary>
        public bool IsInit { get { return _container != null; } }
        #region PrivateMethod

        /// <summary>
        /// 绑定的容器中的第一个元素。
        /// </summary>
        internal NovaPageControl PageControl { get { return _container.Children.Count == 0 ? null : _container.Children[0] as NovaPageControl; } }
        #endregion

        #region PublicMethod

        

        /// <summary>
        /// 切换到指定的页面。
        /// </summary>
        /// <param name="name">根据指定的name,找到此NovaPagesManager管理器中指定的那个UIElement。</param>
        /// <param name="param">想要传过去的参数，本意是传到目标页面中（如果目标页面实现了INovaPage接口的话），
        ///         但这需要用户自己去设定，页面管理器只管转跳实际的UI界面。</param>
        public bool TurnPage(string name, EnumPageManagerFindPageWays turnPageWay, object param)
        {
            try
            {
                // This is a direct cast: content without INovaPageStoredParams, or an unbound
                // manager, throws here. The exception is only logged, so the unsaved-data check is
                // skipped and the switch goes on.
                var pageIsSaved = ((INovaPageStoredParams)PageControl.Content)?.GetStoredParams<bool>();
                // The prompt appears only when the current page stores false, the stack holds more
                // than one entry, and param is null, which is the case that clears the back stack
                // below.
                if (pageIsSaved != null && ((bool)pageIsSaved) == false && backOperators.Count > 1 && param == null)
                {
                    if (global::Controls.MessageBox.NovaMessageBox.Show("提示", "当前界面可能存在未保存的数据，确认跳转？",
                MessageBoxButton.OKCancel) == false)
                    {
                        // Cancel leaves the shown page, the back stack and currentElement
                        // unchanged.
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                LogHelper.WriteLog(new MsgInfo { Caption = "NovaPagesManager", Content = "TurnPage Exception=" + ee.ToString(), ErrLevel = default(ErrLevel) });
            }

            var b = true;
            // Checks run in this order: binding first, then a page by name through HaveName or by
            // exact token text.
            if (!IsInit)
            {
                b = false;
                Console.WriteLine("页面管理器未被绑定面板");
            }
            else if(turnPageWay == EnumPageManagerFindPageWays.Name &&
                !_pages.Exists(x => x.Token.HaveName(name)))
            {
                b = false;
            }else if(turnPageWay == EnumPageManagerFindPageWays.Token &&
                !_pages.Exists(x => x.Token.Token == name))
            {
                b = false;
            }

            if (!b)
            {
                // A failed lookup also clears the current element, so TryGetCurrentElement returns
                // false until the next successful switch.
                currentElement = null;
                return false;
            }

            // A parameterless jump starts a new history and a jump with a parameter stacks onto
            // it. E.g. jump to A with null, then to B with p: A sits below B, and back returns to
            // A.
            if (param == null)
                backOperators.Clear();
            // The closure captures name, so replaying this entry from the back stack finds the
            // same page again and reloads it with the same parameter.
            backOperators.Push(new PageOperator(param, turnPageWay, (tpWay, obj, isBackOperator) =>
            {
                UIElement element;
                if (tpWay == EnumPageManagerFindPageWays.Name)
                {
                    var page = _pages.First(x => x.Token.HaveName(name));
                    element = page.Element;
                    // The element is placed into the shared page control together with the page's
                    // category.
                    PageControl.Set(element, page.Category);

                    //如果元素实现了INovaPageStoredParams接口，则将参数传递到目标页面中
                    if (element is INovaPageStoredParams)
                    {
                        var storedElement = (INovaPageStoredParams)element;
                        // isBackOperator tells the page whether it is shown again by back
                        // navigation (true) or by a new TurnPage (false).
                        storedElement.LoadParams(obj, isBackOperator);
                    }
                }
                else
                {
                    var page = _pages.First(x => x.Token.Token.Equals(name));
                    element = page.Element;
                    PageControl.Set(element, page.Category);
                    //如果元素实现了INovaPageStoredParams接口，则将参数传递到目标页面中
                    if (element is INovaPageStoredParams)
                    {
                        var storedElement = (INovaPageStoredParams)element;
                        storedElement.LoadParams(obj, isBackOperator);
                    }
                }
                // Raised after the page control already shows the new element, with the previous
                // currentElement as PageFrom.
                NovaEvTurningPage?.Invoke(new NovaPageChangingEventArgs(currentElement, element));
                currentElement = element;
            }));

            // Runs the entry just pushed, which stays on the stack for later back replay.
            backOperators.Peek()?.Execute(false);

            // With one entry there is nothing to go back to, so the return button is hidden, but
            // only once the page control is loaded.
            if (backOperators != null && backOperators.Count <= 1 && PageControl != null && PageControl.IsLoaded)
            {
                PageControl.ReturnButtonVisibility = System.Windows.Visibility.Collapsed;
            }

            // A stack of exactly 3 entries also hides the return button; at 2 or more than 3
            // entries this method leaves its visibility as it was.
            if (backOperators != null && backOperators.Count == 3)
            {
                PageControl.ReturnButtonVisibility = System.Windows.Visibility.Collapsed;
            }
            return true;
        }

        #region Operators 页面跳转到操作（和回退操作）

        /// <summary>
        /// Each entry replays one page switch; the top entry belongs to the page currently shown.
        /// </summary>
        System.Collections.Generic.Stack<PageOperator> backOperators = new System.Collections.Generic.Stack<PageOperator>();

        /// <summary>
        /// One recorded switch: the find-way and parameter it was made with, plus the action that
        /// performs it.
        /// </summary>
        class PageOperator
        {
            object tempObject;
            EnumPageManagerFindPageWays tempFindPageWay;

            internal PageOperator(object temp, EnumPageManagerFindPageWays findPageWay, Action<EnumPageManagerFindPageWays, object, bool> op)
            {
                tempObject = temp;
                tempFindPageWay = findPageWay;
                Operator = op;
            }

            /// <summary>
            /// isBackOp is passed through to the page's LoadParams, so one action serves both
            /// forward and back navigation.
            /// </summary>
            internal void Execute(bool isBackOp)
            {
                Operator?.Invoke(tempFindPageWay, tempObject, isBackOp);   
            }

            internal Action<EnumPageManagerFindPageWays, object, bool> Operator { get; set; }
        }

        /// <summary>
        /// 回退按钮被按下。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_BackButtonClicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Unlike TurnPage this uses as, so content without the interface skips the prompt
                // instead of throwing.
                var pageIsSaved = (PageControl.Content as INovaPageStoredParams)?.GetStoredParams<bool>();
                if(pageIsSaved != null && ((bool)pageIsSaved) == false)
                {
                    if (global::Controls.MessageBox.NovaMessageBox.Show("提示", "当前界面可能存在未保存的数据，确认返回？",
                MessageBoxButton.OKCancel))
                    {
                        // Drops the shown page's entry and replays the one below with isBackOp
                        // true. With a single entry the stack becomes empty and no page is
                        // replayed; popping an empty stack throws and is logged.
                        backOperators.Pop();
                        if (backOperators.Count >= 1)
                        {
                            PageOperator op = backOperators.Peek();
                            op.Execute(true);
                        }

                        // Same visibility rule as TurnPage: hidden at 0 or 1 entries and at
                        // exactly 3.
                        if (backOperators.Count <= 1 || backOperators.Count == 3)
                        {
                            PageControl.ReturnButtonVisibility = Visibility.Collapsed;
                        }
                    }
                }
                else
                {
                    // Pages that report saved, or report nothing, go back without a prompt through
                    // the same pop-and-replay steps.
                    backOperators.Pop();
                    if (backOperators.Count >= 1)
                    {
                        PageOperator op = backOperators.Peek();
                        op.Execute(true);
                    }

                    if (backOperators.Count <= 1 || backOperators.Count == 3)
                    {
                        PageControl.ReturnButtonVisibility = Visibility.Collapsed;
                    }
                }
            }
            catch(Exception ee)
            {
                // Any failure here, including an empty stack or an unbound manager, is logged and
                // the click otherwise has no effect.
                LogHelper.WriteLog("NovaPagesManager.Page_BackButtonClicked", ee);
            }
        }

        #endregion

        /// <summary>
        /// 为每个页面注册一个Name作为唯一标识，通过Name可指定一个页面。
        /// </summary>
        /// <param name="token">用于唯一标识一个页面。</param>
        /// <param name="elem">要访问的页面的UI。 </param>
        public void RegPage(NovaToken token, UIElement elem, Type viewModelType, string category = null)
        {
            // Registration needs a bound container, so BindPanel must come first.
            if (!IsInit)
            {
                throw new InvalidOperationException("页面管理器未被绑定面板");
            }

            // Name is copied from token.Token, while lookups by name go through Token.HaveName; no
            // duplicate check is made.
            _pages.Add(new Page { Name = token.Token, Element = elem, Token = token, ViewModelType = viewModelType, Category = category });
        }

        /// <summary>
        /// 找到一个已经注册到管理器的UIElement。
        /// </summary>
        /// <param name="token">对应的Page的Token。</param>
        /// <param name="findPageWays">找到页面的方式，可以是通过Token或者Name。</param>
        public TElement FindPageElement<TElement>(string token, EnumPageManagerFindPageWays findPageWays)
            where TElement : UIElement
        {
            if (!IsInit)
            {
                throw new InvalidOperationException("页面管理器未被绑定面板");
            }

            // Any findPageWays other than Token falls through to the name lookup below.
            if (findPageWays == EnumPageManagerFindPageWays.Token)
            {
                var page = _pages.FirstOrDefault(x => x.Token.Token == token);
                if (page == null)
                    return null;
                // When the registered element is itself a NovaPageControl, its Content is returned
                // instead. The casts are direct, so a TElement that does not match throws
                // InvalidCastException rather than returning null.
                if (page.Element is NovaPageControl)
                    return ((TElement)(page.Element as NovaPageControl).Content);

                return ((TElement)page.Element);
            }

            {
                var page = _pages.FirstOrDefault(x => x.Token.HaveName(token));
                if (page == null)
                    return null;
                if (page.Element is NovaPageControl)
                    return ((TElement)(page.Element as NovaPageControl).Content);

                return ((TElement)page.Element);
            }
        }

        /// <summary>
        /// 由于实现了<see cref="INovaPageStoredParams"/>的页面可以存储参数，这个方法让页面管理器帮你访问目标页面中的存储参数。
        /// </summary>
        /// <typeparam name="TParams">目标页面的UI元素的存储参数的结构体类型。</typeparam>
        /// <param name="token">目标页面的UI元素Token。</param>
        /// <param name="findPageWays">找到页面的方式，可以是通过Token或者Name。</param>
        /// <returns>如果正常找到了符合类型TParams，也存在名为token的页面元素， 返回合理结果；否则抛出<see cref=" InvalidOperationException"/>异常.</returns>
        public TParams GetStoredPageParams<TParams>(string token, EnumPageManagerFindPageWays findPageWays)
        {
            // An unregistered token yields null here, which fails the interface check and throws
            // below; an unbound manager throws inside FindPageElement.
            var ue = FindPageElement<UIElement>(token, findPageWays);
            if (ue is INovaPageStoredParams)
            {
                var storedParamElement = ue as INovaPageStoredParams;
                return storedParamElement.GetStoredParams<TParams>();
            }
            else
                throw new InvalidOperationException("用户未能找寻到指定元素或找寻到的元素未实现INovaStoredDataParam 接口，无法取得存储数据");
        }

        /// <summary>
        /// 对NovaPagesManager进行的统一的管理。
        /// 以后对界面的资源访问统一由NovaPagesManager.InstanceSlot1获得。
        /// </summary>
        public static NovaPagesManager InstanceSlot1
        {
            get
            {
                // Created with the parameterless constructor, so IsInit stays false until
                // BindPanel is called.
                if (_InstanceSlot1 == null)
                    _InstanceSlot1 = new NovaPagesManager();
                return _InstanceSlot1;
            }
        }

        public static NovaPagesManager InstanceSlot2
        {
            get
            {
                if (_InstanceSlot2 == null)
                    _InstanceSlot2 = new NovaPagesManager();
                return _InstanceSlot2;
            }
        }

        #endregion

        #region PrivateClass

        /// <summary>
        /// Category is what PageControl.Set receives each time this page is shown.
        /// </summary>
        private class Page : INovaTokenItem
        {
            #region PrivateProperty

            internal string Name { get; set; }

            internal UIElement Element { get; set; }
            #endregion

            public Type ViewModelType { get; set; }

            public NovaToken Token { get; set; }

            internal string Category { get; set; }
        }

        #endregion


    }
}
