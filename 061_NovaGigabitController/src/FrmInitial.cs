using System;
using System.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// The start-up splash FormMain shows while it loads (its background is Resource\main.jpg when present).
    /// </summary>
    public class FrmInitial : Form
    {
        public FrmInitial()
        {
            Name = "FrmInitial";
            FormBorderStyle = FormBorderStyle.None;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public void UpdateLanguage(string langFile, string protocolLangFile)
        {
            Nova.Resource.Language.MultiLanguageUtils.UpdateLanguage(langFile, this);
        }

        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            base.OnBackgroundImageChanged(e);
            if (BackgroundImage != null)
            {
                ClientSize = BackgroundImage.Size;
            }
        }
    }
}
