using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 顧客の住所登録（この画面はまだ空です）
    /// </summary>
    public class FormAddressMenu : Form
    {
        public FormAddressMenu()
        {
            Text = "顧客の住所登録";
        }
    }
}
