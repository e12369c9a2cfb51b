using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormKyoeki
    {
        private IContainer components = null;

        private Label     label9;
        private TextBox   textBox2;
        private Button    btnKyoeki;
        private Label     label2;
        private TextBox   textBox1;
        private Button    buttonClose;
        private Label     label1;
        private Label     label3;
        private TextBox   textBoxKyoeki;
        private Label     label4;
        private Label     label6;
        private TextBox   textBoxHaisui;
        private Button    btnHaisui;
        private Label     label7;
        private Label     label5;
        private Panel     panel1;
        private DataGridView dataGridView1;
        private Button    btnDisp;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;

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
            this.label9        = new Label();
            this.textBox2      = new TextBox();
            this.btnKyoeki     = new Button();
            this.label2        = new Label();
            this.textBox1      = new TextBox();
            this.buttonClose   = new Button();
            this.label1        = new Label();
            this.label3        = new Label();
            this.textBoxKyoeki = new TextBox();
            this.label4        = new Label();
            this.label6        = new Label();
            this.textBoxHaisui = new TextBox();
            this.btnHaisui     = new Button();
            this.label7        = new Label();
            this.label5        = new Label();
            this.panel1        = new Panel();
            this.dataGridView1 = new DataGridView();
            this.btnDisp       = new Button();
            this.Column1       = new DataGridViewTextBoxColumn();
            this.Column2       = new DataGridViewTextBoxColumn();
            this.Column3       = new DataGridViewTextBoxColumn();
            this.Column4       = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // label9
            this.label9.AutoSize = true;
            this.label9.Font     = new Font( "ＭＳ ゴシック", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.label9.Location = new Point( 391, 68 );
            this.label9.Name     = "label9";
            this.label9.Size     = new Size( 16, 15 );
            this.label9.TabIndex = 21;
            this.label9.Text     = "-";

            // textBox2
            this.textBox2.ImeMode  = ImeMode.Disable;
            this.textBox2.Location = new Point( 422, 64 );
            this.textBox2.Name     = "textBox2";
            this.textBox2.Size     = new Size( 122, 23 );
            this.textBox2.TabIndex = 1;
            this.textBox2.KeyDown  += new KeyEventHandler( this.textBox1_KeyDown );
            this.textBox2.KeyPress += new KeyPressEventHandler( this.textBox1_KeyPress );

            // btnKyoeki
            this.btnKyoeki.AutoSize = true;
            this.btnKyoeki.Location = new Point( 451, 97 );
            this.btnKyoeki.Name     = "btnKyoeki";
            this.btnKyoeki.Size     = new Size( 93, 29 );
            this.btnKyoeki.TabIndex = 19;
            this.btnKyoeki.TabStop  = false;
            this.btnKyoeki.Text     = "設定";
            this.btnKyoeki.UseVisualStyleBackColor = true;
            this.btnKyoeki.Click   += new EventHandler( this.btnKyoeki_Click );

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 146, 67 );
            this.label2.Name     = "label2";
            this.label2.Size     = new Size( 93, 16 );
            this.label2.TabIndex = 17;
            this.label2.Text     = "顧客の範囲";

            // textBox1
            this.textBox1.ImeMode  = ImeMode.Disable;
            this.textBox1.Location = new Point( 254, 64 );
            this.textBox1.Name     = "textBox1";
            this.textBox1.Size     = new Size( 122, 23 );
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown  += new KeyEventHandler( this.textBox1_KeyDown );
            this.textBox1.KeyPress += new KeyPressEventHandler( this.textBox1_KeyPress );

            // buttonClose
            this.buttonClose.AutoSize = true;
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 69, 29 );
            this.buttonClose.TabIndex = 15;
            this.buttonClose.TabStop  = false;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 251, 25 );
            this.label1.Name     = "label1";
            this.label1.Size     = new Size( 280, 16 );
            this.label1.TabIndex = 14;
            this.label1.Text     = "共益管理費と排水施設利用料の設定";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 126, 103 );
            this.label3.Name     = "label3";
            this.label3.Size     = new Size( 110, 16 );
            this.label3.TabIndex = 23;
            this.label3.Text     = "共益管理費を";

            // textBoxKyoeki
            this.textBoxKyoeki.ImeMode  = ImeMode.Disable;
            this.textBoxKyoeki.Location = new Point( 254, 100 );
            this.textBoxKyoeki.Name     = "textBoxKyoeki";
            this.textBoxKyoeki.Size     = new Size( 122, 23 );
            this.textBoxKyoeki.TabIndex = 2;
            this.textBoxKyoeki.KeyDown  += new KeyEventHandler( this.textBox1_KeyDown );
            this.textBoxKyoeki.KeyPress += new KeyPressEventHandler( this.textBox1_KeyPress );

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 394, 103 );
            this.label4.Name     = "label4";
            this.label4.Size     = new Size( 42, 16 );
            this.label4.TabIndex = 24;
            this.label4.Text     = "円に";

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point( 92, 139 );
            this.label6.Name     = "label6";
            this.label6.Size     = new Size( 144, 16 );
            this.label6.TabIndex = 26;
            this.label6.Text     = "排水施設利用料を";

            // textBoxHaisui
            this.textBoxHaisui.ImeMode  = ImeMode.Disable;
            this.textBoxHaisui.Location = new Point( 254, 136 );
            this.textBoxHaisui.Name     = "textBoxHaisui";
            this.textBoxHaisui.Size     = new Size( 122, 23 );
            this.textBoxHaisui.TabIndex = 3;
            this.textBoxHaisui.KeyDown  += new KeyEventHandler( this.textBox1_KeyDown );
            this.textBoxHaisui.KeyPress += new KeyPressEventHandler( this.textBox1_KeyPress );

            // btnHaisui
            this.btnHaisui.AutoSize = true;
            this.btnHaisui.Location = new Point( 451, 133 );
            this.btnHaisui.Name     = "btnHaisui";
            this.btnHaisui.Size     = new Size( 93, 29 );
            this.btnHaisui.TabIndex = 28;
            this.btnHaisui.TabStop  = false;
            this.btnHaisui.Text     = "設定";
            this.btnHaisui.UseVisualStyleBackColor = true;
            this.btnHaisui.Click   += new EventHandler( this.btnHaisui_Click );

            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point( 394, 139 );
            this.label7.Name     = "label7";
            this.label7.Size     = new Size( 42, 16 );
            this.label7.TabIndex = 29;
            this.label7.Text     = "円に";

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point( 563, 67 );
            this.label5.Name     = "label5";
            this.label5.Size     = new Size( 25, 16 );
            this.label5.TabIndex = 30;
            this.label5.Text     = "の";

            // panel1
            this.panel1.Controls.Add( this.btnDisp );
            this.panel1.Controls.Add( this.buttonClose );
            this.panel1.Controls.Add( this.label5 );
            this.panel1.Controls.Add( this.label1 );
            this.panel1.Controls.Add( this.label7 );
            this.panel1.Controls.Add( this.textBox1 );
            this.panel1.Controls.Add( this.btnHaisui );
            this.panel1.Controls.Add( this.label2 );
            this.panel1.Controls.Add( this.label6 );
            this.panel1.Controls.Add( this.btnKyoeki );
            this.panel1.Controls.Add( this.textBoxHaisui );
            this.panel1.Controls.Add( this.textBox2 );
            this.panel1.Controls.Add( this.label4 );
            this.panel1.Controls.Add( this.label9 );
            this.panel1.Controls.Add( this.label3 );
            this.panel1.Controls.Add( this.textBoxKyoeki );
            this.panel1.Dock     = DockStyle.Top;
            this.panel1.Location = new Point( 0, 0 );
            this.panel1.Name     = "panel1";
            this.panel1.Size     = new Size( 770, 188 );
            this.panel1.TabIndex = 31;

            // dataGridView1
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] {
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column4 } );
            this.dataGridView1.Dock     = DockStyle.Fill;
            this.dataGridView1.Location = new Point( 0, 188 );
            this.dataGridView1.Name     = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size     = new Size( 770, 399 );
            this.dataGridView1.TabIndex = 32;

            // btnDisp
            this.btnDisp.AutoSize = true;
            this.btnDisp.Location = new Point( 638, 19 );
            this.btnDisp.Name     = "btnDisp";
            this.btnDisp.Size     = new Size( 120, 29 );
            this.btnDisp.TabIndex = 31;
            this.btnDisp.TabStop  = false;
            this.btnDisp.Text     = "全顧客を表示";
            this.btnDisp.UseVisualStyleBackColor = true;
            this.btnDisp.Click   += new EventHandler( this.btnDisp_Click );

            // Column1
            this.Column1.HeaderText = "No.";
            this.Column1.Name       = "Column1";

            // Column2
            this.Column2.HeaderText = "氏名";
            this.Column2.Name       = "Column2";

            // Column3
            this.Column3.HeaderText = "共益管理費";
            this.Column3.Name       = "Column3";

            // Column4
            this.Column4.HeaderText = "排水施設利用料";
            this.Column4.Name       = "Column4";

            // FormKyoeki
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 770, 587 );
            this.Controls.Add( this.dataGridView1 );
            this.Controls.Add( this.panel1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormKyoeki";
            this.Text = "FormKyoeki";
            this.Load += new EventHandler( this.FormKyoeki_Load );
            this.panel1.ResumeLayout( false );
            this.panel1.PerformLayout();
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
        }
    }
}
