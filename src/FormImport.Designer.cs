using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormImport
    {
        private IContainer components = null;

        private Label   label1;
        private TextBox textBox1;
        private Button  btnRef;
        private Button  btnImport;
        private Button  buttonClose;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.label1      = new Label();
            this.textBox1    = new TextBox();
            this.btnRef      = new Button();
            this.btnImport   = new Button();
            this.buttonClose = new Button();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 15 );
            this.label1.Text     = "CSV ファイル（1 行 1 顧客、顧客登録と同じ項目順。登録済みの番号は取り込みません）";

            // textBox1
            this.textBox1.Location = new Point( 12, 45 );
            this.textBox1.Size     = new Size( 480, 23 );
            this.textBox1.TabIndex = 0;

            // btnRef
            this.btnRef.Location = new Point( 500, 43 );
            this.btnRef.Size     = new Size( 80, 28 );
            this.btnRef.TabIndex = 1;
            this.btnRef.Text     = "参　照";
            this.btnRef.Click   += new EventHandler( this.btnRef_Click );

            // btnImport
            this.btnImport.Location = new Point( 12, 85 );
            this.btnImport.Size     = new Size( 100, 30 );
            this.btnImport.TabIndex = 2;
            this.btnImport.Text     = "取　込";
            this.btnImport.Click   += new EventHandler( this.btnImport_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 122, 85 );
            this.buttonClose.Size     = new Size( 100, 30 );
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // FormImport
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize    = new Size( 600, 135 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.textBox1 );
            this.Controls.Add( this.btnRef );
            this.Controls.Add( this.btnImport );
            this.Controls.Add( this.buttonClose );
            this.Name          = "FormImport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text          = "CSV ファイルより取込";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
