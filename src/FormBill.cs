using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 請求・領収の作成（この画面はまだ空です）
    /// </summary>
    public class FormBill : Form
    {
        public FormBill()
        {
            Text = "請求・領収の作成";
        }
    }
}
