// Stand-in for System.IO.Ports.SerialPort: Mono's SerialPort.Open fails on a pseudo-terminal
// (its DTR/RTS ioctl is not supported there), and the BT line here is one end of a socat pty
// pair. It opens the port name as a file and offers what SerialPortProcessor and
// FormToHandyData use. Lines end with "\n",
// in ASCII, as in the real class's defaults.
using System.Text;
using Mono.Unix;
using Mono.Unix.Native;

namespace System.IO.Ports
{
    public class SerialPort
    {
        private UnixStream line;
        private readonly object gate = new object();
        private byte[] buf = new byte[4096];
        private int pos, len;

        public string PortName { get; }

        public SerialPort(string portName, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            PortName = portName;
        }

        public static string[] GetPortNames()
        {
            return new string[0];
        }

        public bool IsOpen => line != null;

        public void Open()
        {
            int fd = Syscall.open(PortName, OpenFlags.O_RDWR | OpenFlags.O_NOCTTY);
            if (fd < 0) {
                throw new IOException(PortName + ": " + Stdlib.GetLastError());
            }
            line = new UnixStream(fd, true);
        }

        // Waits for data in short polls and reads only what has come, under the lock Close takes:
        // Close from another thread ends a waiting ReadLine, and no read is left on a closed line.
        // At the end of the stream (the peer hung up) or after Close it throws, as the real class does.
        public string ReadLine()
        {
            StringBuilder text = new StringBuilder();
            while (true) {
                while (pos == len) {
                    lock (gate) {
                        if (line == null) {
                            throw new IOException();
                        }
                        Pollfd[] wait = { new Pollfd { fd = line.Handle, events = PollEvents.POLLIN } };
                        if (Syscall.poll(wait, 100) > 0) {
                            len = line.Read(buf, 0, buf.Length);
                            pos = 0;
                            if (len == 0) {
                                throw new IOException();
                            }
                        }
                    }
                }
                char c = (char)buf[pos++];
                if (c == '\n') {
                    return text.ToString();
                }
                text.Append(c);
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            lock (gate) {
                line.Write(buffer, offset, count);
            }
        }

        public void WriteLine(string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text + "\n");
            Write(b, 0, b.Length);
        }

        public void Close()
        {
            lock (gate) {
                line?.Close();
                line = null;
            }
        }
    }
}
