using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客別料金種別登録（水道）（この画面はまだ空です）
    /// </summary>
    public class FormRateCstm : Form
    {
        public FormRateCstm()
        {
            Text = "顧客別料金種別登録（水道）";
        }
    }
}
