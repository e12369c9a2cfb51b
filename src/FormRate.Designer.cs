using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormRate
    {
        private IContainer components = null;

        private Button         buttonClose;
        private Button         btnSave;
        private Label          labelRank;
        private Label          label1;
        private TextBox        textBoxName;
        private Label          label2;
        private TextBox        textBoxKihon;
        private Label          label3;
        private ComboBox       comboBoxRound10;
        private Label          label4;
        private ComboBox       comboBoxRound2;
        private Label          label5;
        private DateTimePicker dateTimePicker1;
        private Label          label6;
        private TextBox        textBoxRyosuiki;
        private CheckBox       checkBoxTyosei;
        private Label          label7;
        private DataGridView   dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;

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
            this.buttonClose     = new Button();
            this.btnSave         = new Button();
            this.labelRank       = new Label();
            this.label1          = new Label();
            this.textBoxName     = new TextBox();
            this.label2          = new Label();
            this.textBoxKihon    = new TextBox();
            this.label3          = new Label();
            this.comboBoxRound10 = new ComboBox();
            this.label4          = new Label();
            this.comboBoxRound2  = new ComboBox();
            this.label5          = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label6          = new Label();
            this.textBoxRyosuiki = new TextBox();
            this.checkBoxTyosei  = new CheckBox();
            this.label7          = new Label();
            this.dataGridView1   = new DataGridView();
            this.Column1         = new DataGridViewTextBoxColumn();
            this.Column2         = new DataGridViewTextBoxColumn();
            ( (ISupportInitialize)this.dataGridView1 ).BeginInit();
            this.SuspendLayout();

            // buttonClose
            this.buttonClose.Location = new Point( 12, 12 );
            this.buttonClose.Name     = "buttonClose";
            this.buttonClose.Size     = new Size( 100, 30 );
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text     = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click   += new EventHandler( this.buttonClose_Click );

            // btnSave
            this.btnSave.Location = new Point( 130, 12 );
            this.btnSave.Name     = "btnSave";
            this.btnSave.Size     = new Size( 100, 30 );
            this.btnSave.TabIndex = 9;
            this.btnSave.Text     = "登録";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click   += new EventHandler( this.btnSave_Click );

            // labelRank
            this.labelRank.AutoSize = true;
            this.labelRank.Location = new Point( 260, 19 );
            this.labelRank.Name     = "labelRank";
            this.labelRank.Text     = "No.";

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 20, 70 );
            this.label1.Name     = "label1";
            this.label1.Text     = "料金種別";

            // textBoxName
            this.textBoxName.Location = new Point( 150, 67 );
            this.textBoxName.Name     = "textBoxName";
            this.textBoxName.Size     = new Size( 240, 23 );
            this.textBoxName.TabIndex = 0;

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 20, 105 );
            this.label2.Name     = "label2";
            this.label2.Text     = "基本料金";

            // textBoxKihon
            this.textBoxKihon.ImeMode  = ImeMode.Disable;
            this.textBoxKihon.Location = new Point( 150, 102 );
            this.textBoxKihon.Name     = "textBoxKihon";
            this.textBoxKihon.Size     = new Size( 120, 23 );
            this.textBoxKihon.TabIndex = 1;
            this.textBoxKihon.Text     = "0";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 20, 140 );
            this.label3.Name     = "label3";
            this.label3.Text     = "十円単位";

            // comboBoxRound10（Munit の id 順）
            this.comboBoxRound10.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRound10.Items.AddRange( new object[] { "1円単位", "10円単位" } );
            this.comboBoxRound10.Location = new Point( 150, 137 );
            this.comboBoxRound10.Name     = "comboBoxRound10";
            this.comboBoxRound10.Size     = new Size( 120, 24 );
            this.comboBoxRound10.TabIndex = 2;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 20, 175 );
            this.label4.Name     = "label4";
            this.label4.Text     = "四捨五入";

            // comboBoxRound2（Mround の id 順）
            this.comboBoxRound2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRound2.Items.AddRange( new object[] { "切り捨て", "四捨五入" } );
            this.comboBoxRound2.Location = new Point( 150, 172 );
            this.comboBoxRound2.Name     = "comboBoxRound2";
            this.comboBoxRound2.Size     = new Size( 120, 24 );
            this.comboBoxRound2.TabIndex = 3;

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point( 20, 210 );
            this.label5.Name     = "label5";
            this.label5.Text     = "改定年月日";

            // dateTimePicker1
            this.dateTimePicker1.Location = new Point( 150, 207 );
            this.dateTimePicker1.Name     = "dateTimePicker1";
            this.dateTimePicker1.Size     = new Size( 200, 23 );
            this.dateTimePicker1.TabIndex = 4;

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point( 20, 245 );
            this.label6.Name     = "label6";
            this.label6.Text     = "量水器";

            // textBoxRyosuiki
            this.textBoxRyosuiki.ImeMode  = ImeMode.Disable;
            this.textBoxRyosuiki.Location = new Point( 150, 242 );
            this.textBoxRyosuiki.Name     = "textBoxRyosuiki";
            this.textBoxRyosuiki.Size     = new Size( 120, 23 );
            this.textBoxRyosuiki.TabIndex = 5;
            this.textBoxRyosuiki.Text     = "0";

            // checkBoxTyosei（チェックで tyosei_each=1：原料費調整を加算しない）
            this.checkBoxTyosei.AutoSize = true;
            this.checkBoxTyosei.Location = new Point( 150, 280 );
            this.checkBoxTyosei.Name     = "checkBoxTyosei";
            this.checkBoxTyosei.TabIndex = 6;
            this.checkBoxTyosei.Text     = "原料費調整をしない";
            this.checkBoxTyosei.UseVisualStyleBackColor = true;

            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point( 420, 70 );
            this.label7.Name     = "label7";
            this.label7.Text     = "段階料金（最終段の上限水量は -1）";

            // dataGridView1
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange( new DataGridViewColumn[] { this.Column1, this.Column2 } );
            this.dataGridView1.Location = new Point( 420, 100 );
            this.dataGridView1.Name     = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size     = new Size( 340, 300 );
            this.dataGridView1.TabIndex = 8;

            // Column1
            this.Column1.HeaderText = "上限水量(m3)";
            this.Column1.Name       = "Column1";
            this.Column1.SortMode   = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width      = 120;

            // Column2
            this.Column2.HeaderText = "単価(円/m3)";
            this.Column2.Name       = "Column2";
            this.Column2.SortMode   = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width      = 120;

            // FormRate
            this.AutoScaleDimensions = new SizeF( 9F, 16F );
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.ClientSize          = new Size( 790, 420 );
            this.Controls.Add( this.buttonClose );
            this.Controls.Add( this.btnSave );
            this.Controls.Add( this.labelRank );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.textBoxName );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.textBoxKihon );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.comboBoxRound10 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.comboBoxRound2 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.dateTimePicker1 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.textBoxRyosuiki );
            this.Controls.Add( this.checkBoxTyosei );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.dataGridView1 );
            this.Font = new Font( "ＭＳ ゴシック", 12F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Name = "FormRate";
            this.Text = "水道料金改定";
            this.Load += new EventHandler( this.FormRate_Load );
            ( (ISupportInitialize)this.dataGridView1 ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
