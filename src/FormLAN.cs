/*
 * Starts a TcpListener on port 50505 when the form loads and serves a single handheld connection
 * on a background thread. Lines read from the client are saved under workdir/dataFromHandy/data
 * until an "end" name or the end of the stream. Then in "tenso" mode every file in
 * workdir/dataToHandy is sent; otherwise one "delZdata" line is sent. The outcome text is posted
 * to labelResult on the UI thread, and closing the form stops the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// LAN 経由の転送（tenso）とハンディのデータ削除（delZdata）。ハンディがこの PC の port に接続し、
    /// まず手元の結果ファイルを ProtocolEncoder の1行1ファイル（最後は "end" の行）で送る。PC はそれを
    /// dataFromHandy/data に受け取ってから、tenso では dataToHandy のファイルを、delZdata では "delZdata" の行を送る。
    /// </summary>
    public partial class FormLAN : Form
    {
        /// <summary>
        /// These are set by the caller before the form loads; the pairs 3–4 and 5–6 are shown only
        /// when their start is not 0.
        /// </summary>
        public int cstm1, cstm2, cstm3, cstm4, cstm5, cstm6;
        private const int port = 50505;
        private string modelocal;
        private TcpListener listener;

        public FormLAN(string mode)
        {
            InitializeComponent();
            this.modelocal = mode;
        }

        private void FormLAN_Load(object sender, EventArgs e)
        {
            labelPort.Text = "ハンディからこのPCのポート " + port + " に接続してください";
            if (modelocal == "tenso") {
                labelRange.Text = string.Format("顧客の範囲　{0} ～ {1}", cstm1, cstm2);
                if (cstm3 != 0) {
                    labelRange.Text += string.Format("，{0} ～ {1}", cstm3, cstm4);
                }
                if (cstm5 != 0) {
                    labelRange.Text += string.Format("，{0} ～ {1}", cstm5, cstm6);
                }
            } else {
                label1Titel.Text = "LAN経由でハンディのデータを削除します";
                labelRange.Visible = false;
            }
            listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            // As a background thread it does not keep the process running once the foreground
            // threads end.
            new Thread(serve) { IsBackground = true }.Start();
        }

        private void serve()
        {
            string msg;
            try {
                // Only one client is accepted, so a later transfer needs the form opened again.
                using (TcpClient c = listener.AcceptTcpClient()) {
                    StreamReader r = new StreamReader(c.GetStream(), Encoding.ASCII);
                    StreamWriter w = new StreamWriter(c.GetStream(), Encoding.ASCII);
                    int n = 0;
                    string line;
                    while ((line = r.ReadLine()) != null && ProtocolEncoder.GetFileNameFromStreamText(line) != "end") {
                        MyFileIO.WriteFile(ConfOpt.workdir + "/dataFromHandy/data/" + ProtocolEncoder.GetFileNameFromStreamText(line), ProtocolEncoder.GetDataFromStreamText(line));
                        n++;
                    }
                    if (modelocal == "tenso") {
                        foreach (string f in Directory.GetFiles(ConfOpt.workdir + "/dataToHandy")) {
                            w.WriteLine(ProtocolEncoder.ToBase64EncodedData(Path.GetFileName(f), MyFileIO.ReadFile(f)));
                        }
                        msg = "転送しました（ハンディから " + n + " ファイル受信）";
                    } else {
                        w.WriteLine(ProtocolEncoder.ToBase64EncodedData("delZdata", new byte[0]));
                        msg = "ハンディのデータを削除しました";
                    }
                    // The writer buffers, so it must be flushed before disposing the client closes
                    // the stream.
                    w.Flush();
                }
            } catch (Exception ex) {
                // Stopping the listener on close makes the waiting AcceptTcpClient throw, and that
                // exception also lands here.
                msg = ex.Message;
            }
            try {
                BeginInvoke((Action)(() => { labelResult.Text = msg; }));
            } catch (InvalidOperationException) {
                // 画面を閉じて待ち受けを止めたとき
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormLAN_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the port and ends a pending accept in serve.
            listener.Stop();
        }
    }
}
