/*
 * Decides whether this installation is licensed and records the answer in the static ok flag.
 * checkOk first builds nicsAddr from the system drive's volume serial and each network adapter's
 * physical address. It then sets ok if that serial appears in the fixed lanAddress list; otherwise
 * chechOk2 looks for a matching encrypted key in the lkeyS file. hddSerial is filled only by
 * confNicsAddr, so checkOk must run before chechOk2 is called on its own. getCstms separately
 * counts customer rows through the shared DbFunc command.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System;
using System.Text;

//lkeyタイプ
//base : ハードディスクのIDの一文字目と２文字目をひっくり返したものの12桁前

namespace csSuido
{
    class LicenseCheck
    {
        /// <summary>
        /// Starts false and is only ever set to true here, never reset.
        /// </summary>
        public static bool ok = false;
        public static byte[] secretKey = System.Text.Encoding.ASCII.GetBytes("KEY_HERE");

        //許可済みボリュームシリアル
        private static string[] lanAddress = { "045AD74C", "1E0DF620", "3ACE0F1F" };
        static string hddSerial;
        public static List<string> nicsAddr; //シリアル＋物理アドレスのリスト

        //顧客数制限
        public static int getCstms()
        {
            // Reuses the shared DbFunc.cmd and replaces whatever CommandText it held; the cast
            // expects the scalar result to be an int.
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid > 0";
            return (int)DbFunc.cmd.ExecuteScalar();
        }

        /// <summary>
        /// NICs位アドレスのリストを作る。
        /// </summary>
        static void confNicsAddr() {

            nicsAddr = new List<string>();

            // The first character of the expanded system root is taken as the drive letter of the
            // system volume.
            string hdName = System.Environment.ExpandEnvironmentVariables("%systemroot%").Substring(0, 1);

            ManagementObject disk = new ManagementObject(
                                      string.Format("Win32_LogicalDisk=\"{0}:\"", hdName)
                                    );
            hddSerial = (string)disk.Properties["VolumeSerialNumber"].Value;

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            int nicCnt=0;
            foreach (var nic in nics)
            {
                if (nic.GetPhysicalAddress().ToString().StartsWith("000000") || nic.GetPhysicalAddress().ToString()=="")
                {
                    continue;
                }
                // The serial has its second and third characters swapped and the address inserted
                // after them, so serial ABCD1234 gives ACB + address + D1234.
                nicsAddr.Add(hddSerial.Substring(0, 1) 
                    + hddSerial.Substring(2, 1) 
                    + hddSerial.Substring(1, 1) 
                    + nic.GetPhysicalAddress() 
                    + hddSerial.Substring(3));
                nicCnt++;
            }

            // If no adapter qualified, a fixed address takes its place, so the list is never left
            // empty.
            if (nicCnt == 0)
            {
                nicsAddr.Add(hddSerial.Substring(0, 1)
                    + hddSerial.Substring(2, 1)
                    + hddSerial.Substring(1, 1)
                    + "74E50BC76A39"
                    + hddSerial.Substring(3));
            }
        }

        public static void checkOk()
        {
            confNicsAddr();
            for (int i = 0; i < nicsAddr.Count; i++)
            {
                foreach (string lan in lanAddress)
                {
                    if (lan == hddSerial)
                    {
                        ok = true;
                        break;
                    }
                }
            }
            if (!ok)
            {
                chechOk2();
            }
        }

        /// <summary>
        /// 第４版のライセンスキーのチェック
        /// </summary>
        public static void chechOk2()
        {
            if (!File.Exists("lkeyS"))
            {
                return;
            }
            StreamReader lkeyRw = new StreamReader("lkeyS");
            string[] items=null;
            while (!lkeyRw.EndOfStream)
            {
                items = lkeyRw.ReadLine().Split(',');
                if (items[0] == "suido")
                {
                    string decryptedKey= Enc.DecryptText(items[1], secretKey);
                    // Rebuilds a serial from characters 0, 2, 1 and everything from index 15 on,
                    // so a key of 1324abcdefghijk5678 yields 1235678; the length test keeps
                    // Substring(15) in range.
                    if (decryptedKey.Length > 15 && hddSerial == decryptedKey.Substring(0, 1)
                        + decryptedKey.Substring(2, 1)
                        + decryptedKey.Substring(1, 1)
                        + decryptedKey.Substring(15)) {
                        ok = true;
                    }
                }
            }
            
            lkeyRw.Close();
        }
    }

}
