/*
 * Shows registered pages inside a WPF Panel. BindPanel puts a NovaPageControl into the panel,
 * RegPage records token-identified pages, and TurnPage finds a page by name or token and displays
 * it through that control. Each successful TurnPage pushes a PageOperator onto a back stack,
 * emptying the stack first when no parameter is given. The back button pops the top entry and
 * replays the one beneath it with isBackOp true. BindPanel must run before RegPage or
 * FindPageElement, which throw otherwise; TurnPage returns false while the manager is unbound.
 */
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public class NovaPagesManager
    {

        #region 实例区
        /// <summary>
        /// Created on first read and reused afterwards. An instance made this way has no panel
        /// until BindPanel is called on it.
        /// </summary>
        static NovaPagesManager _InstanceSlot1;
        public static NovaPagesManager InstanceSlot1
        {
            get
            {
                if (_InstanceSlot1 == null)
                    _InstanceSlot1 = new NovaPagesManager();
                return _InstanceSlot1;
            }
        }
        static NovaPagesManager _InstanceSlot2;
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
        /// <summary>
        /// Duplicates are allowed. Lookups use First/FirstOrDefault, so the earliest registered
        /// match wins.
        /// </summary>
        private readonly List<Page> _pages;
        private Panel _container;
        /// <summary>
        /// The element shown last by TurnPage or a back step. It is reset to null when TurnPage
        /// fails.
        /// </summary>
        private UIElement currentElement = null;
        /// <summary>
        /// Each entry re-shows one page with the parameter it was opened with. The top entry is the
        /// page currently shown.
        /// </summary>
        private Stack<PageOperator> backOperators = new Stack<PageOperator>();
        public NovaPagesManager()
        {
            this._pages = new List<Page>();
        }
        /// <summary>
        /// Sets IsInit but adds no NovaPageControl. PageControl stays null until a NovaPageControl
        /// is the panel's first child, which BindPanel arranges.
        /// </summary>
        public NovaPagesManager(Panel container) : this() => this._container = container;

        /// <summary>
        /// Calling this twice adds a second control, but PageControl keeps reading only
        /// Children[0].
        /// </summary>
        public void BindPanel(Panel container) 
        {
            this._container = container;
            var pageControl = new NovaPageControl("Category");
            _container.Children.Add(pageControl);

            pageControl.BackButtonClicked += Page_BackButtonClicked;
        }
        /// <summary>
        /// 试图取得当前被管理器加载出来的控件
        /// 如果获得成功，函数返回值为true，否则为false
        /// </summary>
        /// <typeparam name="TControl">要试图取得的控件类型</typeparam>
        /// <param name="control">返回的结果控件的引用</param>
        /// <returns>成功得到转型后的对象则返回true，否则返回false</returns>
        public bool TryGetCurrentElement<TControl>(out TControl control) where TControl : UIElement
        {

            if (!(currentElement is TControl))
            {
                control = null;
                return false;
            }

            control = currentElement as TControl;
            return true;
        }
        /// <summary>
        /// 一个标志管理器是否已经被绑定的标记
        /// </summary>
        public bool IsInit => this._container != null;
        /// <summary>
        /// Null when the panel is empty or its first child is not a NovaPageControl. Requires a
        /// bound panel.
        /// </summary>
        internal NovaPageControl PageControl => _container.Children.Count == 0 ? null : _container.Children[0] as NovaPageControl;
        /// <summary>
        /// 跳转界面
        /// </summary>
        /// <param name="name">要查找的字符串</param>
        /// <param name="turnPageWay">查找页面的方式（为Token时<paramref name="name"/>被作为Token的值）</param>
        /// <returns>操作成功与否</returns>
        public bool TurnPage(string name, EnumPageManagerFindPageWays turnPageWay,object param)
        {
            // The direct cast throws if the shown content does not implement
            // INovaPageStoredParams. That exception is only logged, and the page turn goes on. The
            // dialog appears only when the stack holds more than one entry and param is null. For
            // example, with 2 entries, a page reporting false and a null param, choosing Cancel
            // returns false and leaves everything unchanged.
            try
            {
                INovaPageStoredParams storedParamPage = (INovaPageStoredParams)PageControl.Content;
                if (storedParamPage != null && !storedParamPage.GetStoredParams<bool>())
                {
                    if (backOperators.Count > 1 && param == null)
                    {
                        if (!global::Controls.MessageBox.NovaMessageBox.Show("提示", "当前界面可能存在未保存的数据，确认跳转？", MessageBoxButton.OKCancel))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                Log.DefaultLogger.Instance.Log("NovaPagesManager", $"TurnPage Exception={error.ToString()}");
            }
            // A turn fails when the manager is unbound or no registered page matches. Failure
            // clears currentElement but leaves the back stack untouched.
            bool result = true;
            if (!this.IsInit)
            {
                result = false;
                Console.WriteLine("页面管理器未被绑定面板");
            }
            else if (turnPageWay == EnumPageManagerFindPageWays.Name && !this._pages.Exists(x => x.Token.HaveName(name)))
            {
                result = false;
            }
            else if (turnPageWay == EnumPageManagerFindPageWays.Token && !this._pages.Exists(x => x.Token.Token == name))
            {
                result = false;
            }
            if (!result)
            {
                currentElement = null;
                return false;
            }
            // A null param starts a fresh history, so Count becomes 1 after the push. A non-null
            // param stacks on top of the existing history.
            if (param == null)
                backOperators.Clear();
            // The lambda captures name, so a later back replay looks up the page again by the same
            // name or token. Name uses HaveName and Token uses string equality.
            backOperators.Push(new PageOperator(param,turnPageWay,(tpWay, obj,isBackOperator) =>
            {
                UIElement element;
                if (tpWay == EnumPageManagerFindPageWays.Name)
                {
                    Page topPage = this._pages.First(x => x.Token.HaveName(name));
                    element = topPage.Element;
                    PageControl.Set(element, topPage.Category);
                    if (element is INovaPageStoredParams storedPage)
                    {
                        storedPage.LoadParams(obj, isBackOperator);
                    }
                }
                else
                {
                    Page topPage = this._pages.First(x => x.Token.Token.Equals(name));
                    element = topPage.Element;
                    PageControl.Set(element, topPage.Category);
                    if (element is INovaPageStoredParams storedPage)
                    {
                        storedPage.LoadParams(obj, isBackOperator);
                    }
                }

                // Handlers receive both the previous and the new element, because currentElement
                // is updated only afterwards.
                NovaEvTurningPage?.Invoke(new NovaPageChangingEventArgs(currentElement, element));
                currentElement = element;
            }));
            // Runs the new entry at once with isBackOperator false. The page's LoadParams
            // therefore sees a forward turn.
            backOperators.Peek()?.Execute(false);
            // With one entry there is nothing to go back to. The button is hidden only after the
            // control has loaded.
            if(backOperators!=null && backOperators.Count<= 1 && PageControl != null)
            {
                if(PageControl.IsLoaded)
                {
                    PageControl.ReturnButtonVisibility = Visibility.Collapsed;
                }
            }
            // Exactly three entries also hides the return button. For example: a null-param turn,
            // then two turns with parameters.
            if (backOperators != null && backOperators.Count == 3)
            {
                PageControl.ReturnButtonVisibility = Visibility.Collapsed;
            }
            return true;
        }

        public event NovaTurnPageEventHandler NovaEvTurningPage;

        /// <summary>
        /// Registration record. Name is copied from token.Token at registration; Category is passed
        /// to PageControl.Set when the page is shown.
        /// </summary>
        private class Page:INovaTokenItem
        {
            internal string Name { get; set; }
            internal System.Windows.UIElement Element { get; set; }

            public Type ViewModelType { get;  set; }
            public NovaToken Token { get; set; }

            internal string Category { get; set; }

        }
        /// <summary>
        /// 增添一个可跳转的页面的元素
        /// </summary>
        /// <param name="token"></param>
        /// <param name="elem"></param>
        public void RegPage(NovaToken token, UIElement elem, Type viewModelType, string category = null)
        {
            if(!this.IsInit)
            {
                throw new InvalidOperationException("页面管理器未被绑定面板");
            }
            this._pages.Add(new Page
            {
                Name = token.Token,
                Element = elem,
                Token = token,
                ViewModelType = viewModelType,
                Category = category
            });
        }
        /// <summary>
        /// 试图取得一个元素的指向
        /// </summary>
        /// <param name="token">指定的元素名字，大小写敏感</param>
        /// <returns>找寻到的元素，未找到时为null</returns>
        public TElement FindPageElement<TElement>(string token, EnumPageManagerFindPageWays findPageWays) where TElement : UIElement
        {
            if (!this.IsInit)
            {
                throw new InvalidOperationException("页面管理器未被绑定面板");
            }
            if (findPageWays == EnumPageManagerFindPageWays.Token)
            {
                Page page = this._pages.FirstOrDefault(x => x.Token.Token == (string)token);
                if (page == null)
                    return null;
                else
                {
                    if (page.Element is NovaPageControl)
                        return (TElement)((page.Element as NovaPageControl).Content);
                    else
                        return (TElement)page.Element;
                }
            }
            else
            {
                Page page = this._pages.FirstOrDefault(x => x.Token.HaveName(token));
                if (page == null)
                    return null;
                else
                {
                    if (page.Element is NovaPageControl)
                        return (TElement)((page.Element as NovaPageControl).Content);
                    else
                        return (TElement)page.Element;
                }
            }
        }

        /// <summary>
        /// Uses `as`, so content that does not implement INovaPageStoredParams skips the prompt,
        /// and Cancel changes nothing. Example: with stack [A(null), B(p)], B is popped and A is
        /// replayed with isBackOp true. Count is then 1, so the button is hidden. Popping an empty
        /// stack throws, and the exception is caught and logged.
        /// </summary>
        private void Page_BackButtonClicked(object sender, MouseButtonEventArgs e)
        {
            try
            {
                INovaPageStoredParams storedParamPage = PageControl.Content as INovaPageStoredParams;
                if (storedParamPage != null && !storedParamPage.GetStoredParams<bool>())
                {
                    if (global::Controls.MessageBox.NovaMessageBox.Show("提示", "当前界面可能存在未保存的数据，确认返回？", MessageBoxButton.OKCancel))
                    {
                        
                        backOperators.Pop();
                        if (backOperators.Count >=1)
                        {
                            PageOperator popTopOperator = backOperators.Peek();
                            popTopOperator.Execute(true);
                        }

                        if (backOperators.Count <= 1||backOperators.Count == 3)
                        {
                            PageControl.ReturnButtonVisibility = Visibility.Collapsed;
                        }

                    }
                }
                else
                {
                    backOperators.Pop();
                    if (backOperators.Count >= 1)
                    {
                        PageOperator popTopOperator = backOperators.Peek();
                        popTopOperator.Execute(true);
                    }

                    if (backOperators.Count <= 1 || backOperators.Count == 3)
                    {
                        PageControl.ReturnButtonVisibility = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception error)
            {
                Log.DefaultLogger.Instance.Log("NovaPagesManager", $"Page_BackButtonClicked Exception={error.ToString()}");
            }
        }

        /// <summary>
        /// Fails with InvalidOperationException when the page is missing or does not implement
        /// INovaPageStoredParams. FindPageElement also throws while unbound.
        /// </summary>
        public TParams GetStoredPageParams<TParams>(string token, EnumPageManagerFindPageWays findPageWays)
        {
            UIElement element = FindPageElement<UIElement>(token, findPageWays);
            if(element is INovaPageStoredParams)
            {
                INovaPageStoredParams storedPage = element as INovaPageStoredParams;
                return storedPage.GetStoredParams<TParams>();
            }
            else
            {
                throw new InvalidOperationException("用户未能找寻到指定元素或找寻到的元素未实现INovaStoredDataParam 接口，无法取得存储数据");
            }
        }

        /// <summary>
        /// Freezes one navigation step, its parameter and lookup way, so Execute can replay it
        /// either forward or as a back step.
        /// </summary>
        private class PageOperator
        {
            private object tempObject;
            private EnumPageManagerFindPageWays tempFindPageWay;

            internal PageOperator(object temp, EnumPageManagerFindPageWays findPageWay, Action<EnumPageManagerFindPageWays, object, bool> op)
            {
                this.tempObject = temp;
                this.tempFindPageWay = findPageWay;
                this.Operator = op;
            }


            internal void Execute(bool isBackOp)
            {
                Operator?.Invoke(tempFindPageWay, tempObject,isBackOp);
            }

            internal Action<EnumPageManagerFindPageWays, object, bool> Operator { get; set; }
        }
    }
}
