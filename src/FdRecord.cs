/*
 * Builds and reads fixed-width 120-byte Shift_JIS records for account transfer files. Header,
 * Data, Trailer and End each join fields padded by N (numeric, zero-filled on the left) and C
 * (text, space-filled on the right, measured in bytes). Read splits a file into raw records, and
 * Get and DebitDate pull fields back out by byte offset. The offset constants must match the field
 * widths the builders emit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace csSuido
{
    /// <summary>
    /// 全銀協規定の預金口座振替レコード (1レコード120バイト, Shift_JIS 半角カナ)。
    /// 1:ヘッダー 2:データ 8:トレーラ 9:エンド。位置は0起点。
    /// 数字項目は右詰め残り前「0」、文字項目は左詰め残りスペース。
    /// </summary>
    internal static class FdRecord
    {
        public static readonly Encoding sjis = Encoding.GetEncoding("shift_jis");
        public const int Len = 120;
        // ヘッダー: 引落日(MMDD)
        public const int HDate = 54;
        // データ: 預金者名 30, 引落金額 10, 顧客番号 20, 振替結果コード 1
        public const int Kana = 50, KanaLen = 30, Amount = 80, AmountLen = 10, Cstm = 91, CstmLen = 20, Kekka = 111;
        public static readonly string[] kekkaWords = { "振替済", "資金不足", "取引なし", "預金者の都合", "依頼書なし", "", "", "", "委託者の都合", "その他" };

        /// <summary>
        /// Left-pads with zeros to n characters, then keeps the first n: N(42, 4) gives "0042", but
        /// N(12345, 4) gives "1234".
        /// </summary>
        public static string N(object v, int n)
        {
            return v.ToString().PadLeft(n, '0').Substring(0, n);
        }

        /// <summary>
        /// Drops whole characters from the end until the Shift_JIS byte count fits n, then pads
        /// with spaces to exactly n bytes. Null becomes n spaces.
        /// </summary>
        public static string C(string s, int n)
        {
            s = s ?? "";
            while (sjis.GetByteCount(s) > n) s = s.Substring(0, s.Length - 1);
            return s + new string(' ', n - sjis.GetByteCount(s));
        }

        public static string Header(ConfOpt.ginko b, DateTime date)
        {
            // 種別コード 91 は口座振替 (Mginko に種別の列はない)
            string syubetu = string.IsNullOrEmpty(b.syubetu) ? "91" : b.syubetu;
            // The widths add up to 120 bytes. The MMdd date lands at HDate (54) only when syubetu
            // is two characters long.
            return "1" + syubetu + "0" + N(b.jigyo_nusi_num, 10) + C(b.koza_kana, 40) + date.ToString("MMdd")
                + N(b.bank_num, 4) + C(b.bank_kana, 15) + N(0, 3) + C("", 15) + N(0, 1) + N(0, 7) + C("", 17);
        }

        // 引落先は委託者と同じ銀行 (支店番号・預金種目の列はないので 000 と 1:普通)
        public static string Data(ConfOpt.ginko b, string kana, string k_num, int amount, int cstmid)
        {
            // These widths put the name at Kana (50), the amount at Amount (80), the customer
            // number at Cstm (91) and a 0 at Kekka (111).
            return "2" + N(b.bank_num, 4) + C(b.bank_kana, 15) + N(0, 3) + C("", 15) + C("", 4) + "1" + N(k_num, 7)
                + C(kana, KanaLen) + N(amount, AmountLen) + "0" + N(cstmid, CstmLen) + "0" + C("", 8);
        }

        public static string Trailer(int count, long total)
        {
            // A 6-digit record count and a 12-digit total, then zeroed count/amount pairs and
            // filler, for 120 bytes in all.
            return "8" + N(count, 6) + N(total, 12) + N(0, 6) + N(0, 12) + N(0, 6) + N(0, 12) + C("", 65);
        }

        public static string End()
        {
            return "9" + C("", 119);
        }

        public static string Get(byte[] rec, int pos, int len)
        {
            return sjis.GetString(rec, pos, len);
        }

        /// <summary>改行 (CR, LF) と EOF (0x1A) を除き、120バイトずつに分ける。</summary>
        public static List<byte[]> Read(string path)
        {
            byte[] all = File.ReadAllBytes(path).Where(c => c != 0x0D && c != 0x0A && c != 0x1A).ToArray();
            var recs = new List<byte[]>();
            // Only whole 120-byte chunks are kept, so any shorter tail is dropped.
            for (int i = 0; i + Len <= all.Length; i += Len) recs.Add(all.Skip(i).Take(Len).ToArray());
            return recs;
        }

        /// <summary>ヘッダーの引落日 MMDD の年は、今日に最も近い日付になる年。</summary>
        public static DateTime DebitDate(byte[] header)
        {
            string md = Get(header, HDate, 4);
            // int.Parse throws on non-digit bytes, and the DateTime constructor throws on an
            // impossible month or day.
            DateTime d = new DateTime(DateTime.Today.Year, int.Parse(md.Substring(0, 2)), int.Parse(md.Substring(2, 2)));
            // Moves the year so the date lands within about half a year of today. For example, if
            // today is in January and the header says 1220, the result is December of last year.
            if ((d - DateTime.Today).TotalDays > 182) d = d.AddYears(-1);
            if ((DateTime.Today - d).TotalDays > 183) d = d.AddYears(1);
            return d;
        }
    }
}
