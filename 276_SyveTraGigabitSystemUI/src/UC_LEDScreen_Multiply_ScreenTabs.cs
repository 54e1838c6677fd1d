/*
 * Drives the screen tab strip of the multi-screen LED configuration control and switches which
 * screen is being edited. The tab strip is a sliding window over _screenCount screens. It starts
 * at _tabWindowStart and holds a pool of tab buttons, a "more" block and four arrow buttons, and
 * RefreshScreenTabBar redraws all of them from those two indices. Switching screens first saves
 * the active screen's edits into _oldDisplayList. It then rebinds the one heavyweight UC_LEDScreen
 * control to the new index and evicts other screen UIs. Collecting display info for sending walks
 * all screens or only the current one and writes results back into _oldDisplayList and the
 * _hwSend* fields. The property setters push shared device, sender and language state down to
 * every loaded control in _ledScreenList.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_LEDScreen_Multiply : UC_ScreenConfigBase
    {
        /// <summary>显示采集屏设置项的发送卡类型。</summary>
        private const NSCardType CaptureScreenCardType = (NSCardType)12545;
        /// <summary>不按选中端口刷新端口表的发送卡类型。</summary>
        private const NSCardType PortDicSkipCardTypeA = (NSCardType)31562;
        /// <summary>
        /// Second card type for which EquipmentChanged leaves a screen's PortDic unchanged; it is
        /// checked together with PortDicSkipCardTypeA.
        /// </summary>
        private const NSCardType PortDicSkipCardTypeB = (NSCardType)36938;
        /// <summary>
        /// Starting value of _hwDeviceType until the HWDeviceType setter is first called.
        /// </summary>
        private const NSCardType DefaultHWDeviceType = (NSCardType)1;
        /// <summary>
        /// Starting value of _ledDisplayType. The LEDDisplayType setter only acts on a change, so
        /// assigning this same value later does nothing.
        /// </summary>
        private const LEDDisplyType DefaultLEDDisplayType = (LEDDisplyType)1;
        /// <summary>屏数达到该值时，收集配置期间显示进度窗口。</summary>
        private const int CheckingConfigProgressThreshold = 8;

        /// <summary>
        /// 刷新页签末尾的「更多」按钮：位置、可见性与剩余屏数提示。
        /// </summary>
        private void UpdateScreenTabMoreButton(int visibleCount, int slotWidth)
        {
            // The method needs both the wrapper and the button. If either is still null after the
            // ensure call, the more block is simply not shown or positioned.
            EnsureScreenTabMoreButton();
            if (_screenTabChrome == null || _screenTabMoreButton == null)
            {
                return;
            }



            // The more block appears only when at least one tab is drawn and the window can still
            // move forward. For example, it is hidden once the last screen's tab is in view.
            bool showMore = visibleCount > 0 && CanScrollTabWindowNext();
            _screenTabChrome.Visible = showMore;

            if (!showMore)
            {
                return;
            }

            // 与页签末尾齐平：整块 more 包装体（背景 + 按钮）一并定位与设置尺寸
            _screenTabMoreButton.BackColor = ScreenTabNormalBack;
            _screenTabMoreButton.FlatAppearance.BorderColor = Color.Gray;
            _screenTabChrome.Size = new Size(ScreenTabMoreWidth, ScreenTabItemHeight);
            // The caller passes the pitch (tab width plus the 2-pixel gap), so the block lands
            // right after the last visible tab. For example, 3 visible tabs with a pitch of 82 put
            // it at x = 246.
            _screenTabChrome.Location = new Point(visibleCount * slotWidth, 1);
            _screenTabChrome.BringToFront();

            // 仅更新提示文案，不调用 RefreshScreenTabBar（否则会递归刷新整条页签）
            int remain = _screenCount - (_tabWindowStart + visibleCount);
            // Remaining screens are those past the window. For example, with 10 screens, a start
            // of 4 and 4 visible tabs, remain is 10 - 8 = 2. The value is floored at 0 in case the
            // window runs past the end.
            if (remain < 0)
            {
                remain = 0;
            }

            string templateMsg;   
            // Falls back to a built-in template when the language table has no entry or an empty
            // one. Whichever template is used, its {0} is filled with the remaining count.
            if(!Common.CustomTransform.GetLanguageString("ScreenTabMoreTip", _hsLangTable,out templateMsg)|| string.IsNullOrEmpty(templateMsg))
                {
                templateMsg = "还有 {0} 个屏";
            }
            // The tooltip component is optional; without it the more block still shows but carries
            // no hint.
            if (_screenTabMoreTip != null)
            {
                _screenTabMoreTip.SetToolTip(_screenTabMoreButton, string.Format(templateMsg, remain));
            }
        }

        private void ScreenTabMoreButton_Click(object sender, EventArgs e)
        {
            // Pages forward by one full window without changing the current screen. Capacity is
            // floored at 1 so every click moves at least one tab; ScrollTabWindowBy then clamps
            // the result at the last full window.
            int capacity = GetVisibleTabCapacity();
            if (capacity < 1)
            {
                capacity = 1;
            }

            ScrollTabWindowBy(capacity);
        }

        /// <summary>窗口起始索引钳到 [0, 屏数-容量]。</summary>
        private void ClampTabWindowStart()
        {
            int capacity = GetVisibleTabCapacity();
            // maxStart is the start of the last full window. For example, 10 screens with capacity
            // 4 give maxStart 6 (tabs 6..9), and when capacity is at least the screen count it is
            // 0.
            int maxStart = Math.Max(0, _screenCount - capacity);
            if (_tabWindowStart > maxStart)
            {
                _tabWindowStart = maxStart;
            }
            // The lower bound is checked after the upper one, so a maxStart of 0 together with a
            // negative start still ends at 0.
            if (_tabWindowStart < 0)
            {
                _tabWindowStart = 0;
            }
        }

        /// <summary>
        /// 保证当前屏落在可视窗口内。
        /// 当前屏在窗口左边则刚好贴左显示，右边则刚好贴右边显示（最小移动滚动）。
        /// </summary>
        private void EnsureTabWindowShowsCurrent()
        {
            // With no screens there is nothing to show, so the window is reset and the capacity is
            // not consulted.
            if (_screenCount <= 0)
            {
                _tabWindowStart = 0;
                return;
            }

            int capacity = GetVisibleTabCapacity();
            if (_currentScreenIndex < _tabWindowStart)
            {
                _tabWindowStart = _currentScreenIndex;
            }
            else if (_currentScreenIndex >= _tabWindowStart + capacity)
            {
                // Scrolls just far enough that the current screen becomes the rightmost slot. For
                // example, start 0, capacity 4 and current 6 give start 3, showing tabs 3..6.
                _tabWindowStart = _currentScreenIndex - capacity + 1;
            }

            // Clamped afterwards so the window never starts past the last full window, for example
            // when the current index is near the end or capacity changed.
            ClampTabWindowStart();
        }

        private Button CreateScreenTabButton()
        {
            // New buttons start at the minimum width; RefreshScreenTabBar sets their real size,
            // position, text and Tag each time it runs.
            Button btn = new Button
            {
                Size = new Size(ScreenTabItemMinWidth, ScreenTabItemHeight),
                FlatStyle = FlatStyle.Flat,
                FlatAppearance = { BorderSize = 1, BorderColor = Color.Gray },
                Font = ScreenTabFont,
                TextAlign = ContentAlignment.MiddleCenter,
                Cursor = Cursors.Hand,
                Margin = new Padding(0),
                UseCompatibleTextRendering = false
            };
            // All tab buttons share one handler, which finds the target screen through the
            // button's Tag.
            btn.Click += ScreenTabButton_Click;
            return btn;
        }

        /// <summary>
        /// Selected tabs get the highlight background, bold font and blue border; others get the
        /// normal look. A null button is ignored.
        /// </summary>
        private void ApplyTabButtonSelectedStyle(Button btn, bool selected)
        {
            if (btn == null)
            {
                return;
            }

            if (selected)
            {
                btn.BackColor = ScreenTabSelectedBack;
                btn.Font = ScreenTabFontBold;
                btn.FlatAppearance.BorderColor = Color.DodgerBlue;
            }
            else
            {
                btn.BackColor = ScreenTabNormalBack;
                btn.Font = ScreenTabFont;
                btn.FlatAppearance.BorderColor = Color.Gray;
            }
        }

        /// <summary>
        /// 刷新可视区内的屏页签。
        /// </summary>
        private void RefreshScreenTabBar(bool ensureCurrentVisible = true)
        {
            // Central redraw of the tab strip. It clamps the indices, lays out visible tabs, then
            // updates the more block and the arrow buttons. Those helpers do not call back into
            // this method.
            if (panel_ScreenTabBar == null || panel_ScreenTabStrip == null)
            {
                return;
            }

            // Empty model: both indices are reset to 0, every pooled tab is hidden and the whole
            // bar is hidden. The arrow buttons are still updated so they end up disabled.
            if (_screenCount <= 0)
            {
                _tabWindowStart = 0;
                _currentScreenIndex = 0;
                for (int hideIndex = 0; hideIndex < _screenTabButtons.Count; hideIndex++)
                {
                    _screenTabButtons[hideIndex].Visible = false;
                }
                // more 控件可能尚未创建，先判空再隐藏
                if (_screenTabChrome != null)
                {
                    _screenTabChrome.Visible = false;
                }
                else if (_screenTabMoreButton != null)
                {
                    _screenTabMoreButton.Visible = false;
                }
                UpdateScreenTabScrollButtons();
                panel_ScreenTabBar.Visible = false;
                return;
            }

            // Keeps the current index inside [0, _screenCount - 1] before it is used to place the
            // window. For example, a stale index of 12 with 10 screens becomes 9.
            if (_currentScreenIndex < 0)
            {
                _currentScreenIndex = 0;
            }
            if (_currentScreenIndex >= _screenCount)
            {
                _currentScreenIndex = _screenCount - 1;
            }

            // Scrolling and paging pass false so the window stays where the user moved it instead
            // of snapping back to the current screen.
            if (ensureCurrentVisible)
            {
                EnsureTabWindowShowsCurrent();
            }
            else
            {
                ClampTabWindowStart();
            }
            int slotWidth = GetScreenTabItemWidth();
            // Each slot advances by its width plus a 2-pixel gap between tabs.
            int pitch = slotWidth + 2;
            int capacity = GetVisibleTabCapacity();

            // Buttons are pooled: the pool only grows to the current capacity and is never shrunk.
            // Surplus buttons are hidden by the loop below.
            while (_screenTabButtons.Count < capacity)
            {
                Button newBtn = CreateScreenTabButton();
                _screenTabButtons.Add(newBtn);
                panel_ScreenTabStrip.Controls.Add(newBtn);
            }

            // Tabs drawn are capped by what is left after the window start. For example, 10
            // screens, start 8 and capacity 4 give 2 visible tabs.
            int visibleCount = Math.Min(capacity, _screenCount - _tabWindowStart);
            for (int slot = 0; slot < _screenTabButtons.Count; slot++)
            {
                Button btn = _screenTabButtons[slot];
                if (slot < visibleCount)
                {
                    int screenIndex = _tabWindowStart + slot;
                    btn.Visible = true;
                    btn.Text = GetScreenTitle(screenIndex);
                    // The Tag carries the absolute screen index that ScreenTabButton_Click
                    // converts back.
                    btn.Tag = screenIndex;
                    btn.Size = new Size(slotWidth, ScreenTabItemHeight);
                    btn.Location = new Point(slot * pitch, 1);
                    ApplyTabButtonSelectedStyle(btn, screenIndex == _currentScreenIndex);
                }
                else
                {
                    btn.Visible = false;
                    // Clearing the Tag makes a click on a hidden pooled button do nothing.
                    btn.Tag = null;
                }
            }

            // The pitch, not the bare width, is passed so the more block is positioned after the
            // gaps as well.
            UpdateScreenTabMoreButton(visibleCount, pitch);
            panel_ScreenTabBar.Visible = true;

            UpdateScreenTabScrollButtons();
        }

        private void RebuildCurrentScreenComboItems()
        {
            // Redraws the tab strip with the current screen forced into view.
            RefreshScreenTabBar(true);
        }

        private void UpdateScreenTabScrollButtons()
        {
            // Arrow texts and fonts are reapplied on every update, which also clears any image
            // left on those buttons.
            ApplyScreenTabArrowIcons();

            // Single-step arrows depend only on the current screen: with one screen both are
            // disabled.
            bool canGoPrev = _screenCount > 1 && _currentScreenIndex > 0;
            bool canGoNext = _screenCount > 1 && _currentScreenIndex < _screenCount - 1;

            int capacity = GetVisibleTabCapacity();
            int maxStart = Math.Max(0, _screenCount - capacity);
            bool canPageBack = _tabWindowStart > 0;
            // The page arrows also stay enabled while the window can still scroll. For example, 10
            // screens, capacity 4, start 6 and current 9 leave First enabled and Last disabled.
            bool canPageForward = _tabWindowStart < maxStart;

            if (crystalButton_TabScrollPrev != null)
            {
                crystalButton_TabScrollPrev.Enabled = canGoPrev;
            }
            if (crystalButton_TabScrollNext != null)
            {
                crystalButton_TabScrollNext.Enabled = canGoNext;
            }
            if (crystalButton_TabPageFirst != null)
            {
                crystalButton_TabPageFirst.Enabled = canGoPrev || canPageBack;
            }
            if (crystalButton_TabPageLast != null)
            {
                crystalButton_TabPageLast.Enabled = canGoNext || canPageForward;
            }
        }

        private void ApplyScreenTabArrowIcons()
        {
            ApplyOneScreenTabArrowText(crystalButton_TabPageFirst, "<<");
            ApplyOneScreenTabArrowText(crystalButton_TabScrollPrev, "<");
            ApplyOneScreenTabArrowText(crystalButton_TabScrollNext, ">");
            ApplyOneScreenTabArrowText(crystalButton_TabPageLast, ">>");
        }

        /// <summary>
        /// Sets an arrow control's text and font, then removes and disposes any image on it so only
        /// the text is drawn. A null control is skipped.
        /// </summary>
        private static void ApplyOneScreenTabArrowText(System.Windows.Forms.Control btn, string text)
        {
            if (btn == null)
            {
                return;
            }
            btn.Text = text;
            btn.Font = ScreenTabArrowFont;

            // 页签箭头只显示文字：清除按钮上的 Image 并释放；
            // 非 Button 类型则通过反射清除其 Image 属性。
            Button btnImage = btn as Button;
            // A Button holding an image is handled directly and the method returns after disposing
            // the old image.
            if (btnImage != null && btnImage.Image != null)
            {
                Image oldImage = btnImage.Image;
                btnImage.Image = null;
                DisposeScreenTabArrowImage(oldImage);
                return;
            }

            // Other control types, and Buttons without an image, go through reflection. This works
            // only if the type exposes a writable Image property; otherwise nothing more happens.
            PropertyInfo imgProp = btn.GetType().GetProperty("Image");
            if (imgProp != null && imgProp.CanWrite)
            {
                object oldImg = imgProp.GetValue(btn, null);
                imgProp.SetValue(btn, null, null);
                // The old value is disposed only if it really is an Image.
                Image oldImage = oldImg as Image;
                if (oldImage != null)
                {
                    DisposeScreenTabArrowImage(oldImage);
                }
            }
        }

        /// <summary>
        /// 释放页签箭头按钮上被清除的图像对象。
        /// </summary>
        private static void DisposeScreenTabArrowImage(Image image)
        {
            if (image == null)
            {
                return;
            }

            // A failure while disposing is logged as a warning and not rethrown, so updating the
            // arrow buttons always finishes.
            try
            {
                image.Dispose();
            }
            catch (Exception ex)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Warn(
                    "UC_LEDScreen_Multiply_ScreenHost >> ApplyOneScreenTabArrowText >> dispose image failed: " + ex.ToString());
            }
        }


        private void LayoutCurrentScreenNavBar()
        {
            // Layout is done by a full tab-bar refresh with the current screen kept visible.
            RefreshScreenTabBar(true);
        }

        private void UC_LEDScreen_Multiply_SizeChanged(object sender, EventArgs e)
        {
            // Any resize of the control re-lays out the tab strip for the new size.
            LayoutCurrentScreenNavBar();
        }

        /// <summary>按槽位滚动窗口，不切换当前屏索引。</summary>
        private void ScrollTabWindowBy(int delta)
        {
            // Scrolling by zero or with no screens is a no-op, and the bar is not refreshed.
            if (delta == 0 || _screenCount <= 0)
            {
                return;
            }

            int capacity = GetVisibleTabCapacity();
            int maxStart = Math.Max(0, _screenCount - capacity);
            // The new start is clamped into [0, maxStart]. For example, with maxStart 6, start 4
            // plus 4 gives 6, and start 2 minus 4 gives 0.
            _tabWindowStart = Math.Max(0, Math.Min(maxStart, _tabWindowStart + delta));
            // Passes false so the window move is kept even when the current screen scrolls out of
            // view.
            RefreshScreenTabBar(false);
        }

        private void ScreenTabButton_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the suppress flag is set by other code.
            if (_suppressCurrentScreenChanged)
            {
                return;
            }

            Button btn = sender as Button;
            if (btn == null || btn.Tag == null)
            {
                return;
            }

            int screenIndex;
            try
            {
                // A Tag that cannot convert to an int is logged and the click is dropped.
                screenIndex = Convert.ToInt32(btn.Tag);
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Warn("UC_LEDScreen_Multiply >> ScreenTabButton_Click >> " + ex.ToString());
                return;
            }

            SwitchToScreen(screenIndex);
        }

        private void crystalButton_TabScrollPrev_Click(object sender, EventArgs e)
        {
            // Moves selection one screen left; SwitchToScreen does the saving, rebinding and
            // redraw.
            if (_currentScreenIndex > 0)
            {
                SwitchToScreen(_currentScreenIndex - 1);
            }
        }

        private void crystalButton_TabScrollNext_Click(object sender, EventArgs e)
        {
            // Moves selection one screen right, stopping at the last screen.
            if (_currentScreenIndex < _screenCount - 1)
            {
                SwitchToScreen(_currentScreenIndex + 1);
            }
        }

        private void crystalButton_TabPageFirst_Click(object sender, EventArgs e)
        {
            // Works in two stages: while the window is scrolled it pages back one window, and only
            // once the window is at the start does it select screen 0. For example, start 8 and
            // capacity 4 go to 4, then 0, then select screen 0.
            int capacity = GetVisibleTabCapacity();
            if (_tabWindowStart > 0)
            {
                ScrollTabWindowBy(-capacity);
                return;
            }

            if (_currentScreenIndex > 0)
            {
                SwitchToScreen(0);
            }
        }

        private void crystalButton_TabPageLast_Click(object sender, EventArgs e)
        {
            // The mirror of First: it pages forward until the window reaches maxStart, then
            // selects the last screen.
            int capacity = GetVisibleTabCapacity();
            int maxStart = Math.Max(0, _screenCount - capacity);
            if (_tabWindowStart < maxStart)
            {
                ScrollTabWindowBy(capacity);
                return;
            }

            if (_currentScreenIndex < _screenCount - 1)
            {
                SwitchToScreen(_screenCount - 1);
            }
        }

        /// <summary>
        /// 切换屏页签：保存当前屏数据到旧数据 → 清空撤销历史 →
        /// 复用当前屏体控件并重绑到新屏（失败则重建）→ 释放其余屏体 UI → 刷新页签。
        /// </summary>
        private void SwitchToScreen(int newIndex)
        {
            // Re-entrancy guard: a switch requested while one is running is ignored.
            if (_isSwitchingScreen)
            {
                return;
            }
            if (newIndex < 0 || newIndex >= _screenCount)
            {
                return;
            }

            // Choosing the already-current screen whose control is loaded only redraws the tabs.
            if (newIndex == _currentScreenIndex
                && TryGetLedScreen(_currentScreenIndex) != null)
            {
                RefreshScreenTabBar(true);
                return;
            }

            // The flag is set before any saving starts and is always cleared in the finally block,
            // even when the method returns early.
            _isSwitchingScreen = true;
            try
            {
                // 切换屏前一定要先保存本屏数据（盒体尺寸/类型等），否则切回来会丢失
                if (!FlushActiveScreenToOldList(true))
                {
                    // If the active screen's data cannot be saved, the switch is abandoned and the
                    // current index stays as it was.
                    RefreshScreenTabBar(true);
                    return;
                }

                // Kept only for the log line below.
                int oldIndex = _currentScreenIndex;

                // 取出当前屏体控件，切换后复用而不销毁
                UC_LEDScreen outgoingScreen = TryGetLedScreen(_currentScreenIndex)
                    ?? FindLivingScreenUi();

                // 撤销历史是逐屏隔离的：离开当前屏时清空其历史，防止回撤时
                // 拿“旧屏的状态快照”覆盖当前屏。新屏的撤销历史也一律从空开始。
                ClearActiveScreenUndoHistory(outgoingScreen);

                // 重置上一屏下标
                _previousScreenIndex = -1;

                // The index must change before the control is placed and the evict step runs,
                // because those calls read _currentScreenIndex.
                _currentScreenIndex = newIndex;

                if (outgoingScreen != null && !outgoingScreen.IsDisposed)
                {
                    // 把这个页面移动并重绑到新屏下标（只换数据，不重建控件）
                    PlaceSharedScreenUiAt(newIndex, outgoingScreen);

                    if (!TryAttachCachedScreen(outgoingScreen, newIndex, true))
                    {
                        // 重绑异常才丢弃并重建
                        Log.SystemLogCtrl.Warn("UC_LEDScreen_Multiply >> SwitchToScreen "
                            + ">> rebind failed, recreate index=" + newIndex.ToString());
                        // On a rebind failure the old control is dropped and a fresh one is built
                        // for the new index.
                        DiscardDeadScreenUi(newIndex, outgoingScreen);
                        EnsureScreenUiAt(newIndex, true);
                    }
                    else
                    {
                        // 按新屏数据同步屏体类型单选框
                        outgoingScreen.SyncScreenTypeRadio(null, true);
                        // 新屏的撤销历史也从空开始，不继承旧屏的
                        ClearActiveScreenUndoHistory(outgoingScreen);
                    }
                }
                else
                {
                    // No reusable control exists, so one is created for the new index.
                    EnsureScreenUiAt(newIndex, true);
                }

                // 控制重量级 UI 数量，节约内存（只保留当前屏体页面）
                EvictScreenUiExcept(_currentScreenIndex, -1);

                // Runs after the new screen's control is in place so it applies to that screen.
                ApplyConnectIndexForCurrentScreen();

                Log.SystemLogCtrl.Info("UC_LEDScreen_Multiply >> SwitchToScreen >> "
                    + oldIndex.ToString() + "->" + newIndex.ToString()
                    + " cached=" + (GetCachedDisplayInfo(newIndex) != null).ToString());

                RefreshScreenTabBar(true);

                // Applies the control-hiding rules chosen when this control was constructed.
                HideCtrl_UC_LEDScreen_Multiply(IsPingBossReloadShow);
            }
            finally
            {
                _isSwitchingScreen = false;
            }
        }

        /// <summary>
        /// 收集每块屏的 LEDDisplayInfo（支持全部发送或仅发送当前屏），屏数较多时显示非模态进度窗口。
        /// </summary>
        private bool CollectLedDisplayInfoFromModel(
            ref List<ILEDDisplayInfo> ledDisplayList,
            bool setUuid,
            bool sendCurrentOnly = false)
        {
            // A null target list makes collection fail before anything is saved or shown.
            if (ledDisplayList == null)
            {
                return false;
            }

            // 先把当前屏（若已加载）的最新编辑态保存到旧数据
            if (!FlushActiveScreenToOldList(true))
            {
                return false;
            }

            // The range is half-open: all screens [0, count), or only [current, current + 1) when
            // sending the current screen.
            int rangeStart = 0;
            int rangeEnd = _screenCount;
            if (sendCurrentOnly)
            {
                if (_currentScreenIndex < 0 || _currentScreenIndex >= _screenCount)
                {
                    return false;
                }
                rangeStart = _currentScreenIndex;
                rangeEnd = _currentScreenIndex + 1;
            }

            // The progress window is shown only for a full collection of at least 8 screens;
            // single-screen collection never shows it.
            bool showConfigProgress = !sendCurrentOnly && _screenCount >= CheckingConfigProgressThreshold;
            if (showConfigProgress)
            {
                string checkingTitle = CustomTransform.GetLanguageStringDefault(
                    "CheckingScreenConfig", _hsLangTable, "正在检查屏体配置，请稍候...");
                ShowProcessFormNonModal(checkingTitle, false);
            }

            // Results go into a temporary list, so the target list is not changed if any screen
            // fails.
            List<ILEDDisplayInfo> tempList = new List<ILEDDisplayInfo>(rangeEnd - rangeStart);
            try
            {
                for (int idx = rangeStart; idx < rangeEnd; idx++)
                {
                    if (showConfigProgress)
                    {
                        string stepText = string.Format(
                            CustomTransform.GetLanguageStringDefault(
                                "CheckingScreenConfigStep", _hsLangTable, "正在检查屏体配置 ({0}/{1})..."),
                            idx + 1, _screenCount);
                        ResetProcessFormText(stepText);
                        // Pumps messages so the non-modal progress window repaints inside this
                        // loop.
                        Application.DoEvents();
                    }

                    ILEDDisplayInfo info;
                    if (!TryCollectOneScreenDisplay(idx, out info))
                    {
                        // The first failing screen aborts the whole collection; the finally block
                        // still closes the progress window.
                        return false;
                    }

                    // 校验冗余信息冲突
                    if (CheckScrReduInfoConflict(idx, info))
                    {
                        return false;
                    }

                    // 按屏下标设置 UUID
                    if (setUuid)
                    {
                        SetUUID(info, idx);
                    }

                    tempList.Add(info);
                }

                // Current-only mode holds exactly one entry. It is stored in that screen's slot of
                // _oldDisplayList and recorded in the _hwSend* fields. ledDisplayList itself is
                // left unchanged in this mode.
                if (sendCurrentOnly)
                {
                    EnsureOldDisplayListSlot(_currentScreenIndex);
                    _oldDisplayList[_currentScreenIndex] = tempList[0];
                    _hwSendCurrentOnly = true;
                    _hwSendScreenIndex = _currentScreenIndex;
                    _hwSendDisplayList = new List<ILEDDisplayInfo> { tempList[0] };
                    return true;
                }

                // Full mode clears the single-screen markers, so _hwSendScreenIndex is -1 again.
                _hwSendCurrentOnly = false;
                _hwSendScreenIndex = -1;
                _hwSendDisplayList = null;

                // 用全量屏列表覆盖 ledDisplayList，并同步旧数据列表
                if (ReferenceEquals(ledDisplayList, _oldDisplayList))
                {
                    _oldDisplayList = new List<ILEDDisplayInfo>(tempList);
                    ledDisplayList = _oldDisplayList;
                }
                else
                {
                    // Otherwise the caller's list is refilled in place and _oldDisplayList is
                    // mirrored entry by entry.
                    ledDisplayList.Clear();
                    ledDisplayList.AddRange(tempList);
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        EnsureOldDisplayListSlot(i);
                        _oldDisplayList[i] = tempList[i];
                    }
                    // Trims saved data for screens past the new count. For example, 12 old entries
                    // and 10 collected leave 10.
                    while (_oldDisplayList.Count > tempList.Count)
                    {
                        _oldDisplayList.RemoveAt(_oldDisplayList.Count - 1);
                    }
                }

                return true;
            }
            finally
            {
                if (showConfigProgress)
                {
                    CloseProcessForm();
                }
            }
        }

        /// <summary>
        /// 收集单屏发送数据：已加载的屏从屏体控件读取并保存独立副本；
        /// 未加载的屏使用按序号缓存的数据；都没有时使用占位数据。
        /// </summary>
        private bool TryCollectOneScreenDisplay(int screenIndex, out ILEDDisplayInfo displayInfo)
        {
            // Sources are tried in order: the loaded control, then per-index cached data, then a
            // placeholder. Only a failed check on a loaded control returns false.
            displayInfo = null;

            UC_LEDScreen screen = TryGetLedScreen(screenIndex);
            if (screen != null)
            {
                bool checkPass;
                // checkPass false means the loaded screen's own check rejected its data.
                displayInfo = screen.GetLedDisplayInfoAndSend(out checkPass);
                if (!checkPass)
                {
                    return false;
                }

                // 已加载屏：保存一份独立副本到旧数据
                EnsureOldDisplayListSlot(screenIndex);
                // The result of CloneDisplayInfoOrSame is stored and also returned, so the caller
                // and _oldDisplayList share that one object.
                _oldDisplayList[screenIndex] = CloneDisplayInfoOrSame(displayInfo);
                displayInfo = _oldDisplayList[screenIndex];
                return true;
            }

            // 未加载：使用按序号缓存的数据
            if (GetCachedDisplayInfo(screenIndex) != null)
            {
                displayInfo = GetCachedDisplayInfo(screenIndex);
                return true;
            }

            // 没有缓存 → 用 1 行 1 列的占位数据
            displayInfo = CreateUnconfiguredDisplayInfoPlaceholder();
            EnsureOldDisplayListSlot(screenIndex);
            _oldDisplayList[screenIndex] = displayInfo;
            return true;
        }

        /// <summary>新建 StandardLEDDisplayInfo 作为未配过屏体分屏的发送兜底数据。</summary>
        private static ILEDDisplayInfo CreateUnconfiguredDisplayInfoPlaceholder()
        {
            // One scan-board row and column with sender, port and connect index 0 and zero size;
            // the region is filled only if the indexer returns one.
            StandardLEDDisplayInfo placeholder = new StandardLEDDisplayInfo();
            placeholder.SetScreenSbColsAndRows(1, 1);

            ScanBoardRegionInfo region = placeholder[0, 0];
            if (region != null)
            {
                region.SenderIndex = 0;
                region.PortIndex = 0;
                region.ConnectIndex = 0;
                region.Width = 0;
                region.Height = 0;
            }

            return placeholder;
        }

        public event Action<ScanBoardProperty> EditSelectedCabinetEvent;

        ~UC_LEDScreen_Multiply()
        {
            if (getIpsTask != null)
            {
                getIpsTask.Dispose();
            }
        }

        [Browsable(false)]
        public LEDDisplyType LEDDisplayType
        {
            // The setter only acts on a real change. It pumps pending messages and then rebuilds
            // display info for the current screen count.
            get
            {
                return _ledDisplayType;
            }
            set
            {
                if (_ledDisplayType != value)
                {
                    _ledDisplayType = value;
                    Application.DoEvents();
                    UpdateLEDDisplayInfo(LEDDisplayCount, true);
                }
            }
        }

        [Browsable(false)]
        public byte LEDDisplayCount
        {
            get
            {
                // The screen count is narrowed to byte, so the value matches _screenCount only for
                // counts up to 255.
                return (byte)_screenCount;
            }
        }

        [Browsable(false)]
        public List<ILEDDisplayInfo> LedDisplayList
        {
            get
            {
                return _ledDisplayList;
            }
            // A non-null list becomes both _ledDisplayList and _oldDisplayList (the same
            // instance), then the UI is refreshed. The language is reapplied only when both
            // language names are non-empty. A null value is stored without further work.
            set
            {
                _ledDisplayList = value;
                Application.DoEvents();
                if (_ledDisplayList != null)
                {
                    _oldDisplayList = _ledDisplayList;
                    SystemLogCtrl.Error("_oldDisplayList.Count" + _oldDisplayList.Count.ToString());
                    RefreshUI();
                    if (Form_LEDScreenConfig.LanguageFileName == "" || Form_LEDScreenConfig.ProxyLangName == "")
                    {
                        return;
                    }
                    UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
                }
            }
        }

        [Browsable(false)]
        public NSCardType HWDeviceType
        {
            get
            {
                return _hwDeviceType;
            }
            // Pushes the device type to each loaded screen control. The capture card type shows
            // the capture-screen controls and requests the virtual frame rate; any other type
            // hides them.
            set
            {
                _hwDeviceType = value;
                Application.DoEvents();
                for (int i = 0; i < _ledScreenList.Count; i++)
                {
                    if (_ledScreenList[i] != null)
                    {
                        _ledScreenList[i].HWDeviceType = _hwDeviceType;
                    }
                }

                if (_hwDeviceType == CaptureScreenCardType)
                {
                    label_CaptureScreenInSec.Visible = true;
                    comboBox_CapScreenCount.Visible = true;
                    SendReadVirtualFrameRateRequest();
                    return;
                }
                label_CaptureScreenInSec.Visible = false;
                comboBox_CapScreenCount.Visible = false;
            }
        }

        [Browsable(false)]
        public SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy
        {
            // Each non-null proxy gets EquipmentChanged attached to its
            // CompleteConnectAllController event.
            set
            {
                _serverProxy = value;
                if (_serverProxy != null)
                {
                    _serverProxy.CompleteConnectAllController += EquipmentChanged;
                }
            }
        }

        /// <summary>
        /// After all controllers connect, refreshes each loaded screen's PortDic for the selected
        /// port. The two skip card types are excluded, and any exception is logged instead of
        /// thrown.
        /// </summary>
        private void EquipmentChanged(object sender, EventArgs e)
        {
            try
            {
                _ledScreenList.ForEach(screen =>
                {
                    if (screen == null)
                    {
                        return;
                    }
                    if (screen.HWDeviceType != PortDicSkipCardTypeA && screen.HWDeviceType != PortDicSkipCardTypeB)
                    {
                        screen.PortDic = CustomTransform.GetSelectPortCount(_serverProxy, _selectedPortName);
                    }
                });
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.ToString());
            }
        }

        [Browsable(false)]
        public SenderProperty SenderProp
        {
            get
            {
                return _senderProp;
            }
            // Demo mode is pushed along with the sender property only when the current device type
            // supports mode types; the sender property itself always goes to every loaded screen.
            set
            {
                _senderProp = value;
                Application.DoEvents();
                for (int i = 0; i < _ledScreenList.Count; i++)
                {
                    if (_ledScreenList[i] != null)
                    {
                        if (CustomTransform.HaveModeType(_hwDeviceType))
                        {
                            _ledScreenList[i].IsDemoMode = _isDemoMode;
                        }
                        _ledScreenList[i].SenderProp = _senderProp;
                    }
                }
            }
        }

        [Browsable(false)]
        public ScanBoardProperty ScanBoardProp
        {
            get
            {
                return _scanBoardProp;
            }
            set
            {
                // Reapplies language strings after the scan-board property changes.
                _scanBoardProp = value;
                UpdateLanguage(Form_LEDScreenConfig.LanguageFileName, Form_LEDScreenConfig.ProxyLangName);
            }
        }

        [Browsable(false)]
        public GraphicsDVIPortInfo GraphicsDVIInfo
        {
            get
            {
                return _graphicsDviInf;
            }
            // The DVI info is shared with each loaded screen control; null entries in
            // _ledScreenList are skipped.
            set
            {
                _graphicsDviInf = value;
                for (int i = 0; i < _ledScreenList.Count; i++)
                {
                    if (_ledScreenList[i] != null)
                    {
                        _ledScreenList[i].GraphicsDviInf = _graphicsDviInf;
                    }
                }
            }
        }

        [Browsable(false)]
        public List<SenderRedundancyInfo> SenderReduInfoList
        {
            get
            {
                return _senderReduInfoList;
            }
            // Each loaded screen receives the same list instance, not a copy.
            set
            {
                _senderReduInfoList = value;
                for (int i = 0; i < _ledScreenList.Count; i++)
                {
                    if (_ledScreenList[i] != null)
                    {
                        _ledScreenList[i].SenderReduInfoList = value;
                    }
                }
            }
        }

        [Browsable(false)]
        public List<SenderModulationInfo> SenderModulationInfoList
        {
            get
            {
                return new List<SenderModulationInfo>();
            }
            set
            {
            }
        }

        public bool IsDemoMode
        {
            // Pushed to every loaded screen, then the sender IPs are fetched again.
            set
            {
                _isDemoMode = value;
                for (int i = 0; i < _ledScreenList.Count; i++)
                {
                    if (_ledScreenList[i] != null)
                    {
                        _ledScreenList[i].IsDemoMode = value;
                    }
                }
                GetSenderIps();
            }
        }

        public bool IsTestMode
        {
            set
            {
                _isTestMode = value;
            }
        }

        [Browsable(false)]
        public string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                // Changing away from a non-empty port name destroys every screen UI and empties
                // _ledScreenList. The first assignment from the empty initial name keeps them.
                if (_selectedPortName != value && _selectedPortName != "")
                {
                    _bClickUpdata = false;
                    SystemLogCtrl.Info("_bClickUpdata：false");
                    for (int i = 0; i < _ledScreenList.Count; i++)
                    {
                        DestroyScreenUiAt(i);
                    }
                    _ledScreenList.Clear();
                }
                _selectedPortName = value;
            }
        }

        [Browsable(false)]
        public SaveDataToHWInfo SaveDataToHW
        {
            get
            {
                return _saveDataToHWInfo;
            }
            set
            {
                _saveDataToHWInfo = value;
            }
        }

        public bool IsSentScreenInfo
        {
            get
            {
                return _isSentScreenInfo;
            }
            set
            {
                _isSentScreenInfo = value;
            }
        }

        public int FrameRate
        {
            get
            {
                return _frameRate;
            }
            set
            {
                _frameRate = value;
            }
        }

        [Browsable(false)]
        public Dictionary<byte, bool> SenderSerdesPortInfoDic
        {
            get
            {
                return _senderSerdesPortInfoDic;
            }
            // A null value empties the existing dictionary instead of being stored, so the getter
            // never returns null.
            set
            {
                if (value == null)
                {
                    _senderSerdesPortInfoDic.Clear();
                    return;
                }
                _senderSerdesPortInfoDic = value;
            }
        }

        public event ScreenInfoChangedEventHandler ScreenInfoChangedEvent;

        public event SenderModulationInfoChangedEventHandler SenderModulationInfoChangedEvent;

        private void OnScreenInfoChanged(object sender, ScreenInfoChangedEventArgs e)
        {
            // Raised from another thread, the call is marshalled synchronously onto the UI thread
            // and re-enters this method there. The event is then raised only if it has
            // subscribers.
            if (InvokeRequired)
            {
                OnScreenInfoChangedDele dele = new OnScreenInfoChangedDele(OnScreenInfoChanged);
                Invoke(dele, new object[] { sender, e });
                return;
            }

            if (ScreenInfoChangedEvent != null)
            {
                ScreenInfoChangedEvent(sender, e);
            }
        }

        public Dictionary<int, int> SenderMode_H { get; set; }

        public bool SupportHDR10ScanGamma
        {
            get
            {
                return _supportHDR10ScanGamma;
            }
            // Every assignment triggers the upload, even when the value is unchanged.
            set
            {
                _supportHDR10ScanGamma = value;
                UploadScanHDR10Support();
            }
        }

        public bool SupportScanHDR10BitGamma
        {
            get
            {
                return _supportScanHDR10BitGamma;
            }
            // Every assignment triggers the upload, even when the value is unchanged.
            set
            {
                _supportScanHDR10BitGamma = value;
                UploadSenderHDR10Support();
            }
        }

        /// <summary>
        /// -1 means no previous screen; every screen switch resets it to -1.
        /// </summary>
        private int _previousScreenIndex = -1;
        /// <summary>
        /// Pool of reusable tab buttons; it only grows and its surplus is hidden.
        /// </summary>
        private readonly List<Button> _screenTabButtons = new List<Button>();
        private NSCardType _hwDeviceType = DefaultHWDeviceType;
        private List<SenderRedundancyInfo> _senderReduInfoList = new List<SenderRedundancyInfo>();
        private string _selectedPortName = string.Empty;
        private int _frameRate = 30;
        private Dictionary<byte, bool> _senderSerdesPortInfoDic = new Dictionary<byte, bool>();
        public Dictionary<HardwareFunctionManager.Mode.SendFunction, bool> SenderFunctionList = new Dictionary<HardwareFunctionManager.Mode.SendFunction, bool>();
        private LEDDisplyType _ledDisplayType = DefaultLEDDisplayType;
        /// <summary>
        /// Saved display info indexed by screen number; it can be the same list instance as
        /// _ledDisplayList after LedDisplayList is assigned.
        /// </summary>
        private List<ILEDDisplayInfo> _oldDisplayList = new List<ILEDDisplayInfo>();
        private List<ILEDDisplayInfo> _ledDisplayList = new List<ILEDDisplayInfo>();
        /// <summary>
        /// Loaded screen controls; entries may be null, so every loop over it checks for null.
        /// </summary>
        private List<UC_LEDScreen> _ledScreenList = new List<UC_LEDScreen>();
        private List<CheckScreenInfo> _checkScreenInfoList = new List<CheckScreenInfo>();
        /// <summary>
        /// Replaced with the configured maximum when the count combo is initialised.
        /// </summary>
        private int _maxLEDDisplayCount = 64;
        private Dictionary<byte, SyncVideoData> _syncVideoData = new Dictionary<byte, SyncVideoData>();
        private Dictionary<byte, List<UC_LEDScreen>> _readVideoData = new Dictionary<byte, List<UC_LEDScreen>>();
        private bool _isMappingOpen = true;
        /// <summary>
        /// Stays -1 except after a current-only collection, which stores the sent screen's index.
        /// </summary>
        private int _hwSendScreenIndex = -1;
        private List<EquipmentStateInfo> _portListInfo = new List<EquipmentStateInfo>();
        private bool _isSaveToHWSuccessful = true;
        private object _isReduOrScreenInfoCpMetuc = new object();

        public UC_LEDScreen_Multiply(bool _IsPingBossReloadShow = false)
        {
            // The designer controls must exist before the combo and tab bar are touched, so
            // InitializeComponent runs first.
            InitializeComponent();
            IsPingBossReloadShow = _IsPingBossReloadShow;
            InitLEDDisplayCountCombo();
            // The model starts with one screen selected before the first tab-bar refresh.
            _screenCount = 1;
            _currentScreenIndex = 0;
            RebuildCurrentScreenComboItems();
            LayoutCurrentScreenNavBar();
            ApplySendCurrentScreenLanguage();
        }

        /// <summary>读取配置中的最大屏数，无效时使用默认值。</summary>
        private int GetMaxLEDDisplayCount()
        {
            // Accepts only a positive value that parses as a short. For example, "128" gives 128,
            // while "0", "-5", "abc" or "40000" (too big for short) give
            // DefaultMaxLEDDisplayCount.
            string setting = Nova.Lct.Framework.Common.Config.Config.GetSetting("LEDScreenConfigNum");
            short count;
            if (!string.IsNullOrEmpty(setting) && short.TryParse(setting, out count) && count > 0)
            {
                return count;
            }
            return DefaultMaxLEDDisplayCount;
        }

        private void InitLEDDisplayCountCombo()
        {
            _maxLEDDisplayCount = GetMaxLEDDisplayCount();
            comboBox_LEDDisplayCount.Items.Clear();
            // Fills the combo with the counts 1 through the configured maximum.
            for (int count = 1; count <= _maxLEDDisplayCount; count++)
            {
                comboBox_LEDDisplayCount.Items.Add(count);
            }
            comboBox_LEDDisplayCount.ImeMode = ImeMode.Disable;
            // Input length is limited to the digits of the maximum. For example, 64 allows 2
            // characters.
            comboBox_LEDDisplayCount.MaxLength = _maxLEDDisplayCount.ToString().Length;
            // Index 0 selects a count of 1, matching the one-screen start set in the constructor.
            comboBox_LEDDisplayCount.SelectedIndex = 0;
        }
    }
}
