using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 入金予定の個別設定（この画面はまだ空です）
    /// </summary>
    public class FormNyukinPlanCstm : Form
    {
        public FormNyukinPlanCstm()
        {
            Text = "入金予定の個別設定";
        }
    }
}
