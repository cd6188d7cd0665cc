/*
 * Holds an ordered list of clips, sums their durations, and converts them to and from a byte
 * image. In GetData each clip becomes a linked record with these fields: a two-byte little-endian
 * offset of the next record (0 on the last), picture count, loops, delay in 65 ms units, one byte
 * per picture offset by 16, and a checksum from RS232Device.GetCheckSum. SetData walks that chain
 * from position 0, verifies each checksum and rebuilds the clips. HookChanges wires the list and
 * the clips already in it, and ClipsListChanged then wires clips added later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELREVIO.Manager.Entities
{
    [Serializable]
    public class Playlist : BaseObject
    {
        #region Fields

        private BindingList<Clip> clips;
        #endregion

        #region Properties

        public BindingList<Clip> Clips
        {
            get
            {
                return clips;
            }
        }
        #endregion

        public Playlist()
        {
            clips = new BindingList<Clip>();
        }

        private void ClipsListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("Clips");
            // Clips present before HookChanges are wired by its loop; this wires each clip added
            // afterwards.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                clips[e.NewIndex].HookChanges();
            }
        }

        public override void HookChanges()
        {
            if (clips != null)
            {
                clips.ListChanged += new ListChangedEventHandler(ClipsListChanged);
                foreach ( Clip clip in clips )
                {
                    clip.HookChanges();
                }
            }
        }

        [XmlIgnore]
        public TimeSpan TotalTime
        {
            get
            {
                TimeSpan result = new TimeSpan(0);
                foreach (Clip clip in clips)
                {
                    result = result.Add(clip.TotalTime);
                }
                return result;
            }
        }

        [XmlIgnore]
        public string TotalTimeString
        {
            get
            {
                TimeSpan total = TotalTime;
                return string.Format("{0:00}:{1:00}.{2:000}", Convert.ToInt32(Math.Floor(total.TotalMinutes)), total.Seconds, total.Milliseconds);
            }
        }

        public byte[] GetData()
        {
            // The buffer is always 4096 bytes and returned whole; bytes past the last record stay
            // zero.
            byte[] data = new byte[4096];
            int position = 0;
            for (int i = 0; i < clips.Count; i++)
            {
                int clipStart = position;
                Clip clip = clips[i];
                // A record is 6 header bytes, the pictures and 1 checksum byte. For example, a
                // record at position 0 with 3 pictures means the next one starts at 10.
                int offset = 6 + clip.Pictures.Count + 1 + position;
                if (i == clips.Count - 1)
                {
                    data[position++] = 0;
                    data[position++] = 0;
                }
                else
                {
                    // The offset is stored low byte first, so 300 becomes 44 then 1.
                    data[position++] = (byte)(offset % 256);
                    data[position++] = (byte)(offset / 256);
                }
                // Count and loops are cast to byte, keeping only their low 8 bits.
                data[position++] = (byte)(clip.Pictures.Count);
                data[position++] = (byte)(clip.Loops);

                // Milliseconds are converted to 65 ms units with Math.Round, which rounds half to
                // even by default. For example, 250 ms gives 3.846, stored as 4.
                long delay = (long)Math.Round((decimal)clip.Delay / 1000 / 0.065M);
                data[position++] = (byte)(delay % 256);
                data[position++] = (byte)(delay / 256);
                for (int j = 0; j < clip.Pictures.Count; j++)
                {
                    data[position++] = (byte)(clip.Pictures[j] + 16);
                }
                // The checksum covers every byte of this record written so far, from its first
                // offset byte to its last picture.
                data[position++] = RS232Device.GetCheckSum(data, clipStart, position-clipStart);
            }
            return data;
        }

        public void SetData(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentException("data are null");
            }
            // Existing clips are dropped before parsing, so a checksum failure part way through
            // leaves only the clips read before it.
            clips.Clear();
            int cursor = 0;
            int counter = 0;
            List<int> positions = new List<int>();
            do {
                // Every record start visited is remembered, so a next offset that points back to
                // an earlier record is rejected instead of looping.
                if (positions.Contains(cursor))
                {
                    throw new InvalidOperationException("Circle in postion");
                }
                positions.Add(cursor);
                counter++;
                if (counter > 1024)
                {
                    throw new InvalidOperationException("Large counter");
                }
                int clipStart = cursor;
                Clip clip = new Clip();
                byte bl = data[cursor++];
                byte bh = data[cursor++];
                byte imgCount = data[cursor++];
                clip.Loops = data[cursor++];
                // Low byte first, matching GetData.
                long delayValue = data[cursor++] + data[cursor++] * 256;
                // Units are turned back to milliseconds, so a stored 4 reads as 260 ms, not the
                // 250 that was written.
                clip.Delay = Convert.ToDouble(delayValue * 65.000M);
                clip.Pictures.Clear();
                for (int j = 0; j < imgCount; j++)
                {
                    // Reverses the +16 applied to each picture number in GetData.
                    clip.Pictures.Add(data[cursor++] - 16);
                }
                byte checksum = data[cursor++];
                // Recomputed over the record without its final checksum byte, the same span
                // GetData summed.
                byte calculatedChecksum = RS232Device.GetCheckSum(data, clipStart, cursor - clipStart-1);
                if (checksum != calculatedChecksum)
                {
                    throw new InvalidOperationException("Invalid checkSum");
                }
                // The clip is added only after its checksum matches, and only when it has pictures
                // (an empty play list is one record with none); a next offset of 0 ends the chain.
                cursor = bl + (bh * 256);
                if (imgCount > 0)
                {
                    clips.Add(clip);
                }
            } while ( cursor != 0 );
        }
    }
}
