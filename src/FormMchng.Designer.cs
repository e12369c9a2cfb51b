namespace csSuido
{
    partial class FormMchng
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReadData = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnCls = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tBxNext = new System.Windows.Forms.TextBox();
            this.lnext2 = new System.Windows.Forms.Label();
            this.lnext1 = new System.Windows.Forms.Label();
            this.tBxKakunin = new System.Windows.Forms.TextBox();
            this.lkakunin3 = new System.Windows.Forms.Label();
            this.lkakunin2 = new System.Windows.Forms.Label();
            this.lkakunin1 = new System.Windows.Forms.Label();
            this.lkakunin = new System.Windows.Forms.Label();
            this.tBxNewMeter = new System.Windows.Forms.TextBox();
            this.tBxOldMeter = new System.Windows.Forms.TextBox();
            this.tBxMCdate = new System.Windows.Forms.TextBox();
            this.lnewMeter = new System.Windows.Forms.Label();
            this.lsyohi = new System.Windows.Forms.Label();
            this.lOldMeter = new System.Windows.Forms.Label();
            this.lmcdate = new System.Windows.Forms.Label();
            this.lcstminfo = new System.Windows.Forms.Label();
            this.lrometerNew = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelHint1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReadData
            // 
            this.btnReadData.Location = new System.Drawing.Point(670, 32);
            this.btnReadData.Name = "btnReadData";
            this.btnReadData.Size = new System.Drawing.Size(81, 29);
            this.btnReadData.TabIndex = 6;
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
            this.comboBox1.Location = new System.Drawing.Point(110, 34);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(541, 24);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            // 
            // btnCls
            // 
            this.btnCls.Location = new System.Drawing.Point(9, 5);
            this.btnCls.Name = "btnCls";
            this.btnCls.Size = new System.Drawing.Size(75, 29);
            this.btnCls.TabIndex = 4;
            this.btnCls.TabStop = false;
            this.btnCls.Text = "閉じる";
            this.btnCls.UseVisualStyleBackColor = true;
            this.btnCls.Click += new System.EventHandler(this.btnCls_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column6});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 86);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(816, 365);
            this.dataGridView1.TabIndex = 7;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "検針日";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "水道指針";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "水道水量";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "温泉指針";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "温泉水量";
            this.Column6.Name = "Column6";
            this.Column6.Visible = false;
            // 
            // tBxNext
            // 
            this.tBxNext.Location = new System.Drawing.Point(171, 173);
            this.tBxNext.Name = "tBxNext";
            this.tBxNext.Size = new System.Drawing.Size(91, 23);
            this.tBxNext.TabIndex = 4;
            this.tBxNext.Text = "123456789";
            this.tBxNext.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxNext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNext_KeyDown);
            this.tBxNext.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNext_KeyPress);
            // 
            // lnext2
            // 
            this.lnext2.AutoSize = true;
            this.lnext2.Location = new System.Drawing.Point(39, 176);
            this.lnext2.Name = "lnext2";
            this.lnext2.Size = new System.Drawing.Size(127, 16);
            this.lnext2.TabIndex = 103;
            this.lnext2.Text = "顧客番号を入力";
            this.lnext2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lnext1
            // 
            this.lnext1.AutoSize = true;
            this.lnext1.Location = new System.Drawing.Point(88, 130);
            this.lnext1.Name = "lnext1";
            this.lnext1.Size = new System.Drawing.Size(110, 16);
            this.lnext1.TabIndex = 102;
            this.lnext1.Text = "保存しました";
            this.lnext1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tBxKakunin
            // 
            this.tBxKakunin.Location = new System.Drawing.Point(190, 95);
            this.tBxKakunin.Name = "tBxKakunin";
            this.tBxKakunin.Size = new System.Drawing.Size(72, 23);
            this.tBxKakunin.TabIndex = 3;
            this.tBxKakunin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxKakunin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxKakunin_KeyDown);
            this.tBxKakunin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxKakunin_KeyPress);
            // 
            // lkakunin3
            // 
            this.lkakunin3.AutoSize = true;
            this.lkakunin3.Location = new System.Drawing.Point(54, 98);
            this.lkakunin3.Name = "lkakunin3";
            this.lkakunin3.Size = new System.Drawing.Size(129, 16);
            this.lkakunin3.TabIndex = 100;
            this.lkakunin3.Text = "(3) キャンセル";
            this.lkakunin3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkakunin2
            // 
            this.lkakunin2.AutoSize = true;
            this.lkakunin2.Location = new System.Drawing.Point(54, 72);
            this.lkakunin2.Name = "lkakunin2";
            this.lkakunin2.Size = new System.Drawing.Size(95, 16);
            this.lkakunin2.TabIndex = 99;
            this.lkakunin2.Text = "(2) いいえ";
            this.lkakunin2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkakunin1
            // 
            this.lkakunin1.AutoSize = true;
            this.lkakunin1.Location = new System.Drawing.Point(54, 45);
            this.lkakunin1.Name = "lkakunin1";
            this.lkakunin1.Size = new System.Drawing.Size(78, 16);
            this.lkakunin1.TabIndex = 98;
            this.lkakunin1.Text = "(1) はい";
            this.lkakunin1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkakunin
            // 
            this.lkakunin.AutoSize = true;
            this.lkakunin.Location = new System.Drawing.Point(12, 17);
            this.lkakunin.Name = "lkakunin";
            this.lkakunin.Size = new System.Drawing.Size(178, 16);
            this.lkakunin.TabIndex = 97;
            this.lkakunin.Text = "以上でよろしいですか";
            this.lkakunin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tBxNewMeter
            // 
            this.tBxNewMeter.Location = new System.Drawing.Point(435, 67);
            this.tBxNewMeter.Name = "tBxNewMeter";
            this.tBxNewMeter.Size = new System.Drawing.Size(105, 23);
            this.tBxNewMeter.TabIndex = 2;
            this.tBxNewMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxNewMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxNewMeter_KeyDown);
            this.tBxNewMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxNewMeter_KeyPress);
            // 
            // tBxOldMeter
            // 
            this.tBxOldMeter.Location = new System.Drawing.Point(435, 40);
            this.tBxOldMeter.Name = "tBxOldMeter";
            this.tBxOldMeter.Size = new System.Drawing.Size(105, 23);
            this.tBxOldMeter.TabIndex = 1;
            this.tBxOldMeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxOldMeter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxOldMeter_KeyDown);
            this.tBxOldMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxOldMeter_KeyPress);
            // 
            // tBxMCdate
            // 
            this.tBxMCdate.Location = new System.Drawing.Point(435, 13);
            this.tBxMCdate.Name = "tBxMCdate";
            this.tBxMCdate.Size = new System.Drawing.Size(105, 23);
            this.tBxMCdate.TabIndex = 0;
            this.tBxMCdate.Text = "2012/12/20";
            this.tBxMCdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tBxMCdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxMCdate_KeyDown);
            this.tBxMCdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tBxMCdate_KeyPress);
            // 
            // lnewMeter
            // 
            this.lnewMeter.AutoSize = true;
            this.lnewMeter.Location = new System.Drawing.Point(322, 70);
            this.lnewMeter.Name = "lnewMeter";
            this.lnewMeter.Size = new System.Drawing.Size(110, 16);
            this.lnewMeter.TabIndex = 88;
            this.lnewMeter.Text = "新メータ指針";
            this.lnewMeter.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lsyohi
            // 
            this.lsyohi.AutoSize = true;
            this.lsyohi.Location = new System.Drawing.Point(312, 120);
            this.lsyohi.Name = "lsyohi";
            this.lsyohi.Size = new System.Drawing.Size(367, 16);
            this.lsyohi.TabIndex = 86;
            this.lsyohi.Text = "旧メータの消費期間は3日、消費量は0.4　です";
            this.lsyohi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lOldMeter
            // 
            this.lOldMeter.AutoSize = true;
            this.lOldMeter.Location = new System.Drawing.Point(322, 43);
            this.lOldMeter.Name = "lOldMeter";
            this.lOldMeter.Size = new System.Drawing.Size(110, 16);
            this.lOldMeter.TabIndex = 85;
            this.lOldMeter.Text = "旧メータ指針";
            // 
            // lmcdate
            // 
            this.lmcdate.AutoSize = true;
            this.lmcdate.Location = new System.Drawing.Point(324, 16);
            this.lmcdate.Name = "lmcdate";
            this.lmcdate.Size = new System.Drawing.Size(110, 16);
            this.lmcdate.TabIndex = 82;
            this.lmcdate.Text = "メータ交換日";
            // 
            // lcstminfo
            // 
            this.lcstminfo.AutoSize = true;
            this.lcstminfo.Location = new System.Drawing.Point(12, 63);
            this.lcstminfo.Name = "lcstminfo";
            this.lcstminfo.Size = new System.Drawing.Size(80, 16);
            this.lcstminfo.TabIndex = 105;
            this.lcstminfo.Text = "cstminfo";
            // 
            // lrometerNew
            // 
            this.lrometerNew.AutoSize = true;
            this.lrometerNew.Location = new System.Drawing.Point(315, 164);
            this.lrometerNew.Name = "lrometerNew";
            this.lrometerNew.Size = new System.Drawing.Size(207, 16);
            this.lrometerNew.TabIndex = 106;
            this.lrometerNew.Text = "切指針は、1234.5 です。";
            this.lrometerNew.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelHint1);
            this.panel1.Controls.Add(this.lsyohi);
            this.panel1.Controls.Add(this.lmcdate);
            this.panel1.Controls.Add(this.lrometerNew);
            this.panel1.Controls.Add(this.lOldMeter);
            this.panel1.Controls.Add(this.lnewMeter);
            this.panel1.Controls.Add(this.tBxNext);
            this.panel1.Controls.Add(this.tBxMCdate);
            this.panel1.Controls.Add(this.lnext2);
            this.panel1.Controls.Add(this.tBxOldMeter);
            this.panel1.Controls.Add(this.lnext1);
            this.panel1.Controls.Add(this.tBxNewMeter);
            this.panel1.Controls.Add(this.tBxKakunin);
            this.panel1.Controls.Add(this.lkakunin);
            this.panel1.Controls.Add(this.lkakunin3);
            this.panel1.Controls.Add(this.lkakunin1);
            this.panel1.Controls.Add(this.lkakunin2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 451);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(816, 235);
            this.panel1.TabIndex = 1;
            // 
            // labelHint1
            // 
            this.labelHint1.AutoSize = true;
            this.labelHint1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelHint1.Location = new System.Drawing.Point(545, 16);
            this.labelHint1.Name = "labelHint1";
            this.labelHint1.Size = new System.Drawing.Size(232, 16);
            this.labelHint1.TabIndex = 133;
            this.labelHint1.Text = "Enter で次に進んでいきます";
            this.labelHint1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnCls);
            this.panel2.Controls.Add(this.lcstminfo);
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.btnReadData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(816, 86);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(299, 6);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(3);
            this.label1.Size = new System.Drawing.Size(133, 22);
            this.label1.TabIndex = 106;
            this.label1.Text = "水道メータ交換";
            // 
            // FormMchng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 686);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormMchng";
            this.Text = "FormMchng";
            this.Load += new System.EventHandler(this.FormMchng_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnReadData;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btnCls;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox tBxNext;
        private System.Windows.Forms.Label lnext2;
        private System.Windows.Forms.Label lnext1;
        private System.Windows.Forms.TextBox tBxKakunin;
        private System.Windows.Forms.Label lkakunin3;
        private System.Windows.Forms.Label lkakunin2;
        private System.Windows.Forms.Label lkakunin1;
        private System.Windows.Forms.Label lkakunin;
        private System.Windows.Forms.TextBox tBxNewMeter;
        private System.Windows.Forms.TextBox tBxOldMeter;
        private System.Windows.Forms.TextBox tBxMCdate;
        private System.Windows.Forms.Label lnewMeter;
        private System.Windows.Forms.Label lsyohi;
        private System.Windows.Forms.Label lOldMeter;
        private System.Windows.Forms.Label lmcdate;
        private System.Windows.Forms.Label lcstminfo;
        private System.Windows.Forms.Label lrometerNew;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelHint1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
    }
}
