using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 振替結果（この画面はまだ空です）
    /// </summary>
    public class FormKekka : Form
    {
        public FormKekka() : this("")
        {
        }

        public FormKekka(string mode)
        {
            Text = "振替結果";
        }
    }
}
