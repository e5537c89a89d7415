// Stand-in for the XM500 module: the device end of the serial link. It answers the query,
// switches rate on B<rate>, returns the configuration file it holds on R, replaces that file
// on W, and checks an application's S19 records on A, printing one line for each exchange.
//
// mono XM500Module.exe PORT CONFIG.xml [RATE [FRAMING]]   (rate 9600 and framing N81 by default)
using System;
using System.IO;
using System.IO.Ports;

namespace XM500Module
{
    static class Program
    {
        const string sz_identity = "XM500 2.5";
        const int s32_timeout_ms = 3000;

        static SerialPort port;
        static string sz_config_file;
        static int s32_baud;

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono XM500Module.exe PORT CONFIG.xml [RATE [FRAMING]]");
                return 2;
            }
            sz_config_file = args[1];
            s32_baud = args.Length > 2 ? Convert.ToInt32(args[2]) : 9600;
            string sz_framing = args.Length > 3 ? args[3] : "N81";
            Parity parity = sz_framing[0] == 'E' ? Parity.Even : (sz_framing[0] == 'O' ? Parity.Odd : Parity.None);
            port = new SerialPort(args[0], s32_baud, parity, sz_framing[1] - '0', sz_framing[2] == '2' ? StopBits.Two : StopBits.One);
            port.Handshake = Handshake.None;
            port.NewLine = "\r";
            port.Open();
            Console.WriteLine("XM500 stand-in on {0} at {1} {2}, holding {3}", args[0], s32_baud, sz_framing, sz_config_file);

            while (true)
            {
                port.ReadTimeout = SerialPort.InfiniteTimeout;
                string sz_cmd = port.ReadLine();
                port.ReadTimeout = s32_timeout_ms;
                try
                {
                    if (sz_cmd == "?")
                    {
                        port.Write(sz_identity + "\r");
                        Console.WriteLine("query answered: " + sz_identity);
                    }
                    else if (sz_cmd.StartsWith("B"))
                    {
                        // OK goes out at the old rate; the new one holds until the transfer ends.
                        port.Write("OK\r");
                        port.BaudRate = Convert.ToInt32(sz_cmd.Substring(1));
                        Console.WriteLine("rate " + port.BaudRate + " for the next transfer");
                    }
                    else if (sz_cmd == "R")
                    {
                        string sz_text = File.ReadAllText(sz_config_file);
                        port.Write(sz_text + "\x04");
                        Console.WriteLine("configuration sent at {0}: {1} bytes", port.BaudRate, sz_text.Length);
                        end_transfer();
                    }
                    else if (sz_cmd == "W")
                    {
                        port.Write("OK\r");
                        string sz_text = port.ReadTo("\x04");
                        File.WriteAllText(sz_config_file, sz_text);
                        port.Write("OK\r");
                        Console.WriteLine("configuration received at {0}: {1} bytes, {2} replaced", port.BaudRate, sz_text.Length, sz_config_file);
                        end_transfer();
                    }
                    else if (sz_cmd == "A")
                    {
                        port.Write("OK\r");
                        receive_application();
                        end_transfer();
                    }
                    else if (sz_cmd != "")
                    {
                        Console.WriteLine("ignored: " + sz_cmd);
                    }
                }
                catch (TimeoutException)
                {
                    Console.WriteLine("transfer abandoned: nothing came for 3 s");
                    end_transfer();
                }
            }
        }

        static void receive_application()
        {
            int s32_records = 0;
            int s32_data_bytes = 0;
            while (true)
            {
                string sz_record = port.ReadLine().Trim();
                int s32_data = record_data_bytes(sz_record);
                if (s32_data < 0)
                {
                    port.Write("ERR\r");
                    Console.WriteLine("application refused: record {0} is bad: {1}", s32_records + 1, sz_record);
                    return;
                }
                port.Write("OK\r");
                s32_records++;
                s32_data_bytes += s32_data;
                if ("789".IndexOf(sz_record[1]) >= 0)
                {
                    Console.WriteLine("application received at {0}: {1} records, {2} data bytes", port.BaudRate, s32_records, s32_data_bytes);
                    return;
                }
            }
        }

        // Data bytes of a good S0-S9 record; -1 when its count or checksum is wrong.
        static int record_data_bytes(string sz_record)
        {
            int[] s32_address_bytes = { 2, 2, 3, 4, -1, 2, 3, 4, 3, 2 };
            if (sz_record.Length < 4 || sz_record.Length % 2 != 0 || sz_record[0] != 'S' || sz_record[1] < '0' || sz_record[1] > '9')
                return -1;
            int s32_type = sz_record[1] - '0';
            byte[] u8_bytes = new byte[sz_record.Length / 2 - 1];
            try
            {
                for (int i = 0; i < u8_bytes.Length; i++)
                    u8_bytes[i] = Convert.ToByte(sz_record.Substring(2 + 2 * i, 2), 16);
            }
            catch (FormatException)
            {
                return -1;
            }
            int s32_sum = 0;
            foreach (byte b in u8_bytes)
                s32_sum += b;
            // The count covers address, data and checksum; all bytes but the checksum sum to its complement.
            if (u8_bytes[0] != u8_bytes.Length - 1 || (s32_sum & 0xFF) != 0xFF || s32_address_bytes[s32_type] < 0)
                return -1;
            int s32_data = u8_bytes[0] - s32_address_bytes[s32_type] - 1;
            if (s32_data < 0)
                return -1;
            return (s32_type >= 1 && s32_type <= 3) ? s32_data : 0;
        }

        // The module keeps a turbo rate only for the one transfer.
        static void end_transfer()
        {
            if (port.BaudRate != s32_baud)
            {
                port.BaudRate = s32_baud;
                Console.WriteLine("rate back to " + s32_baud);
            }
        }
    }
}
