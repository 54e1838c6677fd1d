/*
 * Base for per-control language packages. UpdateLanguage applies language files to a control or
 * its parent form on the UI thread. Derived classes then call InitHashTable to load named sections
 * into tables kept by name. Translate, GetHashTable and the count members read those tables,
 * falling back to defaults when a table or key is missing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections;


using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;


namespace SyveTra.GigabitSystem.ChipToolChainML
{
    /// <summary> 窗口语言包 </summary>
    public abstract class LanguagePackageBase
    {
        /// <summary>
        /// Must not be null: UpdateLanguage reads InvokeRequired on it straight away.
        /// </summary>
        protected UserControl _innerControl = null;
        /// <summary> 哈希表容器，key是 表名称，value是 哈希表实例 </summary>
        readonly ConcurrentDictionary<string, Hashtable> _hashTableSet = new ConcurrentDictionary<string, Hashtable>();

        public LanguagePackageBase(UserControl userControl)
        {
            _innerControl = userControl;
        }

        /// <summary>
        /// Returns true in every branch. The derived override decides what else to load.
        /// </summary>
        public virtual bool UpdateLanguage(params string[] lanFileNames)
        {
            if (_innerControl.InvokeRequired)
            {
                // Re-runs itself on the control's UI thread and blocks until that finishes. On the
                // UI thread, InvokeRequired is false and the else branch runs.
                _innerControl.Invoke(new Action(() => UpdateLanguage(lanFileNames)));
            }
            else
            {
                // When the control sits on a form, the files are applied to the whole form;
                // otherwise only to the control. Files are applied in the order given.
                if (_innerControl.ParentForm != null)
                {
                    foreach (var languageFile in lanFileNames)
                    {
                        MultiLanguageUtils.UpdateLanguage(languageFile, _innerControl.ParentForm);
                    }
                }
                else
                {
                    foreach (var languageFile in lanFileNames)
                    {
                        MultiLanguageUtils.UpdateLanguage(languageFile, _innerControl);
                    }
                }
            }
            return true;
        }

        /// <summary> 初始化哈希表节点 </summary>
        /// <param name="tableName"> 新哈希表的节点名称 </param>
        /// <param name="langFileName"> 语言文件名 </param>
        /// <param name="formName"> 语言文件中的特定的码表名 </param>
        /// <returns> 是否成功 </returns>
        protected bool InitHashTable(string tableName, string langFileName, string formName)
        {
            Hashtable table;
            // When the section cannot be read, nothing changes: any table already stored under
            // this name stays in place.
            if (MultiLanguageUtils.ReadLanguageResource(langFileName, formName, out table))
            {
                // A second load under the same name replaces the earlier table rather than
                // failing.
                _hashTableSet.AddOrUpdate(tableName,
                    table,
                    (key, oldVal) => table);
                return true;
            }
            return false;
        }

        /// <summary> 获取指定名称的哈希表 </summary>
        /// <param name="tableName"> 表名称 </param>
        /// <param name="hashtable"> 输出哈希表实例 </param>
        protected bool GetHashTable(string tableName, out Hashtable hashtable)
        {
            // Missing names give a null table and false instead of throwing.
            if (_hashTableSet.ContainsKey(tableName))
            {
                hashtable = _hashTableSet[tableName];
                return true;
            }
            else
            {
                hashtable = null;
                return false;
            }
        }

        /// <summary> 翻译指定名称的关键词 </summary>
        /// <param name="tableName"> 表名称 </param>
        /// <param name="keyName"> 关键词 </param>
        /// <param name="resultStr"> 翻译后的字符串 </param>
        /// <param name="defaultStr"> 如无语言包相关项时，使用的默认字符串 </param>
        /// <returns> 是否成功 </returns>
        public bool Translate(string tableName, string keyName, out string resultStr, string defaultStr = "Unknown String")
        {
            // Example: Translate("MainTable", "Close", out s, "关闭") sets s to "关闭" and returns
            // false when "MainTable" was never loaded or lacks the key.
            if (!_hashTableSet.ContainsKey(tableName))
            {
                resultStr = defaultStr;
                return false;
            }
            else
            {
                var tb = _hashTableSet[tableName];
                if (!CustomTransform.GetLanguageString(keyName, tb, out resultStr))
                {
                    resultStr = defaultStr;
                    return false;
                }
            }
            return true;
        }

        /// <summary> 当前容器总数 </summary>
        public int TablesCount { get => _hashTableSet.Count; }

        /// <summary> 获取指定表里元素数 </summary>
        public int GetTableItemsCount(string tableName)
        {
            // Returns 0 both for an unknown table name and for a loaded but empty table.
            if (_hashTableSet.ContainsKey(tableName))
            {
                return _hashTableSet[tableName].Count;
            }
            return 0;
        }
    }
}
