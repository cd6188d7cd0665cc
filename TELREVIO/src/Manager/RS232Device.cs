/*
 * Carries each request to the blade over a serial port and returns the payload of its answer. The
 * constructor opens the port and, with powerOn, sends TurnOn and then GetInfo. Each command method
 * packs its arguments into a payload and passes it to Execute, which frames it. Transact then
 * writes the frame, reads the four-byte reply header and then the payload plus checksum, checks
 * both, and strips the framing. Port and format failures are raised as IOException,
 * TimeoutException or InvalidOperationException carrying Strings texts. The instance owns the port
 * until Dispose.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;

using TELREVIO.Core;
using TELREVIO.Manager.Properties;
using TELREVIO.Manager.Structure;

namespace TELREVIO.Manager
{
    /// <summary>
    /// The serial link to the blade, on the port of Settings.PortName.
    /// A request is 0xA5, command, payload length (2 bytes, little-endian), payload, checksum; the
    /// blade answers 0x5A, status, length, payload, checksum. Checksums (GetCheckSum) cover every
    /// byte after the start byte. Failures throw with the Strings error texts.
    /// </summary>
    public class RS232Device : IDisposable
    {
        #region Constants

        /// <summary>
        /// Transact checks the first reply byte against ReplyStart before it reads the payload, so
        /// an answer with the wrong start byte fails early.
        /// </summary>
        private const byte RequestStart = 0xA5;
        private const byte ReplyStart = 0x5A;

        private const byte CmdTurnOn = 0x01;
        private const byte CmdTurnOff = 0x02;
        private const byte CmdGetInfo = 0x10;
        private const byte CmdGetBootLoaderVersion = 0x11;
        private const byte CmdReadPicture = 0x20;
        private const byte CmdWritePicture = 0x21;
        private const byte CmdReadPlaylist = 0x30;
        private const byte CmdWritePlaylist = 0x31;
        private const byte CmdReadStartupSettings = 0x40;
        private const byte CmdWriteStartupSettings = 0x41;
        private const byte CmdReadFirmware = 0x50;
        private const byte CmdWriteFirmware = 0x51;

        /// <summary>
        /// Only StatusOK gives a payload. StatusBadChecksum is raised as a checksum error and any
        /// other status as a communication error.
        /// </summary>
        private const byte StatusOK = 0;
        private const byte StatusBadChecksum = 1;

        /// <summary>
        /// GetInfo requires a reply of exactly InfoLength bytes, and its fields fill offsets 0 to
        /// 27. Read and write of the startup settings both use StartupSettingsLength.
        /// </summary>
        private const int InfoLength = 28;
        private const int StartupSettingsLength = 5;

        /// <summary>
        /// Milliseconds one read or write may wait.
        /// </summary>
        private const int Timeout = 2000;

        #endregion

        #region Fields

        private SerialPort port;

        #endregion

        #region Constructor

        /// <summary>
        /// Opens the port; with powerOn the blade is switched on, for work with its running
        /// firmware, and its information goes to the status bar.
        /// </summary>
        public RS232Device(bool powerOn, uint baudRate)
        {
            port = new SerialPort();
            port.BaudRate = (int)baudRate;
            port.ReadTimeout = Timeout;
            port.WriteTimeout = Timeout;
            // Setting PortName or opening the port can fail, for example on a missing or busy
            // port. Either failure becomes an IOException with the original as its inner
            // exception.
            try
            {
                port.PortName = Settings.Default.PortName;
                port.Open();
            }
            catch (Exception ex)
            {
                // The constructor throws here, so the caller never gets an object to dispose; the
                // port has to be released at this point.
                port.Dispose();
                throw new IOException(Strings.errCommunication, ex);
            }
            if (powerOn)
            {
                try
                {
                    // TurnOn is sent before GetInfo. A failure in either call disposes the port
                    // and rethrows the original exception unchanged.
                    TurnOn();
                    GetInfo();
                }
                catch
                {
                    port.Dispose();
                    throw;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Byte sum mod 256 of length bytes from start.
        /// </summary>
        public static byte GetCheckSum(byte[] data, int start, int length)
        {
            // Example: the bytes 0xF0 and 0x20 sum to 0x110, which masks to 0x10. The sum is an
            // int, so it cannot overflow before the mask.
            int sum = 0;
            for (int i = start; i < start + length; i++)
            {
                sum += data[i];
            }
            return (byte)(sum & 0xFF);
        }

        public void TurnOn()
        {
            Execute(CmdTurnOn, new byte[0]);
        }

        public void TurnOff()
        {
            Execute(CmdTurnOff, new byte[0]);
        }

        /// <summary>
        /// Asks the running firmware and hands the answer to UIController.SetHardwareInfo.
        /// </summary>
        public DeviceInfo GetInfo()
        {
            byte[] reply = Execute(CmdGetInfo, new byte[0]);
            CheckLength(reply, InfoLength);
            DeviceInfo info = new DeviceInfo();
            info.SerialNumber = new SerialNumber();
            info.SerialNumber.PN = GetText(reply, 0, 8);
            info.SerialNumber.Number = GetText(reply, 8, 8);
            // Battery voltage arrives as a little-endian value divided by 1000. The bytes 0xB8,
            // 0x0B give 3000, which becomes 3.0.
            info.BatteryVoltage = (reply[16] + reply[17] * 256) / 1000f;
            // Zero means Up and any other value means Down.
            info.RotateDirection = reply[18] == 0 ? Direction.Up : Direction.Down;
            info.PlatformID = reply[19];
            info.FirmwareVersion = GetText(reply, 20, 8);
            TELREVIO.Core.UIController.SetHardwareInfo(info);
            return info;
        }

        public int GetBootLoaderVersion()
        {
            byte[] reply = Execute(CmdGetBootLoaderVersion, new byte[0]);
            CheckLength(reply, 1);
            return reply[0];
        }

        public byte[] ReadFirmware()
        {
            byte[] reply = Execute(CmdReadFirmware, new byte[0]);
            if (reply.Length == 0)
            {
                throw new IOException(Strings.errReadDevice);
            }
            return reply;
        }

        public void WriteFirmware(byte[] data)
        {
            Execute(CmdWriteFirmware, data);
        }

        public StartupSettings ReadStartupSettings()
        {
            byte[] reply = Execute(CmdReadStartupSettings, new byte[0]);
            CheckLength(reply, StartupSettingsLength);
            StartupSettings settings = new StartupSettings();
            settings.IdleScanEffect = reply[0] != 0;
            // The threshold is kept in tenths: 33 reads as 3.3, and WriteStartupSettings turns 3.3
            // back into 33.
            settings.LowVoltageThreshold = reply[1] / 10f;
            settings.StartDrawingFrom = reply[2] == 0 ? Direction.Up : Direction.Down;
            // SynchroAngle is little-endian. For example, 44 and 1 give 300, matching how
            // WriteStartupSettings splits it.
            settings.SynchroAngle = reply[3] + reply[4] * 256;
            return settings;
        }

        public void WriteStartupSettings(StartupSettings settings)
        {
            byte[] data = new byte[StartupSettingsLength];
            data[0] = (byte)(settings.IdleScanEffect ? 1 : 0);
            // The value is rounded, not truncated, so 3.3f * 10, which is not exactly 33 in float,
            // still becomes 33.
            data[1] = (byte)Math.Round(settings.LowVoltageThreshold * 10);
            data[2] = (byte)(settings.StartDrawingFrom == Direction.Up ? 0 : 1);
            data[3] = (byte)(settings.SynchroAngle % 256);
            data[4] = (byte)(settings.SynchroAngle / 256);
            Execute(CmdWriteStartupSettings, data);
        }

        /// <summary>
        /// The picture of a zero-based slot, as length bytes.
        /// </summary>
        internal byte[] ReadPicture(int slot, int length)
        {
            // The slot goes out as a one-byte payload. A reply of any length other than the
            // expected one is rejected as a read error.
            byte[] reply = Execute(CmdReadPicture, new byte[] { (byte)slot });
            CheckLength(reply, length);
            return reply;
        }

        internal void WritePicture(int slot, byte[] data)
        {
            // The payload is the slot byte followed by the picture bytes.
            byte[] payload = new byte[data.Length + 1];
            payload[0] = (byte)slot;
            Array.Copy(data, 0, payload, 1, data.Length);
            Execute(CmdWritePicture, payload);
        }

        /// <summary>
        /// The playlist memory (4096 bytes, see Playlist.GetData).
        /// </summary>
        internal byte[] ReadPlaylist()
        {
            return Execute(CmdReadPlaylist, new byte[0]);
        }

        internal void WritePlaylist(byte[] data)
        {
            Execute(CmdWritePlaylist, data);
        }

        /// <summary>
        /// Sends one request and returns the payload of the blade's answer.
        /// </summary>
        private byte[] Execute(byte command, byte[] payload)
        {
            // The frame adds five bytes to the payload: start byte, command, two length bytes and
            // checksum. For example, a payload of 300 bytes gives length bytes 44 and 1.
            byte[] frame = new byte[payload.Length + 5];
            frame[0] = RequestStart;
            frame[1] = command;
            frame[2] = (byte)(payload.Length % 256);
            frame[3] = (byte)(payload.Length / 256);
            Array.Copy(payload, 0, frame, 4, payload.Length);
            // The checksum covers the command, the length bytes and the payload, but neither the
            // start byte nor itself. Example: command 0x20 with payload {3} gives
            // 0x20+0x01+0x00+0x03 = 0x24.
            frame[frame.Length - 1] = GetCheckSum(frame, 1, frame.Length - 2);
            return Transact(frame);
        }

        /// <summary>
        /// Sends a whole request frame and reads the answer.
        /// </summary>
        internal byte[] Transact(byte[] frame)
        {
            try
            {
                // Leftover input from an earlier exchange is dropped so that it is not taken as
                // this request's reply header.
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);
            }
            catch (TimeoutException ex)
            {
                throw new TimeoutException(Strings.errConnectionTimeout, ex);
            }
            catch (Exception ex)
            {
                throw new IOException(Strings.errWriteDevice, ex);
            }

            // Header bytes: start, status, then the payload length little-endian. The payload and
            // checksum are read next, length + 1 bytes in all.
            byte[] header = Receive(4);
            if (header[0] != ReplyStart)
            {
                throw new IOException(Strings.errCommunication);
            }
            int length = header[2] + header[3] * 256;
            byte[] reply = new byte[length + 5];
            Array.Copy(header, reply, 4);
            Array.Copy(Receive(length + 1), 0, reply, 4, length + 1);
            // The checksum is checked before the status, so a damaged reply is reported as a
            // checksum error whatever status it carries.
            if (GetCheckSum(reply, 1, length + 3) != reply[length + 4] || header[1] == StatusBadChecksum)
            {
                throw new InvalidOperationException(Strings.errInvalidChecksum);
            }
            if (header[1] != StatusOK)
            {
                // the blade refused: off, or an unknown command or argument
                throw new IOException(Strings.errCommunication);
            }
            byte[] data = new byte[length];
            Array.Copy(reply, 4, data, 0, length);
            return data;
        }

        private byte[] Receive(int count)
        {
            byte[] buffer = new byte[count];
            int received = 0;
            try
            {
                while (received < count)
                {
                    // Read may return fewer bytes than asked, so the loop continues until count
                    // bytes have arrived or a read times out.
                    received += port.Read(buffer, received, count - received);
                }
            }
            catch (TimeoutException ex)
            {
                throw new TimeoutException(Strings.errConnectionTimeout, ex);
            }
            catch (Exception ex)
            {
                throw new IOException(Strings.errReadDevice, ex);
            }
            return buffer;
        }

        private static void CheckLength(byte[] reply, int length)
        {
            if (reply.Length != length)
            {
                throw new IOException(Strings.errReadDevice);
            }
        }

        private static string GetText(byte[] data, int start, int length)
        {
            // Text fields are fixed-width and padded with NUL bytes. Trailing NULs are trimmed, so
            // a short part number comes back without padding.
            return Encoding.ASCII.GetString(data, start, length).TrimEnd('\0');
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Setting port to null makes a second Dispose call do nothing.
            if (port != null)
            {
                port.Dispose();
                port = null;
            }
        }

        #endregion
    }
}
