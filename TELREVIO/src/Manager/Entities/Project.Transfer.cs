using System;
using System.Collections;

using TELREVIO.Core;
using TELREVIO.Manager.Structure;

namespace TELREVIO.Manager.Entities
{
    /// <summary>
    /// Moving the pictures and the playlist between the project and the blade. Errors of the link
    /// are shown to the user, not thrown.
    /// </summary>
    public partial class Project
    {
        #region Transfer Methods

        /// <summary>
        /// Reads the pictures of the zero-based slots from..to (inclusive) from the blade, turned
        /// back by rotation degrees; with slideshow the playlist too.
        /// </summary>
        public void ReadPictures(int from, int to, float rotation, bool slideshow)
        {
            TELREVIO.Core.UIController.BeginWork();
            try
            {
                using (RS232Device device = new RS232Device(true, 38400))
                {
                    int total = to - from + 1 + (slideshow ? 1 : 0);
                    int shift = GetColumnShift(rotation);
                    for (int i = from; i <= to; i++)
                    {
                        if (!Step(i - from, total, string.Format(Strings.msgReadingPicture, i + 1)))
                        {
                            return;
                        }
                        ImageData image = images[i];
                        byte[] data = device.ReadPicture(i, image.Data.Length);
                        image.Data = TurnColumns(data, image.Columns, image.Rows, -shift);
                    }
                    if (slideshow && Step(total - 1, total, Strings.msgReadingPlaylist))
                    {
                        playlist.SetData(device.ReadPlaylist());
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                TELREVIO.Core.UIController.EndWork();
            }
        }

        /// <summary>
        /// Writes the pictures of the zero-based slots from..to (inclusive) to the blade, turned by
        /// rotation degrees; with slideshow the playlist too.
        /// </summary>
        public void WritePictures(int from, int to, float rotation, bool slideshow)
        {
            TELREVIO.Core.UIController.BeginWork();
            try
            {
                using (RS232Device device = new RS232Device(true, 38400))
                {
                    if (!ConfirmPlatform(device))
                    {
                        return;
                    }
                    int total = to - from + 1 + (slideshow ? 1 : 0);
                    int shift = GetColumnShift(rotation);
                    for (int i = from; i <= to; i++)
                    {
                        if (!Step(i - from, total, string.Format(Strings.msgWritingPicture, i + 1)))
                        {
                            return;
                        }
                        ImageData image = images[i];
                        device.WritePicture(i, TurnColumns(image.Data, image.Columns, image.Rows, shift));
                    }
                    if (slideshow && Step(total - 1, total, Strings.msgWritingPlaylist))
                    {
                        device.WritePlaylist(playlist.GetData());
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                TELREVIO.Core.UIController.EndWork();
            }
        }

        public void ReadPlaylist()
        {
            TELREVIO.Core.UIController.BeginWork();
            try
            {
                using (RS232Device device = new RS232Device(true, 38400))
                {
                    TELREVIO.Core.UIController.SetProgress(0, 1, Strings.msgReadingPlaylist);
                    playlist.SetData(device.ReadPlaylist());
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                TELREVIO.Core.UIController.EndWork();
            }
        }

        public void WritePlaylist()
        {
            TELREVIO.Core.UIController.BeginWork();
            try
            {
                using (RS232Device device = new RS232Device(true, 38400))
                {
                    if (ConfirmPlatform(device))
                    {
                        TELREVIO.Core.UIController.SetProgress(0, 1, Strings.msgWritingPlaylist);
                        device.WritePlaylist(playlist.GetData());
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            finally
            {
                TELREVIO.Core.UIController.EndWork();
            }
        }

        /// <summary>
        /// Shows the step and lets the Stop button be clicked; false once it was.
        /// </summary>
        private static bool Step(int position, int total, string text)
        {
            TELREVIO.Core.UIController.SetProgress(position, total, text);
            TELREVIO.Core.UIController.DoEvents();
            return !TELREVIO.Core.UIController.Abort;
        }

        /// <summary>
        /// A blade of another platform than the project's is written only when the user agrees.
        /// </summary>
        private bool ConfirmPlatform(RS232Device device)
        {
            DeviceInfo info = device.GetInfo();
            if (info.PlatformID == settings.Device.PlatformID)
            {
                return true;
            }
            return TELREVIO.Core.UIController.ShowMessage(Strings.msgWriteCrossPlatform, Strings.warning, DlgButtons.YesNo, DlgIcon.Warning) == DlgResult.Yes;
        }

        private static void ShowError(Exception ex)
        {
            TELREVIO.Core.UIController.ShowMessage(ex.Message, Strings.error, DlgButtons.OK, DlgIcon.Error);
        }

        /// <summary>
        /// Columns the pictures are turned by on the blade.
        /// </summary>
        private int GetColumnShift(float rotation)
        {
            return (int)Math.Round(rotation / 360.0 * settings.Columns);
        }

        /// <summary>
        /// Moves column c of the picture data to column c + shift (mod columns).
        /// </summary>
        private static byte[] TurnColumns(byte[] data, int columns, int rows, int shift)
        {
            BitArray source = new BitArray(data);
            BitArray target = new BitArray(source.Length);
            for (int column = 0; column < columns; column++)
            {
                int to = ((column + shift) % columns + columns) % columns;
                for (int row = 0; row < rows; row++)
                {
                    target[to * rows + row] = source[column * rows + row];
                }
            }
            byte[] result = new byte[data.Length];
            target.CopyTo(result, 0);
            return result;
        }

        #endregion
    }
}
