using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// CSV ファイルより取込（この画面はまだ空です）
    /// </summary>
    public class FormImport : Form
    {
        public FormImport()
        {
            Text = "CSV ファイルより取込";
        }
    }
}
