using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormNyukinPlanCstm
    {
        private IContainer components = null;

        private Button       buttonClose;
        private Button       btnSave;
        private Label        label1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn  Column1;
        private DataGridViewTextBoxColumn  Column2;
        private DataGridViewCheckBoxColumn Column3;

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
            this.buttonClose   = new Button();
            this.btnSave       = new Button();
            this.label1        = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column1       = new DataGridViewTextBoxColumn();
            this.Column2       = new DataGridViewTextBoxColumn();
            this.Column3       = new DataGridViewCheckBoxColumn();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // buttonClose
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 69, 29 );
            this.buttonClose.TabStop  = false;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new System.EventHandler( this.buttonClose_Click );

            // btnSave
            this.btnSave.AutoSize = true;
            this.btnSave.Location = new Point( 100, 12 );
            this.btnSave.Name     = "btnSave";
            this.btnSave.Size     = new Size( 69, 29 );
            this.btnSave.Text     = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click   += new System.EventHandler( this.btnSave_Click );

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 190, 18 );
            this.label1.Name     = "label1";
            this.label1.Text     = "翌月に印を付けた顧客は入金予定額を前月残にします";

            // dataGridView1
            this.dataGridView1.AllowUserToAddRows    = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible     = false;
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 } );
            this.dataGridView1.Location = new Point( 12, 55 );
            this.dataGridView1.Name     = "dataGridView1";
            this.dataGridView1.Size     = new Size( 520, 400 );
            this.Column1.HeaderText = "顧客番号";
            this.Column1.ReadOnly   = true;
            this.Column1.Width      = 100;
            this.Column2.HeaderText = "氏名";
            this.Column2.ReadOnly   = true;
            this.Column2.Width      = 250;
            this.Column3.HeaderText = "翌月";
            this.Column3.Width      = 80;

            // FormNyukinPlanCstm
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 640, 470 );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.dataGridView1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormNyukinPlanCstm";
            this.Text = "入金予定の個別設定";
            this.Load += new System.EventHandler( this.FormNyukinPlanCstm_Load );
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
