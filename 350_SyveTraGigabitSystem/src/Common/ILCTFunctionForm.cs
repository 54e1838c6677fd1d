using System;
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LCTFunctionForm接口
    /// </summary>
    public interface ILCTFunctionForm
    {
        /// <summary>
        /// 创建或修改当前窗体根据语言文件更换语言
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">语言文件中本窗体的代理名称</param>
        /// <returns>True成功，false失败</returns>
        Boolean UpdateLanguage(string langFileName, string proxyLangName);

        /// <summary>
        /// 创建或修改当前窗体根据字体文件更换字体
        /// </summary>
        /// <param name="windowFont">字体</param>
        /// <returns>True成功，false失败</returns>
        Boolean UpdateFont(Font windowFont);
    }
}
