using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormRateCstm
    {
        private IContainer components = null;

        private Button       buttonClose;
        private Label        label1;
        private ComboBox     comboBox1;
        private Button       btnSet;
        private Panel        panel1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;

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
            this.label1        = new Label();
            this.comboBox1     = new ComboBox();
            this.btnSet        = new Button();
            this.panel1        = new Panel();
            this.dataGridView1 = new DataGridView();
            this.Column1       = new DataGridViewTextBoxColumn();
            this.Column2       = new DataGridViewTextBoxColumn();
            this.Column3       = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // buttonClose
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 100, 30 );
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 12, 60 );
            this.label1.Name     = "label1";
            this.label1.Text     = "選んだ顧客（複数可）の料金種別を";

            // comboBox1
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new Point( 300, 56 );
            this.comboBox1.Name     = "comboBox1";
            this.comboBox1.Size     = new Size( 200, 24 );
            this.comboBox1.TabIndex = 0;

            // btnSet
            this.btnSet.Location = new Point( 520, 53 );
            this.btnSet.Name     = "btnSet";
            this.btnSet.Size     = new Size( 100, 30 );
            this.btnSet.TabIndex = 1;
            this.btnSet.Text     = "設定";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click   += new EventHandler( this.btnSet_Click );

            // panel1
            this.panel1.Controls.Add( this.buttonClose );
            this.panel1.Controls.Add( this.label1 );
            this.panel1.Controls.Add( this.comboBox1 );
            this.panel1.Controls.Add( this.btnSet );
            this.panel1.Dock     = DockStyle.Top;
            this.panel1.Location = new Point( 0, 0 );
            this.panel1.Name     = "panel1";
            this.panel1.Size     = new Size( 640, 95 );
            this.panel1.TabIndex = 4;

            // dataGridView1
            this.dataGridView1.AllowUserToAddRows    = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3 } );
            this.dataGridView1.Dock          = DockStyle.Fill;
            this.dataGridView1.Location      = new Point( 0, 95 );
            this.dataGridView1.MultiSelect   = true;
            this.dataGridView1.Name          = "dataGridView1";
            this.dataGridView1.ReadOnly      = true;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size          = new Size( 640, 480 );
            this.dataGridView1.TabIndex      = 2;

            // Column1
            this.Column1.HeaderText = "No.";
            this.Column1.Name       = "Column1";
            this.Column1.SortMode   = DataGridViewColumnSortMode.NotSortable;

            // Column2
            this.Column2.HeaderText = "氏名";
            this.Column2.Name       = "Column2";
            this.Column2.SortMode   = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width      = 220;

            // Column3
            this.Column3.HeaderText = "料金種別";
            this.Column3.Name       = "Column3";
            this.Column3.SortMode   = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width      = 220;

            // FormRateCstm
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 640, 575 );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.panel1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormRateCstm";
            this.Text = "顧客別料金種別登録（水道）";
            this.Load += new EventHandler( this.FormRateCstm_Load );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
        }
    }
}
