using System;
using System.Xml.Serialization;

using TELREVIO.Manager.Entities;

namespace TELREVIO.Entities
{
    /// <summary>
    /// The blade and rotation of a project. Only PartNumber and Rotation are saved; the sizes come
    /// from the catalog.
    /// </summary>
    [Serializable]
    public class ProjectSettings : BaseObject
    {
        #region Fields

        private string partNumber;
        private float rotation;

        #endregion

        #region Properties

        public string PartNumber
        {
            get { return partNumber; }
            set
            {
                if (partNumber != value)
                {
                    partNumber = value;
                    OnPropertyChanged("PartNumber");
                }
            }
        }

        /// <summary>
        /// Rotation of the pictures on the blade, in degrees.
        /// </summary>
        public float Rotation
        {
            get { return rotation; }
            set
            {
                if (rotation != value)
                {
                    rotation = value;
                    OnPropertyChanged("Rotation");
                }
            }
        }

        /// <summary>
        /// The catalog blade of PartNumber, or null when it is unknown.
        /// </summary>
        [XmlIgnore]
        public Device Device
        {
            get { return Catalog.GetDevice(partNumber); }
        }

        [XmlIgnore]
        public int Rows
        {
            get { return Device.Rows; }
        }

        [XmlIgnore]
        public int Columns
        {
            get { return Device.Columns; }
        }

        [XmlIgnore]
        public float RotorPropeller
        {
            get { return Device.RotorPropeller; }
        }

        [XmlIgnore]
        public float FullPropeller
        {
            get { return Device.FullPropeller; }
        }

        /// <summary>
        /// Hub radius as a share of the blade radius (RotorPropeller / FullPropeller).
        /// </summary>
        [XmlIgnore]
        public float RotorPercent
        {
            get { return RotorPropeller / FullPropeller; }
        }

        #endregion
    }
}
