using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormKekka
    {
        private IContainer components = null;

        private ComboBox      comboBox1;
        private TextBox       tBxFile;
        private Button        btnRef;
        private Button        btnImport;
        private Button        btnPrint;
        private Button        btnClose;
        private DataGridView  dataGridView1;
        private PrintDocument printDocument1;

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
            this.comboBox1      = new ComboBox();
            this.tBxFile        = new TextBox();
            this.btnRef         = new Button();
            this.btnImport      = new Button();
            this.btnPrint       = new Button();
            this.btnClose       = new Button();
            this.dataGridView1  = new DataGridView();
            this.printDocument1 = new PrintDocument();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // comboBox1 (銀行)
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point( 100, 14 );
            this.comboBox1.Name     = "comboBox1";
            this.comboBox1.Size     = new Size( 240, 24 );
            this.comboBox1.SelectedIndexChanged += new System.EventHandler( this.comboBox1_SelectedIndexChanged );
            // tBxFile
            this.tBxFile.Location = new Point( 100, 14 );
            this.tBxFile.Name     = "tBxFile";
            this.tBxFile.Size     = new Size( 360, 23 );
            // btnRef
            this.btnRef.Location = new Point( 470, 12 );
            this.btnRef.Name     = "btnRef";
            this.btnRef.Size     = new Size( 69, 29 );
            this.btnRef.Text     = "参照";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click   += new System.EventHandler( this.btnRef_Click );
            // btnImport
            this.btnImport.Location = new Point( 545, 12 );
            this.btnImport.Name     = "btnImport";
            this.btnImport.Size     = new Size( 69, 29 );
            this.btnImport.Text     = "取込";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click   += new System.EventHandler( this.btnImport_Click );
            // btnPrint
            this.btnPrint.Location = new Point( 620, 12 );
            this.btnPrint.Name     = "btnPrint";
            this.btnPrint.Size     = new Size( 69, 29 );
            this.btnPrint.Text     = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click   += new System.EventHandler( this.btnPrint_Click );
            // btnClose
            this.btnClose.Location = new Point( 12, 12 );
            this.btnClose.Name     = "btnClose";
            this.btnClose.Size     = new Size( 69, 29 );
            this.btnClose.Text     = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click   += new System.EventHandler( this.btnClose_Click );
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows  = false;
            this.dataGridView1.ReadOnly            = true;
            this.dataGridView1.RowHeadersVisible   = false;
            this.dataGridView1.Location = new Point( 12, 52 );
            this.dataGridView1.Name     = "dataGridView1";
            this.dataGridView1.Size     = new Size( 680, 440 );
            this.dataGridView1.Columns.Add( "cstm", "顧客番号" );
            this.dataGridView1.Columns.Add( "name", "氏名" );
            this.dataGridView1.Columns.Add( "amount", "振替額" );
            this.dataGridView1.Columns.Add( "kekka", "振替結果" );
            this.dataGridView1.Columns[0].Width = 100;
            this.dataGridView1.Columns[1].Width = 240;
            this.dataGridView1.Columns[2].Width = 110;
            this.dataGridView1.Columns[3].Width = 180;
            this.dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // printDocument1
            this.printDocument1.PrintPage += new PrintPageEventHandler( this.printDocument1_PrintPage );

            // FormKekka
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 704, 504 );
            this.Controls.Add( this.comboBox1 );
            this.Controls.Add( this.tBxFile );
            this.Controls.Add( this.btnRef );
            this.Controls.Add( this.btnImport );
            this.Controls.Add( this.btnPrint );
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.dataGridView1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormKekka";
            this.Text = "振替結果";
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
