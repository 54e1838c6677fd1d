/*
 * Lets the user edit up to eight custom notes, one per text box, and returns them through
 * CustomList. The caller sets CustomList before the form is shown, and on Load InitEditTextBox
 * shows one box per existing entry, with the add button only on the last shown box. The shared add
 * and delete handlers serve all eight boxes and tell them apart by each box's Tag, 0 to 7, which
 * matches its position in _editList. Deleting repacks the remaining values into the leading boxes.
 * The OK handler rebuilds CustomList from the visible boxes, trimming each value and rejecting
 * empty, repeated, reserved or over-64-character entries.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Nova.Resource.Language;
using Nova.Windows.Forms;

namespace Nova.FuncCard.UI
{
    /// <summary>
    /// 自定义PLC备注窗口
    /// </summary>
    public partial class Frm_CustomPLCNotice : Form
    {
        #region 成员变量
            #region 自定义备注列表
            /// <summary>
            /// Holds the notes both in and out. The setter stores the caller's list itself, so the
            /// Clear calls in the OK and Cancel handlers empty that same instance before it is
            /// rebuilt or abandoned.
            /// </summary>
            private List<string> _custonList = new List<string>();
            public List<string> CustomList
            {
                get
                {
                    return _custonList;
                }
                set
                {
                    _custonList = value;
                }
            }
            #endregion
            #region 备注输入框列表
            /// <summary>
            /// The eight boxes in display order. The constructor adds them so that position i holds
            /// the box whose Tag is i, which SetAddString and SetNextVisibleFalse rely on when they
            /// mix list positions and Tag values.
            /// </summary>
            private List<Nova.Control.CheakBoxEdit.EditTextBox> _editList = new List<Nova.Control.CheakBoxEdit.EditTextBox>();
            #endregion
            #region 固定线路列表
            /// <summary>
            /// Values no note may equal. The OK handler compares each trimmed entry against these
            /// with an exact, case-sensitive match and reports a hit as a repeat.
            /// </summary>
            private List<string> _fixedItem = new List<string>() { "请选择", "屏幕电源" };
            #endregion 固定线路列表
        #endregion

        #region 构造函数
            public Frm_CustomPLCNotice()
            {
                // Must run first, because it creates the boxes that the following lines subscribe
                // to and add to _editList.
                InitializeComponent();
                #region 初始化事件
                // All eight boxes share the same two handlers, which read the sender's Tag to
                // learn which box was clicked. Each box's designer Tag must therefore stay equal
                // to its position in this list.
                this.editTextBox_one.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_one.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_one);

                this.editTextBox_two.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_two.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_two);

                this.editTextBox_three.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_three.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_three);

                this.editTextBox_four.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_four.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_four);

                this.editTextBox_five.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_five.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_five);

                this.editTextBox_six.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_six.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_six);

                this.editTextBox_seven.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_seven.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_seven);

                this.editTextBox_eight.OnAddButtonClick += new EventHandler(EditTextBox_one_OnAddButtonClick);
                this.editTextBox_eight.OnDelButtonClick += new EventHandler(EditTextBox_one_OnDelButtonClick);
                this._editList.Add(this.editTextBox_eight);
                #endregion 初始化事件
                // Applies the language file right after construction; the Load handler applies it
                // again before the boxes are filled.
                MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
            }
        #endregion

        #region 函数
            #region 初始化备注控件
            /// <summary>
            /// 初始化备注控件 显示值
            /// </summary>
            private void InitEditTextBox()
            {
                // First resets to the empty state: only the first box is shown and every note
                // label is hidden, so boxes left over from an earlier state do not remain visible.
                Action action = () =>
                {
                    editTextBox_one.Visible = true;
                    label_Way1Note.Visible = false;

                    editTextBox_two.Visible = false;
                    label_Way2Note.Visible = false;

                    editTextBox_three.Visible = false;
                    label_Way3Note.Visible = false;

                    editTextBox_four.Visible = false;
                    label_Way4Note.Visible = false;

                    editTextBox_five.Visible = false;
                    label_Way5Note.Visible = false;

                    editTextBox_six.Visible = false;
                    label_Way6Note.Visible = false;

                    editTextBox_seven.Visible = false;
                    label_Way7Note.Visible = false;

                    editTextBox_eight.Visible = false;
                    label_Way8Note.Visible = false;

                    // Each entry then shows its box, fills in its text and takes the add button
                    // from the previous box, so only the last filled box keeps it. For a
                    // three-entry list, boxes one to three are shown with those texts and only box
                    // three shows the add button. Entries past the eighth match no case and are
                    // left out.
                    if (_custonList != null && _custonList.Count > 0)
                    {
                        for (int index = 0; index < _custonList.Count; index++)
                        {
                            // index + 1 is the one-based box number. Each case also hides the box
                            // after it, which the reset above has already done.
                            switch (index + 1)
                            {
                                case 1:
                                    label_Way1Note.Visible = false;
                                    label_Way2Note.Visible = false;

                                    editTextBox_one.Visible = true;
                                    editTextBox_two.Visible = false;

                                    editTextBox_one.ADDVisible = true;
                                    editTextBox_one.Text = _custonList[index];
                                    break;
                                case 2:
                                    label_Way2Note.Visible = false; ;
                                    label_Way3Note.Visible = false;

                                    editTextBox_one.ADDVisible = false;
                                    editTextBox_two.Visible = true;
                                    editTextBox_three.Visible = false;

                                    editTextBox_two.ADDVisible = true;
                                    editTextBox_two.Text = _custonList[index];
                                    break;
                                case 3:
                                    label_Way3Note.Visible = false;
                                    label_Way4Note.Visible = false;

                                    editTextBox_two.ADDVisible = false;
                                    editTextBox_three.Visible = true;
                                    editTextBox_four.Visible = false;

                                    editTextBox_three.ADDVisible = true;
                                    editTextBox_three.Text = _custonList[index];
                                    break;
                                case 4:
                                    label_Way4Note.Visible = false;
                                    label_Way5Note.Visible = false;

                                    editTextBox_three.ADDVisible = false;
                                    editTextBox_four.Visible = true;
                                    editTextBox_five.Visible = false;

                                    editTextBox_four.ADDVisible = true;
                                    editTextBox_four.Text = _custonList[index];
                                    break;
                                case 5:
                                    label_Way5Note.Visible = false;
                                    label_Way6Note.Visible = false;

                                    editTextBox_four.ADDVisible = false;
                                    editTextBox_five.Visible = true;
                                    editTextBox_six.Visible = false;

                                    editTextBox_five.ADDVisible = true;
                                    editTextBox_five.Text = _custonList[index];
                                    break;
                                case 6:
                                    label_Way6Note.Visible = false;
                                    label_Way7Note.Visible = false;

                                    editTextBox_five.ADDVisible = false;
                                    editTextBox_six.Visible = true;
                                    editTextBox_seven.Visible = false;

                                    editTextBox_six.ADDVisible = true;
                                    editTextBox_six.Text = _custonList[index];
                                    break;
                                case 7:
                                    label_Way7Note.Visible = false;
                                    label_Way8Note.Visible = false;

                                    editTextBox_six.ADDVisible = false;
                                    editTextBox_seven.Visible = true;
                                    editTextBox_eight.Visible = false;

                                    editTextBox_seven.ADDVisible = true;
                                    editTextBox_seven.Text = _custonList[index];
                                    break;
                                // The eighth box is the last one, so once it is filled no box
                                // shows an add button.
                                case 8:
                                    label_Way7Note.Visible = false;
                                    label_Way8Note.Visible = false;

                                    editTextBox_eight.ADDVisible = false;
                                    editTextBox_seven.ADDVisible = false;
                                    editTextBox_eight.Visible = true;

                                    editTextBox_eight.Text = _custonList[index];
                                    break;
                            }
                        }
                    }
                };                
                // Runs the changes on the UI thread: through Invoke when called from another
                // thread, and directly otherwise.
                if (this.InvokeRequired) this.Invoke(new MethodInvoker(() => { action(); }));
                else action();
            }
            #endregion
            #region 获取定制名称添加按钮点击按钮TAG
            /// <summary>
            /// 获取定制名称添加按钮点击按钮TAG
            /// </summary>
            private int GetAddButtonTag()
            {
                // Walks the boxes in order and stops at the first hidden one, returning its Tag
                // minus one. If box four (Tag 3) is the first hidden box, the result is 2; if box
                // one is hidden, the result is -1. When every box is visible, it returns 0.
                foreach (Nova.Control.CheakBoxEdit.EditTextBox edit in _editList)
                {
                    if (!edit.Visible)
                    {
                        return int.Parse(edit.Tag.ToString()) - 1;
                    }
                }
                return 0;
            }
            #endregion 
            #region 获取自定义线路列表值
            private List<string> GetAddString()
            {
                List<string> retvalue = new List<string>();
                // Collects the text of the visible boxes in display order, without trimming. The
                // delete handler takes this snapshot after hiding the clicked box, so the deleted
                // value is already gone and the values after it are kept.
                foreach (Nova.Control.CheakBoxEdit.EditTextBox edit in _editList)
                {
                    if (edit.Visible)
                    {
                        retvalue.Add(edit.Text);
                    }
                }
                return retvalue;
            }
            #endregion
            #region 添加自定义线路到备注
            private void SetAddString(List<string> setlist)
            {
                // Packs the values into the leading boxes, one per entry, so setlist must hold at
                // most eight items. Boxes past setlist.Count are not touched here; the delete
                // handler hides them first through SetNextVisibleFalse.
                for (int index = 0; index < setlist.Count; index++)
                {
                    this._editList[index].Visible = true;
                    this._editList[index].Text = setlist[index];
                    //自定义PLC备注界面每个设置文本框的减号按钮都要显示
                    this._editList[index].DElVisible = true;
                    // Only the last filled box gets the add button, and not when it is the eighth
                    // (index 7), since no box follows it.
                    if (index == setlist.Count - 1 && index < 7)
                    {
                        this._editList[index].ADDVisible = true;
                    }
                    else
                    {
                        this._editList[index].ADDVisible = false;
                    }
                }
            }
            #endregion
            #region 除了自定义备注设置可见
            private void SetNextVisibleFalse(int index)
            {
                // Hides every box whose Tag is at least index, except the box at position 0, which
                // keeps its current visibility. With index 2, boxes three to eight are hidden.
                for (int i = 0; i < this._editList.Count; i++)
                {
                    if (int.Parse(this._editList[i].Tag.ToString()) >= index && i > 0)
                    {
                        this._editList[i].Visible = false;
                    }
                }
            }
            #endregion 除了自定义备注设置可见
        #endregion 函数

        #region 控件事件函数
        #region 控件减号按钮
        /// <summary>
        /// Removes one note and shifts the notes after it up by one box. Trace with boxes one to
        /// four holding A, B, C, D and the minus clicked on box three (Tag 2): box three is hidden,
        /// the snapshot is A, B, D, boxes three to eight are hidden, and SetAddString refills boxes
        /// one to three with A, B, D, giving box three the add button.
        /// </summary>
        private void EditTextBox_one_OnDelButtonClick(object sender, EventArgs e)
        {
            Nova.Control.CheakBoxEdit.EditTextBox edit = sender as Nova.Control.CheakBoxEdit.EditTextBox;
            if (edit != null)
            {
                // The designer Tags are "0" to "7"; a Tag that is not a number would make
                // int.Parse throw.
                int index = int.Parse(edit.Tag.ToString());
                switch (index)
                {
                    case 0:
                        // The first box is not hidden while it is the only one shown. Its text is
                        // cleared instead, so a box always remains to type into.
                        if (this.GetVisibleCount() == 1)
                        {
                            editTextBox_one.Text = "";
                        }
                        else
                        {
                            editTextBox_one.Visible = false;
                        }
                        label_Way1Note.Visible = false;
                        break;
                    case 1:
                        editTextBox_two.Visible = false;
                        label_Way2Note.Visible = false;
                        break;
                    case 2:
                        label_Way3Note.Visible = false;
                        editTextBox_three.Visible = false;
                        break;
                    case 3:
                        label_Way4Note.Visible = false;
                        editTextBox_four.Visible = false;
                        break;
                    case 4:
                        label_Way5Note.Visible = false; ;
                        editTextBox_five.Visible = false;
                        break;
                    case 5:
                        label_Way6Note.Visible = false;
                        editTextBox_six.Visible = false;
                        break;
                    case 6:
                        label_Way7Note.Visible = false;
                        ; editTextBox_seven.Visible = false;
                        break;
                    case 7:
                        label_Way8Note.Visible = false;
                        editTextBox_eight.Visible = false;
                        break;
                }
                // Order matters here. The snapshot must be taken after the clicked box is hidden
                // and before SetNextVisibleFalse hides the trailing boxes, or their values would
                // be lost.
                List<string> adstrList = this.GetAddString();
                this.SetNextVisibleFalse(index);
                // When the only box was cleared, the snapshot holds one empty string, so the first
                // box is refilled with empty text and keeps its add button.
                if (adstrList.Count > 0)
                {
                    this.SetAddString(adstrList);
                }
            }
        }
        #endregion
        #region 控件加号按钮
        /// <summary>
        /// Shows the box after the clicked one, empties and focuses it, and moves the add button to
        /// it. The new box keeps the add button only when the box after it is still hidden. A click
        /// on the eighth box (Tag 7) matches no case, since no box follows it.
        /// </summary>
        private void EditTextBox_one_OnAddButtonClick(object sender, EventArgs e)
        {
            Nova.Control.CheakBoxEdit.EditTextBox edit = sender as Nova.Control.CheakBoxEdit.EditTextBox;
            if (edit != null)
            {
                int index = int.Parse(edit.Tag.ToString());
                switch (index)
                {
                    case 0:
                        label_Way2Note.Visible = false;
                        editTextBox_two.Visible = true;
                        editTextBox_two.Text = "";
                        editTextBox_two.ADDVisible = !editTextBox_three.Visible;
                        editTextBox_one.ADDVisible = false;
                        editTextBox_two.Focus();
                        break;
                    case 1:
                        label_Way3Note.Visible = false;
                        editTextBox_three.Visible = true;
                        editTextBox_three.Text = "";
                        editTextBox_three.ADDVisible = !editTextBox_four.Visible;
                        editTextBox_two.ADDVisible = false;
                        editTextBox_three.Focus();
                        break;
                    case 2:
                        label_Way4Note.Visible = false;
                        editTextBox_four.Visible = true;
                        editTextBox_four.Text = "";
                        editTextBox_four.ADDVisible = !editTextBox_five.Visible;
                        editTextBox_three.ADDVisible = false;
                        editTextBox_four.Focus();
                        break;
                    case 3:
                        label_Way5Note.Visible = false;
                        editTextBox_five.Visible = true;
                        editTextBox_five.Text = "";
                        editTextBox_five.ADDVisible = !editTextBox_six.Visible;
                        editTextBox_four.ADDVisible = false;
                        editTextBox_five.Focus();
                        break;
                    case 4:
                        label_Way6Note.Visible = false;
                        editTextBox_six.Visible = true;
                        editTextBox_six.Text = "";
                        editTextBox_six.ADDVisible = !editTextBox_seven.Visible;
                        editTextBox_five.ADDVisible = false;
                        editTextBox_six.Focus();
                        break;
                    case 5:
                        label_Way7Note.Visible = false;
                        editTextBox_seven.Visible = true;
                        editTextBox_seven.Text = "";
                        editTextBox_seven.ADDVisible = !editTextBox_eight.Visible;
                        editTextBox_six.ADDVisible = false;
                        editTextBox_seven.Focus();
                        break;
                    case 6:
                        label_Way8Note.Visible = false;
                        editTextBox_eight.Visible = true;
                        editTextBox_eight.Text = "";
                        // The eighth box never gets an add button, because no ninth box exists.
                        editTextBox_eight.ADDVisible = false;
                        editTextBox_seven.ADDVisible = false;
                        editTextBox_eight.Focus();
                        break;
                }
            }
        }
        #endregion
        #region 确认输入的备注是否有效
        /// <summary>
        /// Returns false for null, empty or more than 64 characters, and true otherwise.
        /// ToCharArray().Length equals the string's Length, so the limit counts UTF-16 code units.
        /// </summary>
        private bool VerifyText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            else
            {
                if (text.ToCharArray().Length > 64)
                    return false;
                else
                    return true;
            }
        }
        #endregion
        #region 获取可见的控件数量
        /// <summary>
        /// Counts the shown boxes. The delete handler and the OK handler both use this count to
        /// detect the case where only one box is shown.
        /// </summary>
        private int GetVisibleCount()
        {
            int Count = 0;
            for (int index = 0; index < this._editList.Count; index++)
            {
                if (_editList[index].Visible)
                    Count++;
            }
            return Count;
        }
        #endregion
        #region 确认并保存
        /// <summary>
        /// Rebuilds CustomList from scratch, checking the visible boxes in order from one to eight.
        /// It stops at the first failure, showing a message and leaving the form open. Because the
        /// list is cleared first, a failed check leaves it holding only the entries accepted before
        /// the failure.
        /// </summary>
        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            _custonList.Clear();
            if (editTextBox_one.Visible)
            {
                // TrimStart then TrimEnd removes surrounding white space, so " A " and "A" count
                // as the same note.
                string strtext = editTextBox_one.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    // A value matching an earlier accepted note or a reserved value is reported as
                    // a repeat. For entries " A " then "A", the second trims to A, is already in
                    // the list, and the second-box repeat message is shown.
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        // The length limit is checked after trimming, so surrounding spaces do not
                        // count toward the 64.
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_oneTooLength", "第一项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_oneRepeat", "第一项备注重复!");
                        return;
                    }
                }
                else
                {
                    // An empty first box is an error only when other boxes are shown. As the sole
                    // box, it means no notes, and the form closes with OK and an empty CustomList.
                    if (this.GetVisibleCount() > 1)
                    {
                        CustomMessageShow("editTextBox_one", "第一项备注为空!");
                    }
                    else 
                    {
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    return;
                }
            }
            // The remaining boxes go through the same checks, except that an empty value is always
            // an error.
            if (editTextBox_two.Visible)
            {
                string strtext = editTextBox_two.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_twoTooLength", "第二项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_twoRepeat", "第二项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_two", "第二项备注为空!");
                    return;
                }
            }
            if (editTextBox_three.Visible)
            {
                string strtext = editTextBox_three.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_threeTooLength", "第三项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_threeRepeat", "第三项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_three", "第三项备注为空!");
                    return;
                }
            }
            if (editTextBox_four.Visible)
            {
                string strtext = editTextBox_four.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_fourTooLength", "第四项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_fourRepeat", "第四项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_four", "第四项备注为空!");
                    return;
                }
            }
            if (editTextBox_five.Visible)
            {
                string strtext = editTextBox_five.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_fiveTooLength", "第五项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_fiveRepeat", "第五项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_five", "第五项备注为空!");
                    return;
                }
            }
            if (editTextBox_six.Visible)
            {
                string strtext = editTextBox_six.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_sixTooLength", "第六项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_sixRepeat", "第六项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_six", "第六项备注为空!");
                    return;
                }
            }
            if (editTextBox_seven.Visible)
            {
                string strtext = editTextBox_seven.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_sevenTooLength", "第七项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_sevenRepeat", "第七项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_seven", "第七项备注为空!");
                    return;
                }
            }
            if (editTextBox_eight.Visible)
            {
                string strtext = editTextBox_eight.Text.TrimStart().TrimEnd();
                if (!string.IsNullOrEmpty(strtext))
                {
                    if (!(_custonList.Contains(strtext) || _fixedItem.Contains(strtext)))
                    {
                        if (strtext.ToCharArray().Length > 64)
                        {
                            CustomMessageShow("editTextBox_eightTooLength", "第八项备注长度大于64个字符!");
                            return;
                        }
                        _custonList.Add(strtext);
                    }
                    else
                    {
                        CustomMessageShow("editTextBox_eightRepeat", "第八项备注重复!");
                        return;
                    }
                }
                else
                {
                    CustomMessageShow("editTextBox_eight", "第八项备注为空!");
                    return;
                }
            }
            // Reached only when every visible box has passed its checks, so CustomList now holds
            // all entries in display order.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
        #region 取消
        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            // This empties the same list the caller gave through CustomList, so after a cancel it
            // is empty rather than holding the original notes.
            _custonList.Clear();
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region 弹出提示窗口
        /// <summary>
        /// msgtype is the language key and definamessage the default text; both go to
        /// Frm_FuncCardManagement.GetLangControlText to get the text shown in a top-most box with
        /// only an OK button.
        /// </summary>
        private void CustomMessageShow(string msgtype, string definamessage)
        {
            CustomMessageBox.ShowTopMostCustomMessageBox(this
                , Frm_FuncCardManagement.GetLangControlText(msgtype, definamessage)
                , string.Empty
                , MessageBoxButtons.OK
                , MessageBoxIconType.Information);
        }
        #endregion 弹出提示窗口

        /// <summary>
        /// CustomList must be set before the form loads, because InitEditTextBox reads it here to
        /// build the boxes.
        /// </summary>
        private void Frm_CustomPLCNotice_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(Frm_FuncCardManagement.LanFileName, this);
            // Attaches the shared font adjuster once the language text is applied and before the
            // boxes are filled.
            Frm_FuncCardManagement.AdjusterFontObj.Attach(this);
            this.InitEditTextBox();
        }
        #endregion
    }
}
