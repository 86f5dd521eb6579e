// 替身：代替停车设备的人机界面（HMI）这台设备。socat 把它接在一个 pty（默认 /dev/ttyUSB9）的另一端，
// 从标准输入读程序发来的帧，从标准输出回答。只回答格式正确、FCS 正确的帧：
//   读 @站号RD地址(4位十六进制)字数(4位十进制)FCS*\r  → @站号RD00数据(2×字数字节)FCS*\r
//   写 @站号WD地址(4位十六进制)数据FCS*\r            → @站号WD00FCS*\r
// 内存每个字节初始为 '0'；地址 A 对应内存的第 2A、2A+1 字节。FCS 为之前所有字节的异或，两位大写十六进制。
using System;
using System.IO;
using System.Text;

class HmiDevice
{
    static byte[] memory = new byte[0x10000 * 2];

    static void Main()
    {
        for (int i = 0; i < memory.Length; i++)
        {
            memory[i] = (byte)'0';
        }
        Stream input = Console.OpenStandardInput();
        Stream output = Console.OpenStandardOutput();
        MemoryStream frame = new MemoryStream();
        int b, last = -1;
        while ((b = input.ReadByte()) >= 0)
        {
            frame.WriteByte((byte)b);
            if (b == '\r' && last == '*')
            {
                byte[] answer = Answer(frame.ToArray());
                frame.SetLength(0);
                if (answer != null)
                {
                    output.Write(answer, 0, answer.Length);
                    output.Flush();
                }
            }
            last = b;
        }
    }

    static string Fcs(byte[] data, int length)
    {
        byte result = 0;
        for (int i = 0; i < length; i++)
        {
            result ^= data[i];
        }
        return result.ToString("X2");
    }

    static int Number(byte[] data, int start, int length, int radix)
    {
        int value = 0;
        for (int i = start; i < start + length; i++)
        {
            int digit = "0123456789ABCDEF".IndexOf((char)data[i]);
            if (digit < 0 || digit >= radix)
            {
                return -1;
            }
            value = value * radix + digit;
        }
        return value;
    }

    static byte[] Answer(byte[] frame)
    {
        int n = frame.Length;
        if (n < 13 || frame[0] != '@' || Number(frame, 1, 2, 10) < 0 ||
            Encoding.ASCII.GetString(frame, n - 4, 2) != Fcs(frame, n - 4))
        {
            return null;
        }
        string command = Encoding.ASCII.GetString(frame, 3, 2);
        int start = Number(frame, 5, 4, 16) * 2;
        if (start < 0)
        {
            return null;
        }
        MemoryStream answer = new MemoryStream();
        answer.Write(frame, 0, 5);
        answer.WriteByte((byte)'0');
        answer.WriteByte((byte)'0');
        if (command == "RD")
        {
            int count = Number(frame, 9, 4, 10) * 2;
            if (n != 17 || count < 0 || start + count > memory.Length)
            {
                return null;
            }
            answer.Write(memory, start, count);
        }
        else if (command == "WD")
        {
            if (start + n - 13 > memory.Length)
            {
                return null;
            }
            Array.Copy(frame, 9, memory, start, n - 13);
        }
        else
        {
            return null;
        }
        byte[] text = answer.ToArray();
        byte[] fcs = Encoding.ASCII.GetBytes(Fcs(text, text.Length) + "*\r");
        answer.Write(fcs, 0, fcs.Length);
        return answer.ToArray();
    }
}
