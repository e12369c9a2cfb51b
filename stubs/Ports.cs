// Stand-in for System.IO.Ports.SerialPort: Mono's SerialPort.Open sets up a real tty (its DTR/RTS
// ioctl fails even on a pseudo-terminal), and the BT line here is a named pipe. It opens the port
// name as a file and offers what SerialPortProcessor and FormToHandyData use. Lines end with "\n",
// in ASCII, as in the real class's defaults.
using System.Text;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private FileStream fs;
        private byte[] buf = new byte[4096];
        private int pos, len;
        private Threading.Tasks.Task<int> pending;

        public string PortName { get; }

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            PortName = portName;
        }

        public static string[] GetPortNames()
        {
            return new string[0];
        }

        public bool IsOpen => fs != null;

        public void Open()
        {
            fs = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite);
        }

        // Reads in the background and waits in short steps, so that Close from another thread ends
        // a ReadLine that is waiting (closing the file alone does not wake a blocked read). At the
        // end of the stream (the peer hung up) or after Close it throws, as the real class does.
        public string ReadLine()
        {
            StringBuilder line = new StringBuilder();
            while (true) {
                if (pos == len) {
                    if (pending == null) {
                        pending = fs.ReadAsync(buf, 0, buf.Length);
                    }
                    while (Threading.Tasks.Task.WaitAny(new Threading.Tasks.Task[] { pending }, 100) < 0) {
                        if (fs == null) {
                            throw new IOException();
                        }
                    }
                    // A failed read throws here once; the next call reads again.
                    Threading.Tasks.Task<int> read = pending;
                    pending = null;
                    len = read.Result;
                    pos = 0;
                    if (len == 0) {
                        throw new IOException();
                    }
                }
                char c = (char)buf[pos++];
                if (c == '\n') {
                    return line.ToString();
                }
                line.Append(c);
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            fs.Write(buffer, offset, count);
            fs.Flush();
        }

        public void WriteLine(string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text + "\n");
            Write(b, 0, b.Length);
        }

        public void Close()
        {
            FileStream f = fs;
            fs = null;
            f?.Dispose();
        }
    }
}
