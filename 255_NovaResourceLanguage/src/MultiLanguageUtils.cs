/*
 * Translates a WinForms window by reading, from an XML language file, a table that maps lowercase
 * control names to display text for one form, then overwriting the Text of matching elements.
 * Those elements are the form itself, its context menus, child controls, tool strip items, menu
 * items and list view columns. Every UpdateLanguage overload funnels into the one taking a form
 * name, which reads the table and then walks the control tree recursively. Keys are lowercased
 * both when read and when looked up, so name matching ignores case. The single-argument
 * ReadLanguageResource only checks that the file parses as XML before wrapping the path in a
 * LanguageConfigItem.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Nova.Resource.Language
{
    public class MultiLanguageUtils
    {
        /// <summary>
        /// Raised only after a successful read, with the form name as sender and the filled table;
        /// a missing file returns before it fires.
        /// </summary>
        public static event MultiLanguageHashtableEventHandler ReadLanguageResourceFinished;

        /// <summary>
        /// Returns false with an empty table when the file is missing; result is assigned first so
        /// callers always get a table. XML load errors are not caught here and propagate after the
        /// reader is closed.
        /// </summary>
        public static bool ReadLanguageResource(string langResFile, string frmName, out System.Collections.Hashtable result)
        {
            result = new System.Collections.Hashtable();
            XmlReader r = null;
            if (!File.Exists(langResFile))
                return false;
            else
                r = new XmlTextReader(langResFile);
            try
            {
            XmlDocument docular = new XmlDocument();
            docular.Load(r);
            XmlNode root = docular.DocumentElement;
            //获取指定窗体的所有控件节点，此处可根据具体的情况进行xpath构建
            XmlNodeList listular = root.SelectNodes("Form[Name=" + ToXPathLiteral(frmName) + "]/Controls/Control");
            foreach (XmlNode node in listular)
            {
                try
                {
                    XmlNode name = node.SelectSingleNode("@name"); //控件的Name
                    XmlNode text = node.SelectSingleNode("@text"); //控件的text值
                    // When two controls share a name, the later one's text wins because the key is
                    // overwritten.
                    if (name != null && text != null)
                        result[name.InnerText.ToLower()] = text.InnerText;
                }
                catch (FormatException)
                {
                    continue;
                }
            }
            }
            finally
            {
                // r cannot be null here because the missing-file case returns before the try
                // block.
                r.Close();
            }

            if (ReadLanguageResourceFinished != null)
                ReadLanguageResourceFinished(frmName, result);
            return true;
        }

        /// <summary>
        /// Reads a language file as a whole: null when the file is missing or is no XML document.
        /// </summary>
        public static LanguageConfigItem ReadLanguageResource(string langResFile)
        {
            if (!File.Exists(langResFile))
                return null;
            try
            {
                // The parsed document is discarded; loading serves only to reject malformed files.
                new XmlDocument().Load(langResFile);
            }
            catch (XmlException)
            {
                return null;
            }
            return new LanguageConfigItem(langResFile);
        }

        /// <summary>
        /// XPath 1.0 string literals have no escape character, so the quote style is chosen from
        /// the content. For example, O'Neil becomes "O'Neil", and a'b"c becomes
        /// concat('a',"'",'b"c').
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null)
                return "''";
            if (!value.Contains("'"))
                return "'" + value + "'";
            if (!value.Contains("\""))
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        public static void UpdateLanguage(string langResFile, Control form)
        {
            UpdateLanguage(langResFile, form.Name, form);
        }
        public static void UpdateLanguage(string langResFile, Control form, string formName)
        {
            UpdateLanguage(langResFile, formName, form);
        }


        /// <summary>
        /// The file node is selected by langFormName, but the form's own title is looked up by
        /// form.Name, so the two may differ.
        /// </summary>
        public static void UpdateLanguage(string langResFile, string langFormName, Control form)
        {
            System.Collections.Hashtable table;
            if (ReadLanguageResource(langResFile, langFormName, out table))
            {
                if (table.Contains(form.Name.ToLower()))
                    form.Text = (string)table[form.Name.ToLower()];   //更改显示的文本值

                if (form.ContextMenuStrip != null)
                {
                    ContextMenuStrip cms = form.ContextMenuStrip;
                    UpdateMenuItems(cms.Items, table);
                }

                UpdateControls(form.Controls, table);//递归替换窗体上具体的控件的名称
            }
        }



        private static void UpdateControls(Control.ControlCollection controls, System.Collections.Hashtable table)
        {           
            foreach (Control c in controls)
            {
                try
                {
                    if (table.Contains(c.Name.ToLower()))
                        c.Text = (string)table[c.Name.ToLower()];   //更改显示的文本值

                    // These checks compare exact types, so a subclass of StatusStrip, ToolStrip,
                    // MenuStrip or ListView skips its branch while still getting its Text replaced
                    // and its children walked.
                    if (c.GetType() == typeof(System.Windows.Forms.StatusStrip))
                    {
                        UpdateToolStrip(c as ToolStrip, table);
                    }

                    if (c.GetType() == typeof(System.Windows.Forms.ToolStrip))
                    {
                        UpdateToolStrip(c as ToolStrip, table);
                    }

                    if (c.GetType() == typeof(System.Windows.Forms.MenuStrip))
                    {
                        MenuStrip ms = c as MenuStrip;
                        UpdateMenuItems(ms.Items, table);
                    }

                    if (c.GetType() == typeof(System.Windows.Forms.ListView))
                    {
                        UpdateListView(c as ListView, table);
                    }

                    if (c.ContextMenuStrip != null)
                    {
                        ContextMenuStrip cms = c.ContextMenuStrip;
                        UpdateMenuItems(cms.Items, table);// 替换菜单项文本
                    }

                    if (c.Controls != null)
                    {
                        UpdateControls(c.Controls, table);
                    }
                    else
                        continue;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                    continue;
                }
            }
        }

        private static void UpdateToolStrip(ToolStrip tool, System.Collections.Hashtable table)
        {
            foreach (ToolStripItem tsi in tool.Items)
            {
                if (table.Contains(tsi.Name.ToLower()))
                    tsi.Text = (string)table[tsi.Name.ToLower()];   //更改显示的文本值

                // Only exact ToolStripDropDownButton items have their drop-down lists walked;
                // other item kinds get just their own text.
                if (tsi.GetType() == typeof(System.Windows.Forms.ToolStripDropDownButton))
                {
                    ToolStripDropDownButton tddb = tsi as ToolStripDropDownButton;
                    if (tddb.HasDropDownItems)
                    {
                        UpdateMenuItems(tddb.DropDownItems, table);
                    }
                }
            }
        }

        private static void UpdateListView(ListView list, System.Collections.Hashtable table)
        {
            foreach (ColumnHeader col in list.Columns)
            {
                // Columns are keyed by a string Tag, so a column without one keeps its text.
                if (col.Tag is string && table.Contains(((string)col.Tag).ToLower()))
                    col.Text = (string)table[((string)col.Tag).ToLower()];   //更改显示的文本值
            }
        }

        private static void UpdateMenuItems(ToolStripItemCollection menuItems, System.Collections.Hashtable table)
        {
            foreach (ToolStripItem menu in menuItems)
            {
                // Separators and other non-menu items are skipped, along with anything nested
                // under them.
                ToolStripMenuItem menuItem = menu as ToolStripMenuItem;
                if (menuItem == null)
                    continue;
                try
                {
                    if (table.Contains(menuItem.Name.ToLower()))
                        menuItem.Text = (string)table[menuItem.Name.ToLower()];   //更改显示的文本值

                    if (menuItem.HasDropDownItems)
                        UpdateMenuItems(menuItem.DropDownItems, table);//递归查找菜单项下的菜单选项
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
    }
}
