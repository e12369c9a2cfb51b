using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客の登録（この画面はまだ空です）
    /// </summary>
    public class FormCstmReg : Form
    {
        public FormCstmReg(string mode)
        {
            Text = "顧客の登録";
        }
    }
}
