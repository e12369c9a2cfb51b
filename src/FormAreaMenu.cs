/*
 * Shows the Tarea rows with id >= 0 in a three-column grid and opens FormArea to add or change a
 * row. Rows can be deleted only from the end. areaList mirrors the ids that were read, in order.
 * Its count is the id given to a new row and, minus one, the id deleted, so ids stay a run from 0
 * upward as long as only this form edits them. Every action reloads the grid through
 * updateAreaList once its dialog closes, whether or not anything was saved.
 */
namespace csSuido {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormAreaMenu : Form {
        private string sqlStr;

        /// <summary>
        /// Holds the ids as strings, in grid row order. Only its Count is read.
        /// </summary>
        private List<string> areaList;

        private IContainer components;
        private Button btnClose;
        private Button btnNew;
        private Button btnMod;
        private Button btnDel;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Label label2;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;

        public FormAreaMenu() {
            InitializeComponent();
        }

        private void FormAreaMenu_Load(object sender, EventArgs e) {
            areaList = new List<string>();

            updateAreaList();

            // The bound 3 matches the three columns added in InitializeComponent: ID, head number
            // and name.
            for(int i = 0; i < 3; i++) {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft; 
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].ReadOnly = true;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            }
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGridView1.RowHeadersWidth = 20;
            dataGridView1.AllowUserToAddRows = false;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        /// <summary>
        /// Clearing both the list and the rows before re-reading keeps a refresh from adding
        /// duplicates.
        /// </summary>
        private void updateAreaList() {
            areaList.Clear();

            dataGridView1.Rows.Clear();
            // Negative ids are left out of the grid and out of areaList.Count, so they never
            // affect the next or last id.
            DbFunc.cmd.CommandText = "select id,headnum,name  from Tarea where id >= 0 order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while(DbFunc.reader.Read()) {
                areaList.Add(DbFunc.reader[0].ToString());
                // The head number is padded to two digits, e.g. 5 is shown as "05".
                dataGridView1.Rows.Add(new object[] { DbFunc.reader[0].ToString(), string.Format("{0:D2}", DbFunc.reader[1]), DbFunc.reader[2].ToString() });
            }
            DbFunc.reader.Close();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void btnNew_Click(object sender, EventArgs e) {
            // At 100 listed rows, ids 0 to 99 are all used, so no more are added.
            if(areaList.Count == 100) {
                MessageBox.Show("検針地区名は、99 まで");
                return;
            }
            // The new id is the current count, e.g. 12 rows with ids 0 to 11 give id 12. Copying
            // Font makes the dialog match this form. The using block disposes the dialog after
            // ShowDialog returns.
            using(FormArea f = new FormArea("sinki", areaList.Count) { Font = this.Font }) f.ShowDialog();
            updateAreaList();
        }
        private void btnMod_Click(object sender, EventArgs e) {
            // An empty list has no current cell, so there is nothing to change.
            if(dataGridView1.CurrentCell == null) {
                return;
            }
            int ownID = decideAreaNum();
            using(FormArea f = new FormArea("henko", ownID) { Font = this.Font }) f.ShowDialog();
            updateAreaList();
        }
        /// <summary>
        /// The row index stands in for the id. This works because rows are ordered by id and ids
        /// run from 0 without gaps, e.g. row 3 holds id 3.
        /// </summary>
        private int decideAreaNum() {
            return dataGridView1.CurrentCell.RowIndex;
        }

        private void btnDel_Click(object sender, EventArgs e) {
            // With no listed rows there is nothing to delete; the hidden negative ids stay.
            if(areaList.Count == 0) {
                return;
            }
            // Only an explicit Yes from the dialog goes on to delete.
            DialogYesNo dialog = new DialogYesNo("末尾の項目を削除しますか");
            dialog.ShowDialog();
            if(dialog.DialogResult != DialogResult.Yes) {
                return;
            }
            // Removes the highest id, count - 1, e.g. id 11 when 12 rows exist.
            DbFunc.cmd.CommandText = string.Format("delete from Tarea where id={0}",areaList.Count-1);
            DbFunc.cmd.ExecuteNonQuery();
            updateAreaList();
        }

