using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客番号の変更、削除（この画面はまだ空です）
    /// </summary>
    public class FormCstmMvRm : Form
    {
        public FormCstmMvRm()
        {
            Text = "顧客番号の変更、削除";
        }
    }
}
