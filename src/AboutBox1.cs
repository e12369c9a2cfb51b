/*
 * Shows the product name and version of the running assembly in the dialog. Both labels are filled
 * once, in the constructor.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// バージョン情報。製品名とバージョンはcsSuido.exeのアセンブリ属性から。
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            // InitializeComponent must run first, because the labels are created there.
            Assembly asm = Assembly.GetExecutingAssembly();
            labelProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            labelVersion.Text = "バージョン " + asm.GetName().Version;
        }
    }
}