        /// <summary>
        /// Passes the selected row index as the id, together with the head number text from column
        /// 1 and the name from column 2 of that row. The branch form is disposed explicitly once
        /// its modal session ends.
        /// </summary>
        private void btnBranch_Click(object sender, EventArgs e) {
            int ownID = decideAreaNum();
            FormBranch fb = new FormBranch(ownID, dataGridView1[1,ownID].Value.ToString(), dataGridView1[2, ownID].Value.ToString());
            fb.Font = this.Font;
            fb.ShowDialog();
            fb.Dispose();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            btnClose = new Button();
            btnNew = new Button();
            btnMod = new Button();
            btnDel = new Button();
            dataGridView1 = new DataGridView();
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            label2 = new Label();
            panel4 = new Panel();
            Column1 = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)dataGridView1).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            btnClose.AutoSize = true;
            btnClose.Location = new Point(3, 4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(81, 26);
            btnClose.TabIndex = 0;
            btnClose.Text = "閉じる";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            btnNew.AutoSize = true;
            btnNew.Location = new Point(15, 138);
            btnNew.Name = "btnNew";
            btnNew.Size = new Size(92, 26);
            btnNew.TabIndex = 1;
            btnNew.Text = "新規登録";
            btnNew.UseVisualStyleBackColor = true;
            btnNew.Click += new EventHandler(btnNew_Click);
            btnMod.AutoSize = true;
            btnMod.Location = new Point(15, 48);
            btnMod.Name = "btnMod";
            btnMod.Size = new Size(92, 26);
            btnMod.TabIndex = 2;
            btnMod.Text = "変\u3000更";
            btnMod.UseVisualStyleBackColor = true;
            btnMod.Click += new EventHandler(btnMod_Click);
            btnDel.AutoSize = true;
            btnDel.Location = new Point(15, 644);
            btnDel.Name = "btnDel";
            btnDel.Size = new Size(92, 26);
            btnDel.TabIndex = 3;
            btnDel.Text = "削\u3000除";
            btnDel.UseVisualStyleBackColor = true;
            btnDel.Click += new EventHandler(btnDel_Click);
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { Column1, Column3, Column2 });
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Location = new Point(31, 37);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 24;
            dataGridView1.Size = new Size(453, 602);
            dataGridView1.TabIndex = 9;
            panel1.Controls.Add(btnClose);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(484, 37);
            panel1.TabIndex = 10;
            panel2.Controls.Add(btnMod);
            panel2.Controls.Add(btnDel);
            panel2.Controls.Add(btnNew);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new Point(484, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(126, 682);
            panel2.TabIndex = 11;
            panel3.Controls.Add(label2);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 639);
            panel3.Name = "panel3";
            panel3.Size = new Size(484, 43);
            panel3.TabIndex = 12;
            label2.AutoSize = true;
            label2.BackColor = Color.Yellow;
            label2.Location = new Point(90, 12);
            label2.Name = "label2";
            label2.Size = new Size(382, 16);
            label2.TabIndex = 33;
            label2.Text = "中途の削除はできません。末尾から削除します。";
            panel4.Dock = DockStyle.Left;
            panel4.Location = new Point(0, 37);
            panel4.Name = "panel4";
            panel4.Size = new Size(31, 602);
            panel4.TabIndex = 13;
            Column1.HeaderText = "ID";
            Column1.Name = "Column1";
            Column3.HeaderText = "最初の２桁";
            Column3.Name = "Column3";
            Column2.HeaderText = "検針地区（グループ）名";
            Column2.Name = "Column2";
            AutoScaleDimensions = new SizeF(9f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(610, 682);
            Controls.Add(dataGridView1);
            Controls.Add(panel4);
            Controls.Add(panel1);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Font = new Font("ＭＳ ゴシック", 12f, FontStyle.Bold, GraphicsUnit.Point, 128);
            Name = "FormAreaMenu";
            Text = "FormAreaMenu";
            Load += new EventHandler(FormAreaMenu_Load);
            ((ISupportInitialize)dataGridView1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
