/*
 * Shared routines for the rate-revision screens and the customer rate-type screen. They load one
 * rank's steps from a step table into a grid, check the grid back into {upper bound, unit price}
 * pairs, rewrite that rank's rows, and list or set each customer's rate-type column. All go
 * through the shared DbFunc.cmd and DbFunc.reader and clear the parameter list around each use, so
 * no caller inherits stale parameters. getSteps returns null after showing its own message, so
 * callers must check the result before passing it to saveSteps.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 料金改定画面（水道・下水道・温泉）と顧客別料金種別登録画面の共通処理
    //##########################################################################################

    class RateSub
    {
        // 段階表 tbl（Tryokin / Tryokin2 / TryokinOnsen）の rank の段を、上限水量・単価の行にして表示
        public static void loadSteps(DataGridView g, string tbl, int rank)
        {
            g.Rows.Clear();
            // The table name is joined into the text, while rank is bound as a parameter; index is
            // bracketed because it is an SQL keyword, and the ordering gives the steps in
            // sequence.
            DbFunc.cmd.CommandText = "select rateAry,tanka from " + tbl + " where rank=? order by [index]";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", rank);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // Cleared as soon as the reader is open, so the shared command carries no parameter
            // into its next use.
            DbFunc.cmd.Parameters.Clear();
            while (DbFunc.reader.Read())
            {
                g.Rows.Add(DbFunc.reader["rateAry"].ToString(), DbFunc.reader["tanka"].ToString());
            }
            // Closed here so the shared DbFunc.reader is not left open for the next query.
            DbFunc.reader.Close();
        }

        /// <summary>
        /// The steps as {rateAry, tanka} pairs, or null after a message. calcRate reads steps 1 to
        /// 19 and stops at the bound -1, so the list must have 1 to 19 steps and end with -1.
        /// </summary>
        public static List<double[]> getSteps(DataGridView g)
        {
            var steps = new List<double[]>();
            double rate, tanka;
            foreach (DataGridViewRow r in g.Rows)
            {
                // Skips the grid's blank entry row, so it is not treated as an empty step.
                if (r.IsNewRow) continue;
                // A null cell becomes "", which fails TryParse, so an empty cell gets the same
                // message as text that is not a number.
                if (!double.TryParse("" + r.Cells[0].Value, out rate) || !double.TryParse("" + r.Cells[1].Value, out tanka))
                {
                    MessageBox.Show("段階料金の上限水量と単価は数値を入力してください");
                    return null;
                }
                steps.Add(new double[] { rate, tanka });
            }
            // For example, bounds 10, 20, -1 pass; 10, 20, 30 fail because the last bound is not
            // -1; and 20 rows fail because there are too many.
            if (steps.Count == 0 || steps.Count > 19 || steps[steps.Count - 1][0] != -1)
            {
                MessageBox.Show("段階料金は19段までで、最終段の上限水量は -1 を入力してください");
                return null;
            }
            return steps;
        }

        // 段階表 tbl の rank の段を書き直す。1段目は index 1（index 0 は計算の基点 0 のまま）
        public static void saveSteps(string tbl, int rank, List<double[]> steps)
        {
            // Every row of the rank is deleted first, so a shorter new list leaves no old steps
            // behind.
            DbFunc.cmd.CommandText = "delete from " + tbl + " where rank=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", rank);
            DbFunc.cmd.ExecuteNonQuery();
            // The placeholders are positional, so each row adds rank, index, bound and price in
            // that order.
            DbFunc.cmd.CommandText = "insert into " + tbl + " (rank,[index],rateAry,tanka) values (?,?,?,?)";
            for (int i = 0; i < steps.Count; i++)
            {
                DbFunc.cmd.Parameters.Clear();
                DbFunc.cmd.Parameters.AddWithValue("?", rank);
                // The first step is stored as index 1, so three steps get indexes 1, 2 and 3.
                DbFunc.cmd.Parameters.AddWithValue("?", i + 1);
                DbFunc.cmd.Parameters.AddWithValue("?", steps[i][0]);
                DbFunc.cmd.Parameters.AddWithValue("?", steps[i][1]);
                DbFunc.cmd.ExecuteNonQuery();
            }
            DbFunc.cmd.Parameters.Clear();
        }

        // 顧客の番号・氏名・料金種別名を表示。col は cstminfo の列（rank / rank2 / rankOnsen）、tbl はその料金種別表
        public static void listCstm(DataGridView g, string col, string tbl)
        {
            g.Rows.Clear();
            // The left join keeps customers whose column matches no rank, and their 料金種別 shows as
            // empty text. col and tbl are joined into the SQL, so they must be a column name and a
            // table name.
            DbFunc.cmd.CommandText = "select c.cstmid,c.name,r.料金種別 from cstminfo c left join " + tbl +
                                     " r on (c." + col + "=r.rank) where c.cstmid>0 order by c.cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                g.Rows.Add(string.Format(ConfOpt.cstmidFmt, DbFunc.reader["cstmid"]),
                           DbFunc.reader["name"].ToString(), DbFunc.reader["料金種別"].ToString());
            }
            DbFunc.reader.Close();
        }

        // 選んだ顧客の列 col に料金種別 rank を書き込む
        public static void saveCstmRank(DataGridView g, string col, int rank)
        {
            DbFunc.cmd.CommandText = "update cstminfo set " + col + "=? where cstmid=?";
            // Only the selected grid rows are updated. Cell 0 holds the formatted customer number,
            // and int.Parse reads it back only if that format gives plain digits, such as "0012"
            // giving 12.
            foreach (DataGridViewRow r in g.SelectedRows)
            {
                DbFunc.cmd.Parameters.Clear();
                DbFunc.cmd.Parameters.AddWithValue("?", rank);
                DbFunc.cmd.Parameters.AddWithValue("?", int.Parse(r.Cells[0].Value.ToString()));
                DbFunc.cmd.ExecuteNonQuery();
            }
            DbFunc.cmd.Parameters.Clear();
        }
    }
}
