using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 入金予定額の変更（この画面はまだ空です）
    /// </summary>
    public class FormModRyokin : Form
    {
        public FormModRyokin()
        {
            Text = "入金予定額の変更";
        }
    }
}
