using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// ハンディからの取込（この画面はまだ空です）
    /// </summary>
    public class FormFromHandy : Form
    {
        public FormFromHandy(string mode)
        {
            Text = "ハンディからの取込";
        }
    }
}
