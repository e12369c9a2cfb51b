using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormZanList
    {
        private IContainer components = null;

        private Button       buttonClose;
        private Button       btnPrint;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private Label        labelTotal;
        private System.Drawing.Printing.PrintDocument printDocument1;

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
            this.buttonClose    = new Button();
            this.btnPrint       = new Button();
            this.dataGridView1  = new DataGridView();
            this.Column1        = new DataGridViewTextBoxColumn();
            this.Column2        = new DataGridViewTextBoxColumn();
            this.Column3        = new DataGridViewTextBoxColumn();
            this.labelTotal     = new Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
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

            // btnPrint
            this.btnPrint.AutoSize = true;
            this.btnPrint.Location = new Point( 100, 12 );
            this.btnPrint.Name     = "btnPrint";
            this.btnPrint.Size     = new Size( 69, 29 );
            this.btnPrint.TabStop  = false;
            this.btnPrint.Text     = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click   += new System.EventHandler( this.btnPrint_Click );

            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly           = true;
            this.dataGridView1.RowHeadersVisible  = false;
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 } );
            this.dataGridView1.Location = new Point( 12, 55 );
            this.dataGridView1.Name     = "dataGridView1";
            this.dataGridView1.Size     = new Size( 520, 400 );
            this.Column1.HeaderText = "顧客番号";
            this.Column1.Width      = 100;
            this.Column2.HeaderText = "氏名";
            this.Column2.Width      = 250;
            this.Column3.HeaderText = "差引残";
            this.Column3.Width      = 140;
            this.Column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // labelTotal
            this.labelTotal.AutoSize = true;
            this.labelTotal.Location = new Point( 200, 465 );
            this.labelTotal.Name     = "labelTotal";

            // printDocument1
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.printDocument1_PrintPage );

            // FormZanList
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 545, 500 );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.btnPrint );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.labelTotal );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormZanList";
            this.Text = "残高リスト一覧";
            this.Load += new System.EventHandler( this.FormZanList_Load );
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
