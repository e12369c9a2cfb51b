/*
 * Edits or adds one Tarea row, made of an id fixed by the caller, a head number from 0 to 99 and a
 * name. In "henko" mode, Load fills both text boxes from the stored row. Save checks that the name
 * is not blank and the number is in range, then updates or inserts and closes. Enter moves focus
 * back and forth between the number and name boxes, and a shared KeyPress handler stops the Enter
 * character in both.
 */
namespace csSuido {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormArea : Form {
        private DataTable dtbl;
        private string sqlStr;
        private int id;
        private string modelocal;

        private IContainer components;
        private Label label1;
        private Label labelID;
        private TextBox textBoxName;
        private Button buttonClose;
        private Button buttonSave;
        private TextBox textBoxNum;
        private Label label2;
        private Label label3;

        public FormArea() {
            InitializeComponent();
        }
        /// <summary>
        /// The id is shown with two digits, so 7 appears as "07".
        /// </summary>
        public FormArea(string mode, int passID) {
            InitializeComponent();
            modelocal = mode;
            id = passID;
            labelID.Text = id.ToString("00");
        }

        private void FormArea_Load(object sender, EventArgs e) {
            if(modelocal == "henko") {
                DbFunc.cmd.CommandText = "select id, headnum, name from  Tarea where id=" + id.ToString();
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                textBoxNum.Text = DbFunc.reader["headnum"].ToString();
                textBoxName.Text = DbFunc.reader["name"].ToString();
                DbFunc.reader.Close();
            }
            // Focus starts on the number box in both modes; Focus() does nothing before the form
            // is shown, so it is made the active control.
            ActiveControl = textBoxNum;
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void buttonSave_Click(object sender, EventArgs e) {
            if(textBoxName.Text.Trim() == "") {
                MessageBox.Show("検針地区名が空欄です");
                return;
            }
            int num = 0;
            // TryParse accepts a sign, so "-3" parses and is then rejected by the range check
            // below. "abc" is rejected here.
            if(!int.TryParse(textBoxNum.Text.Trim(), out num)) {
                MessageBox.Show("最初の２桁の数字の入力ミスです");
                return;
            }
            // The range keeps the number to two digits, e.g. 100 fails.
            if(num < 0 || num > 99) {
                MessageBox.Show("最初の２桁の数字は 0 から 99までです");
                return;
            }

            string name = textBoxName.Text.Replace("'", "''");
            if(modelocal == "henko") {
                // An update changes only headnum and name. The id stays as the caller passed it.
                DbFunc.cmd.CommandText = string.Format("update Tarea set name='{0}' , headnum = {1} where id={2}", name, num ,id);
            }
            else {
                // An insert uses the caller's id as it stands, so the caller chooses which id is
                // free.
                DbFunc.cmd.CommandText = string.Format("insert into Tarea (id,headnum,name) values ({0},{1},'{2}')", id,num, name);
            }

            DbFunc.cmd.ExecuteNonQuery();

            Close();
        }

        /// <summary>
        /// Ctrl+Enter is excluded, so only a plain Enter moves on to the name box.
        /// </summary>
        private void textBoxNum_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Return && !e.Control) {
                textBoxName.Focus();
            }
        }

        /// <summary>
        /// The designer also attaches this handler to textBoxName. Marking the carriage return as
        /// handled stops either box from processing Enter further after the KeyDown focus move.
        /// </summary>
        private void textBoxNum_KeyPress(object sender, KeyPressEventArgs e) {
            if(e.KeyChar == (char)13) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the name box goes back to the number box, so the two boxes form a cycle.
        /// </summary>
        private void textBoxName_KeyDown(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Return && !e.Control) {
                textBoxNum.Focus();
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            label1 = new Label();
            labelID = new Label();
            textBoxName = new TextBox();
            buttonClose = new Button();
            buttonSave = new Button();
            textBoxNum = new TextBox();
            label2 = new Label();
            label3 = new Label();
            SuspendLayout();
            label1.BorderStyle = BorderStyle.FixedSingle;
            label1.Location = new Point(71, 123);
            label1.Name = "label1";
            label1.Size = new Size(234, 22);
            label1.TabIndex = 0;
            label1.Text = "ID";
            label1.TextAlign = ContentAlignment.MiddleCenter;
            labelID.BorderStyle = BorderStyle.FixedSingle;
            labelID.Location = new Point(309, 123);
            labelID.Name = "labelID";
            labelID.Size = new Size(276, 22);
            labelID.TabIndex = 3;
            labelID.TextAlign = ContentAlignment.MiddleCenter;
            textBoxName.BorderStyle = BorderStyle.FixedSingle;
            textBoxName.ImeMode = ImeMode.On;
            textBoxName.Location = new Point(309, 239);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(276, 22);
            textBoxName.TabIndex = 4;
            textBoxName.KeyDown += new KeyEventHandler(textBoxName_KeyDown);
            textBoxName.KeyPress += new KeyPressEventHandler(textBoxNum_KeyPress);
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
            textBoxNum.BorderStyle = BorderStyle.FixedSingle;
            textBoxNum.ImeMode = ImeMode.Disable;
            textBoxNum.Location = new Point(309, 181);
            textBoxNum.Name = "textBoxNum";
            textBoxNum.Size = new Size(276, 22);
            textBoxNum.TabIndex = 8;
            textBoxNum.TextAlign = HorizontalAlignment.Center;
            textBoxNum.KeyDown += new KeyEventHandler(textBoxNum_KeyDown);
            textBoxNum.KeyPress += new KeyPressEventHandler(textBoxNum_KeyPress);
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Location = new Point(71, 181);
            label2.Name = "label2";
            label2.Size = new Size(234, 22);
            label2.TabIndex = 9;
            label2.Text = "最初の２桁の数字";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            label3.BorderStyle = BorderStyle.FixedSingle;
            label3.Location = new Point(71, 239);
            label3.Name = "label3";
            label3.Size = new Size(234, 22);
            label3.TabIndex = 10;
            label3.Text = "検針地区（グループ）名";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            AutoScaleDimensions = new SizeF(9f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(726, 424);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textBoxNum);
            Controls.Add(buttonSave);
            Controls.Add(buttonClose);
            Controls.Add(textBoxName);
            Controls.Add(labelID);
            Controls.Add(label1);
            Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            Margin = new Padding(4);
            Name = "FormArea";
            Text = "FormArea";
            Load += new EventHandler(FormArea_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
