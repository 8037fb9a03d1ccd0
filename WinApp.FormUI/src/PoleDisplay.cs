/*
 * Sends an amount and a mode string to a customer pole display over a serial port. The short
 * overload checks the PoleDisplay settings in SysConfig and forwards their Port and Buad values.
 * The long overload opens a fresh 8-N-1 port, writes one command and disposes the port. Any
 * failure, such as a missing or busy port, is caught and ignored, so the caller gets no sign of
 * it.
 */
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;

namespace WinApp.FormUI
{
    public class PoleDisplay
    {
        public static void Project(decimal money, string mode)
        {
            if (!SysConfig.PoleDisplay.Enabled)
            {
                return;
            }

            Project(SysConfig.PoleDisplay.Port, SysConfig.PoleDisplay.Buad, money, mode);
        }

        public static void Project(string port, int baud, decimal money, string mode)
        {
            try
            {
                SerialPort tmpPort = new SerialPort
                {
                    PortName = port,
                    BaudRate = baud,
                    Parity = Parity.None,
                    DataBits = 8,
                    StopBits = StopBits.One,
                    WriteBufferSize = 8
                };

                using (tmpPort)
                {
                    if (!tmpPort.IsOpen)
                        tmpPort.Open();

                    // For money 12.5 the command is ESC 'Q' 'A', then "12.50", then a carriage
                    // return, then ESC 's' and mode. Every byte here is ASCII, so the UTF-8 round
                    // trip into a string leaves them unchanged.
                    List<byte> rcm = new List<byte>() { 0x1b, 0x51, 0x41 };
                    rcm.AddRange(Encoding.UTF8.GetBytes(money.ToString("0.00")));
                    rcm.Add(0x0D);
                    string command = Encoding.UTF8.GetString(rcm.ToArray());
                    command = command + (char)0x1b + "s" + mode;
                    tmpPort.Write(command);
                }
            }
            catch { }
        }
    }
}
