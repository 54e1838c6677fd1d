using System.Collections;

namespace Nova.Resource.Language
{
    /// <summary>
    /// 多语言状态加载语言资源时的回调事件.
    /// </summary>
    /// <param name="sender">调用进程</param>
    /// <param name="hashtable">资源表.</param>
    public delegate void MultiLanguageHashtableEventHandler(object sender, Hashtable hashtable);

}
