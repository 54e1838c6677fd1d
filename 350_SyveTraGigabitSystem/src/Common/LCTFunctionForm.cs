/*
 * Two small contracts: one copies state into another object, the other updates a form's language
 * and font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.Common
{
    public interface ICopy
    {
        bool CopyTo(Object obj);
    }

    public interface ILCTFunctionForm
    {
        bool UpdateLanguage(string langFileName, string proxyLangName);

        bool UpdateFont(Font windowFont);
    }
}
