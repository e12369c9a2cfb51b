/*
 * Edits or adds one address row in pre_jusyo2, identified by the pair of code and city that the
 * caller passes in. The constructor stores the mode, code and city. In "henko" mode, Load reads
 * that row's jusyo into the text box. Save writes the text back, with an update in "henko" mode
 * and an insert in any other mode, then closes the dialog. All database work goes through the
 * shared DbFunc.cmd and DbFunc.reader.
 */
namespace csSuido {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormAddressSub2 : Form {
        private DataTable dtbl;
        private string sqlStr;
        private int cityid;
        private int code;
        private string modelocal;

        private IContainer components;
        private Label label1;
        private Label label2;
        private Label labelID;
        private TextBox textBoxName;
        private Button buttonClose;
        private Button buttonSave;

        public FormAddressSub2() {
            InitializeComponent();
        }
        /// <summary>
        /// Any mode other than "henko" leads Save to insert a new row. passID is shown in labelID
        /// without padding.
        /// </summary>
        public FormAddressSub2(string mode, int passID, int passCityID) {
            InitializeComponent();
            modelocal = mode;
            code = passID;
            cityid = passCityID;
            labelID.Text = code.ToString();
        }

        private void FormAddressSub2_Load(object sender, EventArgs e) {
            if(modelocal == "henko") {
                // The row is matched on both code and city. Only the first row read fills the text
                // box.
                DbFunc.cmd.CommandText = "select code, jusyo  from  pre_jusyo2 where code=" + code.ToString() + " and city=" + cityid.ToString();
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                textBoxName.Text = DbFunc.reader["jusyo"].ToString();
                DbFunc.reader.Close();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void buttonSave_Click(object sender, EventArgs e) {
            // Whitespace-only input is rejected, but the untrimmed text is saved, so " abc " keeps
            // its spaces.
            if(textBoxName.Text.Trim() == "") {
                MessageBox.Show("住所が空欄です");
                return;
            }

            // Doubling single quotes keeps the name inside the SQL string literal, so O'Neil is
            // written as O''Neil.
            string name = textBoxName.Text.Replace("'", "''");
            if(modelocal == "henko") {
                DbFunc.cmd.CommandText = string.Format("update pre_jusyo2 set jusyo='{0}' where code={1} and city={2}", name, code, cityid);
            }
            else {
                DbFunc.cmd.CommandText = string.Format("insert into pre_jusyo2 (city,code,jusyo) values ({0},{1},'{2}')", cityid, code, name);
            }

            DbFunc.cmd.ExecuteNonQuery();

            Close();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            label1 = new Label();
            label2 = new Label();
            labelID = new Label();
            textBoxName = new TextBox();
            buttonClose = new Button();
            buttonSave = new Button();
            SuspendLayout();
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Location = new Point(192, 127);
            label1.Name = "label1";
            label1.Size = new Size(35, 22);
            label1.TabIndex = 0;
            label1.Text = "ID";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Location = new Point(228, 127);
            label2.Name = "label2";
            label2.Size = new Size(276, 22);
            label2.TabIndex = 1;
            label2.Text = "住\u3000\u3000\u3000所";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            labelID.BorderStyle = BorderStyle.FixedSingle;
            labelID.Location = new Point(192, 150);
            labelID.Name = "labelID";
            labelID.Size = new Size(35, 22);
            labelID.TabIndex = 3;
            labelID.TextAlign = ContentAlignment.MiddleCenter;
            textBoxName.BorderStyle = BorderStyle.FixedSingle;
            textBoxName.ImeMode = ImeMode.On;
            textBoxName.Location = new Point(228, 150);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(276, 22);
            textBoxName.TabIndex = 4;
            buttonClose.AutoSize = true;
            buttonClose.Location = new Point(629, 61);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(75, 25);
            buttonClose.TabIndex = 6;
            buttonClose.Text = "閉じる";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            buttonSave.AutoSize = true;
            buttonSave.Location = new Point(629, 127);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(75, 25);
            buttonSave.TabIndex = 7;
            buttonSave.Text = "保\u3000存";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            AutoScaleDimensions = new SizeF(9f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(726, 424);
            Controls.Add(buttonSave);
            Controls.Add(buttonClose);
            Controls.Add(textBoxName);
            Controls.Add(labelID);
            Controls.Add(label2);
            Controls.Add(label1);
            Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            Margin = new Padding(4);
            Name = "FormAddressSub2";
            Text = "FormAddressSub2";
            Load += new EventHandler(FormAddressSub2_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
