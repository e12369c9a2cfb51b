using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class AboutBox1
    {
        private IContainer components = null;

        private Label labelProductName;
        private Label labelVersion;
        private Button okButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            //
            // labelProductName
            //
            this.labelProductName.Location = new Point(20, 20);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(300, 24);
            this.labelProductName.TabIndex = 0;
            //
            // labelVersion
            //
            this.labelVersion.Location = new Point(20, 52);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(300, 24);
            this.labelVersion.TabIndex = 1;
            //
            // okButton
            //
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(220, 90);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(100, 32);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            //
            // AboutBox1
            //
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(340, 134);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
        }
    }
}
