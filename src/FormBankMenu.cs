using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 銀行の登録（この画面はまだ空です）
    /// </summary>
    public class FormBankMenu : Form
    {
        public FormBankMenu()
        {
            Text = "銀行の登録";
        }
    }
}
