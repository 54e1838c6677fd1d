using System;
using ChipCommon.Enums;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Nova.PDLayer.Plugins.ChipCommon.Model;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// The mode-name dialog (ModeWindow) of the chip page's multi-mode list: a new mode
    /// (TransferState.Default) or a rename (any other state). OK hands back (true, a mode with the
    /// entered name and the given mode's index) through ReturnMode, which the page answers and
    /// closes the window from; Cancel hands back (false, null). An empty name is not handed back.
    /// Written from the callers in FrequencyCommonVM, as no file holds the dialog.
    /// </summary>
    public class ModeVM : ViewModelBase
    {
        private readonly ModeModel _mode;

        public Action<bool, ModeModel> ReturnMode { get; set; }

        public ModeVM(TransferState state, ModeModel mode)
        {
            _mode = mode ?? new ModeModel();
            modeName = _mode.ModeName;
            Title = state == TransferState.Default
                ? LangStrResource.ModeBase.GetLangStrEx("新建模式", "NewMode")
                : LangStrResource.ModeBase.GetLangStrEx("重命名模式", "RenameMode");
        }

        public string Title { get; }

        private string modeName;

        public string ModeName
        {
            get { return modeName; }
            set { Set(ref modeName, value); }
        }

        private RelayCommand btnOk;

        public RelayCommand BtnOk
        {
            get
            {
                return btnOk ?? (btnOk = new RelayCommand(() =>
                {
                    string name = ModeName?.Trim();
                    if (string.IsNullOrEmpty(name))
                    {
                        return;
                    }
                    ReturnMode?.Invoke(true, new ModeModel { Index = _mode.Index, ModeName = name });
                }));
            }
        }

        private RelayCommand btnCancel;

        public RelayCommand BtnCancel
        {
            get
            {
                return btnCancel ?? (btnCancel = new RelayCommand(() => ReturnMode?.Invoke(false, null)));
            }
        }
    }
}
