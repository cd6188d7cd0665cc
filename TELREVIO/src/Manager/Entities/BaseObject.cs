/*
 * Base for entities that report edits through PropertyChanged. HookChanges is an empty virtual
 * that subclasses override to forward changes from their child lists, and nothing is forwarded
 * until it is called.
 */
using System;
using System.ComponentModel;

namespace TELREVIO.Manager.Entities
{
    [Serializable]
    public class BaseObject : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged( string propertyName )
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }

        #endregion

        public virtual void HookChanges()
        {
        }
    }
}
