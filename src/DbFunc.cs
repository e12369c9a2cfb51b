/*
 * Keeps one shared OleDb connection, with its commands, readers and adapters, in static fields so
 * that every class runs SQL through them. open creates cn with cmd and cmd2, open3 opens a second
 * connection cn3 with cmd3, and close and close3 release them. The remaining helpers build
 * adapters and format date text for Jet SQL.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace csSuido
{
    /// <summary>
    /// DbFuncの概要の説明です。
    /// </summary>
    class DbFunc
    {
        public static OleDbConnection cn,cn3;
        public static OleDbCommand cmd,cmd2,cmd3;
        public static OleDbDataReader reader,reader2,reader3;
        public static OleDbTransaction sTrans,sTrans2;
        public static OleDbDataAdapter adpt,adpt2,adpt3;

        /// <summary>
        /// コネクションのオープン及びコマンドオブジェクトの
        /// 作成。
        /// </summary>
        static public bool open(){
            // Any failure, such as a missing database file, shows a message box and returns false
            // instead of throwing.
            try{
                cn = new OleDbConnection(ConfOpt.cnStr);
                cn.Open();
                cmd = cn.CreateCommand();
                cmd2 = cn.CreateCommand();
                return true;
            }catch{
                MessageBox.Show("データベースに接続できません");
                return false;
            }
        }

        static public bool open3(){
            try{
                cn3 = new OleDbConnection(ConfOpt.cnStr); // 検針配送管理のｵｰﾌﾟﾝ
                cn3.Open();
                cmd3 = cn3.CreateCommand();
                return true;
            }catch{
                MessageBox.Show("検針配送管理のデータベースに接続できません");
                return false;
            }
        }

        /// <summary>
        /// コネクションオブジェクトのクローズ
        /// </summary>
        static public void close(){
            // Requires a successful open first; otherwise cmd is null.
            cmd.Dispose();
            cn.Close();
            cn.Dispose();
            cmd2.Dispose();
        }
        static public void close3(){
            cmd3.Dispose();
            cn3.Close();
            cn3.Dispose();
        }

        static public void createAdapter(string sql){
            adpt = new OleDbDataAdapter(sql,cn);
        }

        static public void createAdapter2(string sql){
            adpt2 = new OleDbDataAdapter(sql,cn);
        }

        static public void createAdapter3(string sql){
            adpt3 = new OleDbDataAdapter(sql,cn);
        }

        /// <summary>
        /// Wraps the text in # to make a Jet date literal, so "d" becomes "#d#". Empty text or
        /// "NULL" yields the unquoted SQL keyword NULL.
        /// </summary>
        static public string dbdate(string dt){
            if(dt=="" || dt=="NULL") return "NULL";
            return "#"+dt+"#";
        }

        static public string rmSharp(string dt){
            return dt.Replace("#","");
        }

        /// <summary>
        /// The builder attaches itself to the adapter and generates its insert, update and delete
        /// commands from the select, so creating it is enough even though the variable is not kept.
        /// </summary>
        static public void cmbldr(OleDbDataAdapter adpt){
            OleDbCommandBuilder cb = new OleDbCommandBuilder(adpt);
        }
    }
}
