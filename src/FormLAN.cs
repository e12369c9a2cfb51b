using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// LAN 転送（この画面はまだ空です）
    /// </summary>
    public class FormLAN : Form
    {
        public int cstm1, cstm2, cstm3, cstm4, cstm5, cstm6;

        public FormLAN(string mode)
        {
            Text = "LAN 転送";
        }
    }
}
