using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

using TELREVIO.Core;
using TELREVIO.Entities;

namespace TELREVIO.Manager.Entities
{
    /// <summary>
    /// A project: the blade settings, one picture per slot of the blade and the playlist, saved as
    /// an XML .nmp file.
    /// </summary>
    [Serializable]
    public partial class Project : BaseObject
    {
        #region Fields

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(Project));

        private ProjectSettings settings;
        private List<ImageData> images;
        private Playlist playlist;
        private string fileName;
        private bool isModified;

        #endregion

        #region Constructors

        /// <summary>
        /// For the XML serializer.
        /// </summary>
        public Project()
        {
            images = new List<ImageData>();
            playlist = new Playlist();
        }

        /// <summary>
        /// With createNew, the project gets one empty picture per picture slot of the blade.
        /// </summary>
        public Project(ProjectSettings settings, bool createNew) : this()
        {
            this.settings = settings;
            if (createNew)
            {
                Device device = settings.Device;
                for (int i = 0; i < device.Pictures; i++)
                {
                    ImageData image = new ImageData(device.Columns, device.Rows);
                    image.Settings = settings;
                    images.Add(image);
                }
            }
        }

        #endregion

        #region Properties

        public ProjectSettings Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        public List<ImageData> Images
        {
            get { return images; }
        }

        public Playlist Playlist
        {
            get { return playlist; }
            set { playlist = value; }
        }

        /// <summary>
        /// The file the project was loaded from or last saved to; null for a new project.
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get { return fileName; }
        }

        [XmlIgnore]
        public string Name
        {
            get { return string.IsNullOrEmpty(fileName) ? Strings.newProject : Path.GetFileName(fileName); }
        }

        /// <summary>
        /// Set by any change to the settings, a picture, a clip or the playlist once HookChanges
        /// has run; cleared by Save and Load.
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get { return isModified; }
            private set
            {
                if (isModified != value)
                {
                    isModified = value;
                    OnPropertyChanged("IsModified");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads a project file. Throws when the file is not a project, names an unknown blade or
        /// its pictures do not fit the blade.
        /// </summary>
        public static Project Load(string path)
        {
            Project project;
            using (FileStream stream = File.OpenRead(path))
            {
                project = (Project)serializer.Deserialize(stream);
            }

            Device device = project.settings != null ? project.settings.Device : null;
            if (device == null)
            {
                throw new InvalidDataException("Unknown blade part number: " + (project.settings != null ? project.settings.PartNumber : null));
            }
            if (project.images.Count != device.Pictures)
            {
                throw new InvalidDataException("The number of pictures does not match the blade.");
            }
            foreach (ImageData image in project.images)
            {
                if (image.Columns != device.Columns || image.Rows != device.Rows || image.Data.Length == 0)
                {
                    throw new InvalidDataException("A picture does not match the blade.");
                }
                image.Settings = project.settings;
            }
            project.fileName = path;
            return project;
        }

        /// <summary>
        /// Writes the project to the file, which becomes its FileName, and clears IsModified.
        /// </summary>
        public void Save(string path)
        {
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, this);
            }
            fileName = path;
            OnPropertyChanged("FileName");
            IsModified = false;
        }

        /// <summary>
        /// Subscribes to the settings, the pictures and the playlist so that their changes set
        /// IsModified. Each call adds another handler, so call it once per project.
        /// </summary>
        public override void HookChanges()
        {
            settings.PropertyChanged += new PropertyChangedEventHandler(PartPropertyChanged);
            foreach (ImageData image in images)
            {
                image.PropertyChanged += new PropertyChangedEventHandler(PartPropertyChanged);
            }
            playlist.HookChanges();
            playlist.PropertyChanged += new PropertyChangedEventHandler(PartPropertyChanged);
        }

        private void PartPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsModified = true;
        }

        #endregion
    }
}
