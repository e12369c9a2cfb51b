// STAND-IN for the handheld (the Android app), for tests and trials only; it is not
// the real device. It keeps its storage in a folder laid out as the device's drive
// (<dir>/zlpg2onsn/data and <dir>/zlpg2onsn/script/cstmzed) and plays the person who keys in
// readings and collections: it writes only the values given on its command line, invents none.
//
//   mono handy.exe <dir> lan <port>      connect to FormLAN on 127.0.0.1:<port>: send the result files
//                                        (one "name?base64" line each, then "end?"), store what comes back
//                                        ("android" into script/cstmzed, "delZdata?" deletes the data files)
//   mono handy.exe <dir> bt <tty>        send the result files the same way over a serial line
//                                        (e.g. one end of a socat pty pair)
//   mono handy.exe <dir> kensin <yyyy.MM.dd> <id>=<reading>[/<hot-spring reading>] ...
//                                        key in readings; usage and charges are worked out as the device
//                                        does, from the previous reading and the rate tables it was sent
//   mono handy.exe <dir> syukin <yyyy/MM/dd> <id>=<amount> ...   key in collected amounts
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using csSuido;

static class Handy
{
    static string data, set;

    static void Main(string[] a)
    {
        data = Path.Combine(a[0], "zlpg2onsn/data");
        set = Path.Combine(a[0], "zlpg2onsn/script/cstmzed");
        Directory.CreateDirectory(data);
        Directory.CreateDirectory(set);
        if (a[1] == "lan") {
            using (var c = new TcpClient("127.0.0.1", int.Parse(a[2]))) {
                Send(new StreamWriter(c.GetStream(), Encoding.ASCII));
                var r = new StreamReader(c.GetStream(), Encoding.ASCII);
                for (string l; (l = r.ReadLine()) != null;) {
                    string name = ProtocolEncoder.GetFileNameFromStreamText(l);
                    if (name == "delZdata") {
                        foreach (var f in Directory.GetFiles(data)) File.Delete(f);
                    } else {
                        File.WriteAllBytes(Path.Combine(name == "android" ? set : data, name), ProtocolEncoder.GetDataFromStreamText(l));
                    }
                }
            }
        } else if (a[1] == "bt") {
            using (var w = new StreamWriter(new FileStream(a[2], FileMode.Open, FileAccess.Write), Encoding.ASCII)) Send(w);
        } else {
            foreach (var arg in a.Skip(3)) Key(a[1], a[2], arg.Split('=')[0], arg.Split('=')[1].Split('/'));
        }
    }

    static void Send(StreamWriter w)
    {
        w.NewLine = "\n";
        foreach (var f in Directory.GetFiles(data).OrderBy(f => f))
            w.WriteLine(ProtocolEncoder.ToBase64EncodedData(Path.GetFileName(f), File.ReadAllBytes(f)));
        w.WriteLine(ProtocolEncoder.ToBase64EncodedData("end", new byte[0]));
        w.Flush();
    }

    // The customer file is the 55-field line FormToHandyData wrote (Encoding.Default, as it wrote it).
    static void Key(string mode, string date, string id, string[] v)
    {
        string path = Path.Combine(data, id);
        string[] f = File.ReadAllText(path, Encoding.Default).TrimEnd('\r', '\n').Split(',');
        if (mode == "syukin") {
            f[17] = date.Substring(5, 5);
            f[18] = v[0];
        } else {
            // cstmlist.utf: id,koza,rank,0,no_zan,0,0,0,each_prn_point,meterNo,rank2,meterNoOnsen,rankOnsen
            string[] c = File.ReadAllLines(Path.Combine(data, "cstmlist.utf")).First(l => l.StartsWith(id + ",")).Split(',');
            f[0] = date;
            Read(f, 1, 2, 16, 4, v[0], "", c[2]);
            if (v.Length > 1) Read(f, 44, 45, 47, 46, v[1], "Onsen", c[12]);
        }
        File.WriteAllText(path, string.Join(",", f) + "\r\n", Encoding.Default);
    }

    // The new reading; usage is its difference from the previous one, the charge is the basic
    // charge plus the stepped charge for that usage.
    static void Read(string[] f, int meter, int use, int prev, int charge, string value, string sfx, string rank)
    {
        double m = double.Parse(value);
        f[prev] = f[meter];
        int u = (int)(m - double.Parse(f[meter]));
        f[meter] = m.ToString("F1");
        f[use] = u.ToString();
        f[charge] = ((int)Rate("kihon" + sfx, rank)[0] + Stepped(sfx, rank, u)).ToString();
    }

    // The settings file "android": "<key>,<rank>,<values>" lines; rate_ary gives n and the lower
    // bound of each step, tanka n and the unit price of each step (the last step has no end).
    static int Stepped(string sfx, string rank, double m)
    {
        double[] r = Rate("rate_ary" + sfx, rank), t = Rate("tanka" + sfx, rank);
        int n = (int)t[0];
        double v = 0;
        for (int i = 1; i <= n && m > 0; i++) {
            double band = i == n ? m : r[i + 1] - r[i];
            v += Math.Min(m, band) * t[i];
            m -= band;
        }
        v *= double.Parse(Lines().First(p => p[0] == "tax")[1]);
        bool half = Rate("each_round2" + sfx, rank)[0] == 1;
        if (Rate("each_round" + sfx, rank)[0] == 1) return (int)((v + (half ? 5.0 : 0.0)) / 10.0) * 10;
        return (int)(v + (half ? 0.5 : 0.0));
    }

    static double[] Rate(string key, string rank)
    {
        return Lines().First(p => p[0] == key && p[1] == rank).Skip(2).Select(double.Parse).ToArray();
    }

    static string[][] Lines()
    {
        return File.ReadAllLines(Path.Combine(set, "android")).Select(l => l.Split(',')).ToArray();
    }
}
