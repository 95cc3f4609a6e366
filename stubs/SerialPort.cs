// Stand-in for System.IO.Ports.SerialPort and the touch terminal behind it, compiled in where the
// build is not on Windows: Mono's SerialPort never raises DataReceived and cannot open a
// pseudo-terminal. It lists one port, COM1, and answers what the program writes as the terminal
// would, from one event thread of its own. What the terminal receives is written to
// recordFolder: pic<number>.bin for each picture, table.bin for the bin.
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.IO.Ports
{
    internal delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    internal class SerialDataReceivedEventArgs : EventArgs
    {
    }

    internal class SerialPort : Component
    {
        public static string recordFolder = Path.Combine(Path.GetTempPath(), "SerialTouch1-terminal");

        public event SerialDataReceivedEventHandler DataReceived;

        public string PortName { get; set; }

        public int BaudRate { get; set; }

        public int ReceivedBytesThreshold { get; set; }

        public bool IsOpen { get; private set; }

        private readonly Terminal terminal = new Terminal();

        // What the terminal answered, for the program to read.
        private readonly Queue<byte> answer = new Queue<byte>();

        // What the program wrote, for the terminal.
        private BlockingCollection<byte[]> written;

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public static string[] GetPortNames()
        {
            return new[] { "COM1" };
        }

        public void Open()
        {
            if (IsOpen)
                throw new InvalidOperationException("The port is already open.");
            IsOpen = true;
            written = new BlockingCollection<byte[]>();
            var input = written;
            new Thread(() => run(input)) { IsBackground = true }.Start();
        }

        public void Close()
        {
            if (!IsOpen)
                return;
            IsOpen = false;
            written.CompleteAdding();
        }

        public void DiscardInBuffer()
        {
            lock (answer)
                answer.Clear();
        }

        public void DiscardOutBuffer()
        {
            // Writes go to the terminal at once, so nothing waits to be sent.
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
                throw new InvalidOperationException("The port is closed.");
            byte[] bytes = new byte[count];
            Array.Copy(buffer, offset, bytes, 0, count);
            written.Add(bytes);
        }

        public int BytesToRead
        {
            get
            {
                lock (answer)
                    return answer.Count;
            }
        }

        public int ReadByte()
        {
            lock (answer)
            {
                while (answer.Count == 0)
                    Monitor.Wait(answer);
                return answer.Dequeue();
            }
        }

        private void run(BlockingCollection<byte[]> input)
        {
            foreach (byte[] bytes in input.GetConsumingEnumerable())
            {
                byte[] reply = terminal.receive(bytes);
                if (reply.Length == 0)
                    continue;
                // A real line and terminal take a while; the program sets its handshake flag
                // only after writing.
                Thread.Sleep(10);
                lock (answer)
                {
                    foreach (byte b in reply)
                        answer.Enqueue(b);
                    Monitor.PulseAll(answer);
                }
                if (DataReceived != null && BytesToRead > 0)
                    DataReceived(this, new SerialDataReceivedEventArgs());
            }
        }

        /// <summary>
        /// The terminal. Commands end in cc 33 c3 3c: aa 00 handshake, answered by the terminal
        /// number and version; aa f1 n sets the number; aa f7 n a picture and aa f2 the bin, both
        /// answered by 127. Then each packet (header 7 and the data, or all zeros to close) is
        /// answered by 1.
        /// </summary>
        private class Terminal
        {
            private static readonly byte[] tail = { 0xcc, 0x33, 0xc3, 0x3c };

            private byte number = 1;

            private const byte version = 1;

            private readonly List<byte> frame = new List<byte>();

            // 0 while waiting for a command.
            private int packetSize;

            private string recordName;

            private MemoryStream record;

            public byte[] receive(byte[] bytes)
            {
                List<byte> reply = new List<byte>();
                foreach (byte b in bytes)
                {
                    frame.Add(b);
                    if (packetSize > 0 && frame.Count == packetSize)
                        reply.Add(packet());
                    else if (packetSize == 0 && endsWithTail())
                        reply.AddRange(command());
                }
                return reply.ToArray();
            }

            private bool endsWithTail()
            {
                if (frame.Count < tail.Length)
                    return false;
                for (int i = 0; i < tail.Length; i++)
                {
                    if (frame[frame.Count - tail.Length + i] != tail[i])
                        return false;
                }
                return true;
            }

            private byte[] command()
            {
                byte[] f = frame.ToArray();
                frame.Clear();
                if (f.Length == 6 && f[0] == 0xaa && f[1] == 0x00)
                    return new byte[] { number, version };
                if (f.Length == 7 && f[0] == 0xaa && f[1] == 0xf1)
                {
                    number = f[2];
                    return new byte[0];
                }
                if (f.Length == 7 && f[0] == 0xaa && f[1] == 0xf7)
                    return begin("pic" + f[2], 1 + 512);
                if (f.Length == 6 && f[0] == 0xaa && f[1] == 0xf2)
                    return begin("table", 1 + 16);
                return new byte[] { 0 };
            }

            private byte[] begin(string name, int size)
            {
                recordName = name;
                packetSize = size;
                record = new MemoryStream();
                return new byte[] { 127 };
            }

            private byte packet()
            {
                byte[] p = frame.ToArray();
                frame.Clear();
                if (p[0] == 7)
                {
                    record.Write(p, 1, p.Length - 1);
                    return 1;
                }
                Directory.CreateDirectory(recordFolder);
                File.WriteAllBytes(Path.Combine(recordFolder, recordName + ".bin"), record.ToArray());
                packetSize = 0;
                return 1;
            }
        }
    }
}
