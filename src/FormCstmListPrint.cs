using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客リストの印刷（この画面はまだ空です）
    /// </summary>
    public class FormCstmListPrint : Form
    {
        public FormCstmListPrint()
        {
            Text = "顧客リストの印刷";
        }
    }
}
