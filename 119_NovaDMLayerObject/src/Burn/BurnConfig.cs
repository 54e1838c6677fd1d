/*
 * Plain settings containers for a burn screen: BurnConfig records the selected tab plus one object
 * per mode (batch cabinet, batch module and single), and the batch classes hold start numbers,
 * sequence lists and file choices with no logic of their own.
 */
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Burn
{
    public class BurnConfig
    {
        public int SelectTab { get; set; }
        public BurnConfigBatchCab BatchCabConfig { get; set; }
        public BurnConfigBatchModule BatchModuleConfig { get; set; }

        public BurnConfigSingle SingleConfig { get; set; }
    }
    public class BurnConfigBatchCab
    {
        public bool IsBurnCab { get; set; }
        public bool IsBurnSeqNo { get; set; }
        /// <summary>
        /// UI模式 0 连续 1 序列
        /// </summary>
        public int GenerateMode { get; set; }
        public string SerialStartSeq { get; set; }
        public string CabStartNo { get; set; }

        /// <summary>
        /// No property in these classes has an initializer, so SeqNos and the other reference-typed
        /// values stay null until a reader or the UI assigns them.
        /// </summary>
        public List<string> SeqNos { get; set; }

        public int CharacterSelectedIndex { get; set; }

        public string SeqFile { get; set; }
        public bool IsBurnPreImage { get; set; }
        public string SelectedFileName { get; set; }
        public int RadioState { get; set; }
    }
    public class BurnConfigBatchModule
    {
        public bool IsBurnModule { get; set; }
        public bool IsBurnSeqNo { get; set; }
        public string ModulePrefix { get; set; }
        public string ModuleStartNo { get; set; }
        /// <summary>
        /// UI模式 0 连续 1 序列
        /// </summary>
        public int GenerateMode { get; set; }
        public List<string> SeqNos { get; set; }
        public int CharacterSelectedIndex { get; set; }
        public string SeqFile { get; set; }
        public bool IsUseN { get; set; }
    }
}
