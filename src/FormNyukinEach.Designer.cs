namespace csSuido {
    partial class FormNyukinEach {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lcstminfo = new System.Windows.Forms.Label();
            this.btnReadData = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnCls = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCalc = new System.Windows.Forms.Button();
            this.btnUpdateCstmData = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tBxColDate = new System.Windows.Forms.TextBox();
            this.tBxCol = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tBxTrnsDate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tBxTrns = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tBxZan = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tBxNyukinPlan = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column4,
            this.Column5,
            this.Column2,
            this.Column3,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column17,
            this.Column9,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column16});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 50);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(805, 325);
            this.dataGridView1.TabIndex = 10;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "検針日";
            this.Column1.Name = "Column1";
            this.Column1.Width = 90;
            // 
            // Column4
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "基本料金";
            this.Column4.Name = "Column4";
            this.Column4.Width = 68;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "超過料金";
            this.Column5.Name = "Column5";
            this.Column5.Width = 68;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "量水器";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "基本料金";
            this.Column3.Name = "Column3";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "超過料金";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "量水器";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "共益費";
            this.Column8.Name = "Column8";
            // 
            // Column17
            // 
            this.Column17.HeaderText = "排水施設";
            this.Column17.Name = "Column17";
            // 
            // Column9
            // 
            dataGridViewCellStyle2.NullValue = null;
            this.Column9.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column9.HeaderText = "合計";
            this.Column9.Name = "Column9";
            this.Column9.Width = 68;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "入金日";
            this.Column12.Name = "Column12";
            this.Column12.Width = 90;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "入金額";
            this.Column13.Name = "Column13";
            this.Column13.Width = 70;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "差引残";
            this.Column14.Name = "Column14";
            this.Column14.Width = 68;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "";
            this.Column16.MinimumWidth = 2;
            this.Column16.Name = "Column16";
            this.Column16.Visible = false;
            this.Column16.Width = 2;
            // 
            // lcstminfo
            // 
            this.lcstminfo.AutoSize = true;
            this.lcstminfo.Location = new System.Drawing.Point(10, 30);
            this.lcstminfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lcstminfo.Name = "lcstminfo";
            this.lcstminfo.Size = new System.Drawing.Size(61, 12);
            this.lcstminfo.TabIndex = 9;
            this.lcstminfo.Text = "cstminfo";
            this.lcstminfo.Visible = false;
            // 
            // btnReadData
            // 
            this.btnReadData.Location = new System.Drawing.Point(468, 2);
            this.btnReadData.Margin = new System.Windows.Forms.Padding(2);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(63, 22);
            this.btnReadData.TabIndex = 8;
            this.btnReadData.TabStop = false;
            this.btnReadData.Text = "読込";
            this.btnReadData.UseVisualStyleBackColor = true;
            this.btnReadData.Click += new System.EventHandler(this.btnReadData_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(81, 4);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(380, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(3, 2);
            this.btnCls.Margin = new System.Windows.Forms.Padding(2);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(58, 22);
            this.btnCls.TabIndex = 6;
            this.btnCls.TabStop = false;
            this.btnCls.Text = "閉じる";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(102, 118);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(562, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "前月残 ＋ 料金 ＋ 他（１～４）\u3000－ 集金額 － 振替額 ＝ 差引残\u3000という計算をしています";
            this.label1.Visible = false;
            // 
            // btnCalc
            // 
            this.btnCalc.Location = new System.Drawing.Point(639, 25);
            this.btnCalc.Margin = new System.Windows.Forms.Padding(2);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(72, 20);
            this.btnCalc.TabIndex = 13;
            this.btnCalc.TabStop = false;
            this.btnCalc.Text = "計算";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // btnUpdateCstmData
            // 
            this.btnUpdateCstmData.Location = new System.Drawing.Point(639, 54);
            this.btnUpdateCstmData.Margin = new System.Windows.Forms.Padding(2);
            this.btnUpdateCstmData.Name = "btnUpdateCstmData";
            this.btnUpdateCstmData.Size = new System.Drawing.Size(72, 20);
            this.btnUpdateCstmData.TabIndex = 14;
            this.btnUpdateCstmData.TabStop = false;
            this.btnUpdateCstmData.Text = "更新保存";
            this.btnUpdateCstmData.UseVisualStyleBackColor = true;
            this.btnUpdateCstmData.Click += new System.EventHandler(this.btnUpdateCstmData_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(152, 62);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(404, 12);
            this.label2.TabIndex = 15;
            this.label2.Text = "[ 計算 ] ボタンは、予定額を変更しません。（空欄のときを除く）";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(61, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 14);
            this.label3.TabIndex = 16;
            this.label3.Text = "集金日";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Visible = false;
            // 
            // tBxColDate
            // 
            this.tBxColDate.Location = new System.Drawing.Point(61, 28);
            this.tBxColDate.Margin = new System.Windows.Forms.Padding(2);
            this.tBxColDate.Name = "tBxColDate";
            this.tBxColDate.Size = new System.Drawing.Size(79, 19);
            this.tBxColDate.TabIndex = 17;
            this.tBxColDate.Text = "2012/12/12";
            this.tBxColDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tBxColDate.Visible = false;
            this.tBxColDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxColDate_KeyDown);
            this.tBxColDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxColDate_KeyPress);
            // 
            // tBxCol
            // 
            this.tBxCol.Location = new System.Drawing.Point(139, 28);
            this.tBxCol.Margin = new System.Windows.Forms.Padding(2);
            this.tBxCol.Name = "tBxCol";
            this.tBxCol.Size = new System.Drawing.Size(79, 19);
            this.tBxCol.TabIndex = 19;
            this.tBxCol.Text = "12340";
            this.tBxCol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxCol.Visible = false;
            this.tBxCol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCol_KeyDown);
            this.tBxCol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxColDate_KeyPress);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(139, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "集金額";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Visible = false;
            // 
            // tBxTrnsDate
            // 
            this.tBxTrnsDate.Location = new System.Drawing.Point(218, 28);
            this.tBxTrnsDate.Margin = new System.Windows.Forms.Padding(2);
            this.tBxTrnsDate.Name = "tBxTrnsDate";
            this.tBxTrnsDate.Size = new System.Drawing.Size(79, 19);
            this.tBxTrnsDate.TabIndex = 21;
            this.tBxTrnsDate.Text = "2012/12/28";
            this.tBxTrnsDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tBxTrnsDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxTrnsDate_KeyDown);
            this.tBxTrnsDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxColDate_KeyPress);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(218, 14);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 14);
            this.label5.TabIndex = 20;
            this.label5.Text = "入金日";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxTrns
            // 
            this.tBxTrns.Location = new System.Drawing.Point(296, 28);
            this.tBxTrns.Margin = new System.Windows.Forms.Padding(2);
            this.tBxTrns.Name = "tBxTrns";
            this.tBxTrns.Size = new System.Drawing.Size(79, 19);
            this.tBxTrns.TabIndex = 23;
            this.tBxTrns.Text = "12340";
            this.tBxTrns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxTrns.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxTrns_KeyDown);
            this.tBxTrns.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxColDate_KeyPress);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(296, 14);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 14);
            this.label6.TabIndex = 22;
            this.label6.Text = "入金額";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxZan
            // 
            this.tBxZan.Location = new System.Drawing.Point(375, 28);
            this.tBxZan.Margin = new System.Windows.Forms.Padding(2);
            this.tBxZan.Name = "tBxZan";
            this.tBxZan.ReadOnly = true;
            this.tBxZan.Size = new System.Drawing.Size(79, 19);
            this.tBxZan.TabIndex = 25;
            this.tBxZan.Text = "12340";
            this.tBxZan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(375, 14);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(78, 14);
            this.label7.TabIndex = 24;
            this.label7.Text = "差引残";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tBxNyukinPlan
            // 
            this.tBxNyukinPlan.Location = new System.Drawing.Point(454, 28);
            this.tBxNyukinPlan.Margin = new System.Windows.Forms.Padding(2);
            this.tBxNyukinPlan.Name = "tBxNyukinPlan";
            this.tBxNyukinPlan.Size = new System.Drawing.Size(79, 19);
            this.tBxNyukinPlan.TabIndex = 27;
            this.tBxNyukinPlan.Text = "12340";
            this.tBxNyukinPlan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxNyukinPlan.Visible = false;
            this.tBxNyukinPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNyukinPlan_KeyDown);
            this.tBxNyukinPlan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxColDate_KeyPress);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(454, 14);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(78, 14);
            this.label8.TabIndex = 26;
            this.label8.Text = "予定額";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.tBxTrns);
            this.panel1.Controls.Add(this.tBxNyukinPlan);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnCalc);
            this.panel1.Controls.Add(this.tBxZan);
            this.panel1.Controls.Add(this.btnUpdateCstmData);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tBxColDate);
            this.panel1.Controls.Add(this.tBxTrnsDate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tBxCol);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 375);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(805, 139);
            this.panel1.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(152, 85);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(434, 12);
            this.label11.TabIndex = 34;
            this.label11.Text = "注意！顧客登録して一度も検針をしていない場合は正常に機能しません。";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.btnCls);
            this.panel2.Controls.Add(this.btnReadData);
            this.panel2.Controls.Add(this.lcstminfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(805, 50);
            this.panel2.TabIndex = 0;
            // 
            // FormNyukinEach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 514);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FormNyukinEach";
            this.Text = "FormNyukinEach";
            this.Load += new System.EventHandler(this.FormNyukinEach_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lcstminfo;
        private System.Windows.Forms.Button btnReadData;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.Button btnUpdateCstmData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBxColDate;
        private System.Windows.Forms.TextBox tBxCol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tBxTrnsDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBxTrns;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tBxZan;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tBxNyukinPlan;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
    }
}
