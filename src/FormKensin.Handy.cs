/*
 * Saves one line of handheld reading results for a customer. It selects the customer in comboBox1
 * and calls readCstmData, fills the reading and charge fields from the line, then calls dispKekka
 * and saveCstmData, whose result is returned.
 */
using System;

namespace csSuido
{
    public partial class FormKensin
    {
        /// <summary>
        /// ハンディの検針結果（55項目の1行）を、手入力と同じ readCstmData → dispKekka → saveCstmData で
        /// 保存する。料金はファイルの値: f4 が水道、f46 が温泉の基本料金＋超過料金、f43 が下水。
        /// </summary>
        internal bool saveFromHandy(string id, string[] f)
        {
            comboBox1.SelectedIndex = Array.IndexOf(ConfOpt.cstmNums, id);
            readCstmData();
            kdate = DateTime.Parse(f[0].Replace('.', '/')).ToShortDateString();
            days = MySub.date_diff(kdate, pkdate);
            meter = (int)double.Parse(f[1]);
            syohi = int.Parse(f[2]);
            kihon = CalcRate.get_kihon(ci.rank);
            // f[4] holds the total water charge, so the excess is the total minus the basic
            // charge: 3000 with a basic of 2000 gives 1000.
            tyokaRyokin = int.Parse(f[4]) - kihon;
            ryosuiki = CalcRate.get_ryosuiki(ci.rank);
            double d;
            double.TryParse(f[44], out d);
            meterOnsen = (int)d;
            // Unparsable hot-spring and sewer fields become 0 through TryParse.
            int.TryParse(f[45], out syohiOnsen);
            kihonOnsen = CalcRateOnsen.get_kihon(ci.rankOnsen);
            int.TryParse(f[46], out tyokaRyokinOnsen);
            tyokaRyokinOnsen -= kihonOnsen;
            ryosuikiOnsen = CalcRateOnsen.get_ryosuiki(ci.rankOnsen);
            kyoeki = ci.kyoeki;
            haisui = ci.haisui;
            int.TryParse(f[43], out gesuiRyokin);
            dispKekka();
            return saveCstmData();
        }
    }
}
