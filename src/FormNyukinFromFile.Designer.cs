using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormNyukinFromFile
    {
        private IContainer components = null;

        private Label   label1;
        private TextBox tBxFile;
        private Button  btnRef;
        private Button  btnExec;
        private Button  btnClose;
        private Label   lblResult;
        private ListBox listBox1;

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
            this.label1    = new Label();
            this.tBxFile   = new TextBox();
            this.btnRef    = new Button();
            this.btnExec   = new Button();
            this.btnClose  = new Button();
            this.lblResult = new Label();
            this.listBox1  = new ListBox();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 60 );
            this.label1.Name     = "label1";
            this.label1.Text     = "結果ファイル";
            // tBxFile
            this.tBxFile.Location = new Point( 130, 56 );
            this.tBxFile.Name     = "tBxFile";
            this.tBxFile.Size     = new Size( 360, 23 );
            // btnRef
            this.btnRef.Location = new Point( 500, 53 );
            this.btnRef.Name     = "btnRef";
            this.btnRef.Size     = new Size( 69, 29 );
            this.btnRef.Text     = "参照";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click   += new System.EventHandler( this.btnRef_Click );
            // btnExec
            this.btnExec.Location = new Point( 130, 92 );
            this.btnExec.Name     = "btnExec";
            this.btnExec.Size     = new Size( 160, 30 );
            this.btnExec.Text     = "一括入金処理";
            this.btnExec.UseVisualStyleBackColor = true;
            this.btnExec.Click   += new System.EventHandler( this.btnExec_Click );
            // btnClose
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new System.EventHandler( this.btnClose_Click );
            // lblResult
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new Point( 12, 135 );
            this.lblResult.Name     = "lblResult";
            this.lblResult.Text     = "";
            // listBox1 (該当する顧客のないレコード)
            this.listBox1.Location = new Point( 12, 185 );
            this.listBox1.Name     = "listBox1";
            this.listBox1.Size     = new Size( 560, 200 );

            // FormNyukinFromFile
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 590, 400 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tBxFile );
            this.Controls.Add( this.btnRef );
            this.Controls.Add( this.btnExec );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.lblResult );
            this.Controls.Add( this.listBox1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormNyukinFromFile";
            this.Text = "結果ファイルから一括入金処理";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
