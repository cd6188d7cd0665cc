using System;

namespace TELREVIO.Manager.Structure
{
    /// <summary>
    /// A firmware image and its file (.fwd): "TRFW", the image length (4 bytes, little-endian), the
    /// image, and its checksum (RS232Device.GetCheckSum).
    /// </summary>
    public class Firmware
    {
        #region Fields

        private static readonly byte[] signature = new byte[] { (byte)'T', (byte)'R', (byte)'F', (byte)'W' };

        private byte[] data;

        #endregion

        #region Constructor

        public Firmware(byte[] data)
        {
            this.data = data;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The image as the blade holds it.
        /// </summary>
        public byte[] Data
        {
            get { return data; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads a firmware file; null when the data are not one (signature, length or checksum).
        /// </summary>
        public static Firmware Load(byte[] fileData)
        {
            if (fileData == null || fileData.Length < signature.Length + 5)
            {
                return null;
            }
            for (int i = 0; i < signature.Length; i++)
            {
                if (fileData[i] != signature[i])
                {
                    return null;
                }
            }
            int length = BitConverter.ToInt32(fileData, 4);
            if (length <= 0 || length != fileData.Length - 9)
            {
                return null;
            }
            if (RS232Device.GetCheckSum(fileData, 8, length) != fileData[8 + length])
            {
                return null;
            }
            byte[] image = new byte[length];
            Array.Copy(fileData, 8, image, 0, length);
            return new Firmware(image);
        }

        /// <summary>
        /// The file that Load reads back.
        /// </summary>
        public byte[] GetFileData()
        {
            byte[] fileData = new byte[data.Length + 9];
            Array.Copy(signature, fileData, signature.Length);
            Array.Copy(BitConverter.GetBytes(data.Length), 0, fileData, 4, 4);
            Array.Copy(data, 0, fileData, 8, data.Length);
            fileData[8 + data.Length] = RS232Device.GetCheckSum(data, 0, data.Length);
            return fileData;
        }

        #endregion
    }
}
