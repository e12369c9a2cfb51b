using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormJun
    {
        private IContainer components = null;

        private Label        label1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Button       btnSave;
        private Button       buttonClose;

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
            this.label1        = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column1       = new DataGridViewTextBoxColumn();
            this.Column2       = new DataGridViewTextBoxColumn();
            this.Column3       = new DataGridViewTextBoxColumn();
            this.btnSave       = new Button();
            this.buttonClose   = new Button();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 12 );
            this.label1.Text     = "検針順の欄に番号を入れて保存（小さい順に検針）";

            // dataGridView1
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 } );
            this.dataGridView1.Location = new Point( 12, 40 );
            this.dataGridView1.Size     = new Size( 460, 400 );
            this.dataGridView1.TabIndex = 0;
            this.Column1.HeaderText = "顧客番号";
            this.Column2.HeaderText = "氏名";
            this.Column2.Width      = 200;
            this.Column3.HeaderText = "検針順";

            // btnSave
            this.btnSave.Location = new Point( 490, 40 );
            this.btnSave.Size     = new Size( 90, 30 );
            this.btnSave.TabIndex = 1;
            this.btnSave.Text     = "保　存";
            this.btnSave.Click   += new EventHandler( this.btnSave_Click );

            // buttonClose
            this.buttonClose.Location = new Point( 490, 80 );
            this.buttonClose.Size     = new Size( 90, 30 );
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // FormJun
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize    = new Size( 600, 460 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.buttonClose );
            this.Name          = "FormJun";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text          = "検針順の設定";
            this.Load         += new EventHandler( this.FormJun_Load );
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
