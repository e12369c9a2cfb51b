/*
 * Wraps a serial port with a background reader. The port properties are set first, then Start
 * opens the port and starts a thread that reads lines and raises DataReceived for each non-empty
 * one. Writes go directly to the port from the caller's thread. Close closes the port, which ends
 * the read loop, and then waits for the thread to finish.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace csSuido
{
    class SerialPortProcessor
    {

        public string PortName
        {
            get; set;
        }
        public int BaudRate
        {
            get; set;
        }
        public Parity Parity
        {
            get; set;
        }
        public int DataBits
        {
            get; set;
        }
        public StopBits StopBits
        {
            get; set;
        }

        private SerialPort myPort;

        private System.Threading.Thread receiveThread = null;
        public delegate void DataReceivedHandler(string data);
        /// <summary>
        /// Raised on the receive thread, not the UI thread, so a form handling it has to marshal
        /// back before touching controls.
        /// </summary>
        public event DataReceivedHandler DataReceived;

        public SerialPortProcessor() {
        }

        public bool Start()
        {
            // ポートオープン
            try
            {
                myPort = new SerialPort(this.PortName, this.BaudRate, this.Parity, this.DataBits, this.StopBits);
                myPort.Open();
            }
            catch (Exception) {
                // A port that fails to open returns false and starts no thread.
                return false;
            }

            // スレッド開始
            receiveThread = new Thread(ReceiveWork);
            receiveThread.Start(this);
            return true;
        }

        // 受信スレッド用メンバー
        public static void ReceiveWork(object target)
        {
            // ここでぐるぐるReceive処理を継続する
            (target as SerialPortProcessor).ReceiveData();
        }

        public void ReceiveData()
        {
            string data = "";
            if (myPort == null) {
                return;
            }
            do
            {
                try {

                    try {
                        // ReadLine blocks until a full line arrives. Any read failure, including
                        // the one thrown when Close shuts the port, is turned into an empty
                        // string, which is then skipped.
                        data = myPort.ReadLine();
                    } catch (Exception) {
                        data = "";
                    }
                    if (data.Length > 0) {
                        DataReceived(data);  // コールバック呼び出し
                    }
                } catch (System.IO.IOException) {
                } catch (System.InvalidOperationException) {
                } catch (Exception) {
                }

            } while (myPort.IsOpen);
        }

        public bool WriteData(byte[] buffer)
        {
            try
            {
                // Returns false on any failure, including when Start was never called and myPort
                // is null.
                myPort.Write(buffer, 0, buffer.Length);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public bool writeLine(string str)
        {
            try
            {
                // WriteLine appends the port's NewLine sequence after str.
                this.myPort.WriteLine(str);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            // Does nothing unless Start succeeded. Closing the port first makes the blocked
            // ReadLine return, so the Join below can complete.
            if (receiveThread != null && myPort != null) {
                myPort.Close();
                receiveThread.Join();
            }
        }
    }
}
