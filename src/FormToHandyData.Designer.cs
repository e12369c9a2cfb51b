namespace csSuido
{
    partial class FormToHandyData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnToHandy = new System.Windows.Forms.Button();
            this.labelZDrive = new System.Windows.Forms.Label();
            this.label1Titel = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tBxCstm1 = new System.Windows.Forms.TextBox();
            this.tBxCstm2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5other = new System.Windows.Forms.Label();
            this.labelTrnsDate = new System.Windows.Forms.Label();
            this.textBoxYM = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCautionGP = new System.Windows.Forms.Label();
            this.labelBTCaution = new System.Windows.Forms.Label();
            this.comboBoxCom = new System.Windows.Forms.ComboBox();
            this.labelBT = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tBxCstm6 = new System.Windows.Forms.TextBox();
            this.tBxCstm5 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tBxCstm4 = new System.Windows.Forms.TextBox();
            this.tBxCstm3 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnToHandy
            // 
            this.btnToHandy.Location = new System.Drawing.Point(620, 67);
            this.btnToHandy.Name = "btnToHandy";
            this.btnToHandy.Size = new System.Drawing.Size(108, 29);
            this.btnToHandy.TabIndex = 60;
            this.btnToHandy.TabStop = false;
            this.btnToHandy.Text = "転送開始";
            this.btnToHandy.UseVisualStyleBackColor = true;
            this.btnToHandy.Click += new System.EventHandler(this.btnToHandy_Click);
            // 
            // labelZDrive
            // 
            this.labelZDrive.AutoSize = true;
            this.labelZDrive.Location = new System.Drawing.Point(275, 73);
            this.labelZDrive.Name = "labelZDrive";
            this.labelZDrive.Size = new System.Drawing.Size(178, 16);
            this.labelZDrive.TabIndex = 59;
            this.labelZDrive.Text = "ハンディのドライブ名";
            // 
            // label1Titel
            // 
            this.label1Titel.AutoSize = true;
            this.label1Titel.Location = new System.Drawing.Point(261, 17);
            this.label1Titel.Name = "label1Titel";
            this.label1Titel.Size = new System.Drawing.Size(331, 16);
            this.label1Titel.TabIndex = 58;
            this.label1Titel.Text = "検針用顧客データをハンディに転送します";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(15, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 30);
            this.btnClose.TabIndex = 57;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 61;
            this.label3.Text = "顧客の範囲";
            // 
            // tBxCstm1
            // 
            this.tBxCstm1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm1.Location = new System.Drawing.Point(310, 159);
            this.tBxCstm1.Name = "tBxCstm1";
            this.tBxCstm1.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm1.TabIndex = 2;
            this.tBxCstm1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // tBxCstm2
            // 
            this.tBxCstm2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm2.Location = new System.Drawing.Point(451, 159);
            this.tBxCstm2.Name = "tBxCstm2";
            this.tBxCstm2.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm2.TabIndex = 3;
            this.tBxCstm2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(417, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 16);
            this.label4.TabIndex = 64;
            this.label4.Text = "―";
            // 
            // label5other
            // 
            this.label5other.AutoSize = true;
            this.label5other.Location = new System.Drawing.Point(122, 45);
            this.label5other.Name = "label5other";
            this.label5other.Size = new System.Drawing.Size(331, 16);
            this.label5other.TabIndex = 65;
            this.label5other.Text = "ハンディに含める予定の「その他」の年月";
            this.label5other.Visible = false;
            // 
            // labelTrnsDate
            // 
            this.labelTrnsDate.AutoSize = true;
            this.labelTrnsDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.labelTrnsDate.Location = new System.Drawing.Point(261, 247);
            this.labelTrnsDate.Name = "labelTrnsDate";
            this.labelTrnsDate.Padding = new System.Windows.Forms.Padding(5);
            this.labelTrnsDate.Size = new System.Drawing.Size(307, 26);
            this.labelTrnsDate.TabIndex = 67;
            this.labelTrnsDate.Text = "下の振替日を確認し変更してください";
            // 
            // textBoxYM
            // 
            this.textBoxYM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxYM.Location = new System.Drawing.Point(464, 41);
            this.textBoxYM.Name = "textBoxYM";
            this.textBoxYM.Size = new System.Drawing.Size(112, 23);
            this.textBoxYM.TabIndex = 0;
            this.textBoxYM.Visible = false;
            this.textBoxYM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.textBoxYM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelCautionGP);
            this.panel1.Controls.Add(this.labelBTCaution);
            this.panel1.Controls.Add(this.comboBoxCom);
            this.panel1.Controls.Add(this.labelBT);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tBxCstm6);
            this.panel1.Controls.Add(this.tBxCstm5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.tBxCstm4);
            this.panel1.Controls.Add(this.tBxCstm3);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.label1Titel);
            this.panel1.Controls.Add(this.textBoxYM);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.labelTrnsDate);
            this.panel1.Controls.Add(this.labelZDrive);
            this.panel1.Controls.Add(this.label5other);
            this.panel1.Controls.Add(this.btnToHandy);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.tBxCstm2);
            this.panel1.Controls.Add(this.tBxCstm1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 292);
            this.panel1.TabIndex = 0;
            // 
            // labelCautionGP
            // 
            this.labelCautionGP.AutoSize = true;
            this.labelCautionGP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelCautionGP.Location = new System.Drawing.Point(654, 176);
            this.labelCautionGP.Name = "labelCautionGP";
            this.labelCautionGP.Padding = new System.Windows.Forms.Padding(5);
            this.labelCautionGP.Size = new System.Drawing.Size(290, 74);
            this.labelCautionGP.TabIndex = 96;
            this.labelCautionGP.Text = "同一グループに複数の代表が\r\n登録されているグループがあります\r\n「銀行の登録」で代表をひとつに\r\nしてください";
            this.labelCautionGP.Visible = false;
            // 
            // labelBTCaution
            // 
            this.labelBTCaution.AutoSize = true;
            this.labelBTCaution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelBTCaution.Location = new System.Drawing.Point(746, 69);
            this.labelBTCaution.Name = "labelBTCaution";
            this.labelBTCaution.Padding = new System.Windows.Forms.Padding(5);
            this.labelBTCaution.Size = new System.Drawing.Size(181, 42);
            this.labelBTCaution.TabIndex = 95;
            this.labelBTCaution.Text = "BT 接続での転送は\r\n300人程度までが限度\r\n";
            // 
            // comboBoxCom
            // 
            this.comboBoxCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCom.FormattingEnabled = true;
            this.comboBoxCom.Location = new System.Drawing.Point(464, 98);
            this.comboBoxCom.Name = "comboBoxCom";
            this.comboBoxCom.Size = new System.Drawing.Size(112, 24);
            this.comboBoxCom.TabIndex = 94;
            this.comboBoxCom.SelectedIndexChanged += new System.EventHandler(this.comboBoxCom_SelectedIndexChanged);
            // 
            // labelBT
            // 
            this.labelBT.AutoSize = true;
            this.labelBT.Location = new System.Drawing.Point(268, 102);
            this.labelBT.Name = "labelBT";
            this.labelBT.Size = new System.Drawing.Size(185, 16);
            this.labelBT.TabIndex = 93;
            this.labelBT.Text = "Bluetooth COM ポート";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "LAN",
            "C",
            "D",
            "E",
            "F",
            "G",
            "H",
            "I",
            "J",
            "K",
            "L",
            "M",
            "N",
            "O",
            "P",
            "Q",
            "R",
            "S",
            "T",
            "U",
            "V",
            "W",
            "X",
            "Y",
            "Z"});
            this.comboBox1.Location = new System.Drawing.Point(464, 69);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(112, 24);
            this.comboBox1.TabIndex = 78;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(555, 162);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 16);
            this.label8.TabIndex = 77;
            this.label8.Text = "（必須）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(417, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 16);
            this.label6.TabIndex = 76;
            this.label6.Text = "―";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 214);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 16);
            this.label7.TabIndex = 75;
            this.label7.Text = "顧客の範囲";
            // 
            // tBxCstm6
            // 
            this.tBxCstm6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm6.Location = new System.Drawing.Point(451, 211);
            this.tBxCstm6.Name = "tBxCstm6";
            this.tBxCstm6.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm6.TabIndex = 7;
            this.tBxCstm6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // tBxCstm5
            // 
            this.tBxCstm5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm5.Location = new System.Drawing.Point(310, 211);
            this.tBxCstm5.Name = "tBxCstm5";
            this.tBxCstm5.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm5.TabIndex = 6;
            this.tBxCstm5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(417, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "―";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 188);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 16);
            this.label5.TabIndex = 71;
            this.label5.Text = "顧客の範囲";
            // 
            // tBxCstm4
            // 
            this.tBxCstm4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm4.Location = new System.Drawing.Point(451, 185);
            this.tBxCstm4.Name = "tBxCstm4";
            this.tBxCstm4.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm4.TabIndex = 5;
            this.tBxCstm4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // tBxCstm3
            // 
            this.tBxCstm3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tBxCstm3.Location = new System.Drawing.Point(310, 185);
            this.tBxCstm3.Name = "tBxCstm3";
            this.tBxCstm3.Size = new System.Drawing.Size(98, 23);
            this.tBxCstm3.TabIndex = 4;
            this.tBxCstm3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tBxCstm1_KeyDown);
            this.tBxCstm3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(166, 132);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(520, 20);
            this.checkBox1.TabIndex = 68;
            this.checkBox1.Text = "ハンディの表示用顧客リストに短縮名を使う（印刷用ではない）";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progressBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 666);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(978, 36);
            this.panel2.TabIndex = 70;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(133, 7);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(562, 23);
            this.progressBar1.TabIndex = 69;
            this.progressBar1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 292);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(37, 374);
            this.panel3.TabIndex = 71;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(939, 292);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(39, 374);
            this.panel4.TabIndex = 72;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(37, 292);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(902, 374);
            this.panel5.TabIndex = 73;
            // 
            // FormToHandyData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 702);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormToHandyData";
            this.Text = "FormToHandyData";
            this.Load += new System.EventHandler(this.FormToHandyData_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnToHandy;
        private System.Windows.Forms.Label labelZDrive;
        private System.Windows.Forms.Label label1Titel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tBxCstm1;
        private System.Windows.Forms.TextBox tBxCstm2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5other;
        private System.Windows.Forms.Label labelTrnsDate;
        private System.Windows.Forms.TextBox textBoxYM;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tBxCstm6;
        private System.Windows.Forms.TextBox tBxCstm5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tBxCstm4;
        private System.Windows.Forms.TextBox tBxCstm3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBoxCom;
        private System.Windows.Forms.Label labelBT;
        private System.Windows.Forms.Label labelBTCaution;
        private System.Windows.Forms.Label labelCautionGP;
    }
}
