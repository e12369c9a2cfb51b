using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 宛名シールの印刷（この画面はまだ空です）
    /// </summary>
    public class FormAtena : Form
    {
        public FormAtena()
        {
            Text = "宛名シールの印刷";
        }
    }
}
