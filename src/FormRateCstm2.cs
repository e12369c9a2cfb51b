using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客別料金種別登録（下水道）（この画面はまだ空です）
    /// </summary>
    public class FormRateCstm2 : Form
    {
        public FormRateCstm2()
        {
            Text = "顧客別料金種別登録（下水道）";
        }
    }
}
