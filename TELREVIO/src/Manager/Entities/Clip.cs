/*
 * A clip is a list of picture numbers shown in turn, each for Delay milliseconds, with the whole
 * list repeated Loops times. Setters raise PropertyChanged only when the value really changes.
 * TotalTime and TotalTimeString are computed and left out of XML. The constructor does not
 * subscribe to Pictures, so list edits are reported as a Pictures change only after HookChanges
 * runs.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TELREVIO.Manager.Entities
{
    [Serializable]
    public class Clip : BaseObject
    {
        #region Fields

        private int loops;
        private double delay;
        private BindingList<Int32> pictures;
        #endregion

        #region Properties

        [Bindable(true)]
        public int Loops
        {
            get
            {
                return loops;
            }
            set
            {
                if (loops != value)
                {
                    loops = value;
                    OnPropertyChanged( "Loops" );
                }
            }
        }

        [Bindable(true)]
        public double Delay
        {
            get
            {
                return delay;
            }
            set
            {
                if (value != delay)
                {
                    delay = value;
                    OnPropertyChanged( "Delay" );
                }
            }
        }

        [XmlIgnore]
        public TimeSpan TotalTime
        {
            get
            {
                // Delay is in milliseconds. For example, 250 ms × 4 pictures × 3 loops = 3000 ms;
                // a null list counts as zero pictures.
                double totalTime = Delay * (Pictures != null ? Pictures.Count : 0) * Loops;
                TimeSpan result = TimeSpan.FromMilliseconds( totalTime );
                return result;
            }
        }

        [XmlIgnore]
        public string TotalTimeString
        {
            get
            {
                // Minutes are floored from the total rather than taken modulo 60, so 75.5 s gives
                // "01:15.500" and 2 hours gives "120:00.000".
                string result = string.Format("{0:00}:{1:00}.{2:000}", Convert.ToInt32(Math.Floor(TotalTime.TotalMinutes)), TotalTime.Seconds, TotalTime.Milliseconds);
                return result;
            }
        }

        public BindingList<int> Pictures
        {
            get
            {
                return pictures;
            }
        }
        #endregion

        public Clip()
        {
            pictures = new BindingList<int>();
        }

        public override void HookChanges()
        {
            if (pictures != null)
            {
                // Each call adds one more subscription to the same list.
                pictures.ListChanged += new ListChangedEventHandler(PicturesListChanged);
            }
        }

        private void PicturesListChanged(object sender, ListChangedEventArgs e)
        {
            OnPropertyChanged("Pictures");
        }
    }
}
