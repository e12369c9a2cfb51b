using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客別料金種別登録（温泉）（この画面はまだ空です）
    /// </summary>
    public class FormRateCstmOnsen : Form
    {
        public FormRateCstmOnsen()
        {
            Text = "顧客別料金種別登録（温泉）";
        }
    }
}
