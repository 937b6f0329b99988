// Stand-in for an ArC Plus unit: serves ONE unit on 127.0.0.1 to the TcpConnection of stubs/ValreVex.
//
//   mono ArcPlusDevice.exe --port 5500 --state unit.txt [--firmware 5.0.13.0] [--password TEXT]
//
// The state file is created on first start with a plain unit. --firmware and --password, when given,
// replace what the state file holds; a new unit has firmware 5.0.13.0 and an empty password.
// The state is kept in memory and the file is rewritten after every change, so stopping the program
// (Ctrl+C) loses nothing.
//
// PROTOCOL: plain text over TCP, UTF-8, one message per line ending "\n". A line is fields separated by
// tabs; inside a field "\\", "\t", "\n" and "\r" stand for a backslash, tab, line feed and carriage
// return. A unit address is "ArcPlus" for the ArC Plus itself or an ArC-16 letter "A".."Z". Keys are
// "<name>.<index>" and values are text, as in the client's ArcData: the device keeps them without knowing
// what they mean. The client sends requests; the device answers each one, in order, with zero or more
// lines and then one final line, "OK[\t<field>...]" or "ERR\t<message>".
//   HELLO\t<password>           first request of a connection: OK, or ERR and the connection is closed
//   PING                        OK (keep-alive)
//   UNITS                       OK\t<address>... : the units the device holds values for
//   READ\t<address>[\t<key>...] a line "V\t<key>\t<value>" per value held (all of them, or those of the
//                               keys asked for; a key not answered is at its default), then OK
//   WRITE\t<address>\t<count>   followed by <count> lines "<key>\t<value>"; a line "<key>" without a value
//                               means back to the default (the device forgets the key). Then OK. Writing
//                               to a new address creates that ArC-16 sub-unit.
//   PASSWORD\t<new password>    OK; from then on a connection must give the new password
//   GET\t<file name>            lines "D\t<file length>\t<base64 of up to 4096 bytes>", then OK (a file
//                               never uploaded is empty)
//   PUT\t<file name>\t<length>  followed by lines of base64 (up to 4096 bytes each) until <length> bytes
//                               have come; after each one the device answers "P\t<bytes so far>\t<length>",
//                               at the end OK. An upload of CustomSpeech.xml, CustomIndex.dat or
//                               CustomData.dat sets the ArC Plus's "CustomVocabSignature.0" (FNV-1a 32-bit
//                               hash of the three files).
//
// STATE FILE: plain text, UTF-8, one record per line, fields as in the protocol:
//   PASSWORD\t<password>
//   VALUE\t<address>\t<key>\t<value>
//   FILE\t<file name>\t<base64 of the content>
// A new unit holds the "ArcPlus" values SerialNumber.0, FirmwareVersion.0, ChannelCount.0 (32),
// EsiInstalled.0, IiuInstalled.0 and IiuInstalled.1 (PlusBus inputs of the 32 channels) and
// CustomVocabSignature.0.
using System;
using System.Threading;

namespace ArcPlusDevice
{
    /// <summary>
    /// The console program: starts a <see cref="DeviceServer"/> and runs until stopped.
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: ArcPlusDevice.exe --port N --state FILE [--firmware 5.0.13.0] [--password TEXT]";

        public static int Main(string[] args)
        {
            int port = -1;
            string state = null;
            string firmware = null;
            string password = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port":
                        port = int.Parse(args[i + 1]);
                        break;
                    case "--state":
                        state = args[i + 1];
                        break;
                    case "--firmware":
                        firmware = Version.Parse(args[i + 1]).ToString();
                        break;
                    case "--password":
                        password = args[i + 1];
                        break;
                    default:
                        port = -1;
                        i = args.Length;
                        break;
                }
            }

            if (port < 0 || state == null || args.Length % 2 != 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var server = new DeviceServer(port, state, firmware, password);
            server.Start();
            Console.WriteLine("ArC Plus stand-in, serial {0}, firmware {1}, listening on 127.0.0.1:{2} (state {3})",
                server.SerialNumber, server.FirmwareVersion, server.Port, state);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
