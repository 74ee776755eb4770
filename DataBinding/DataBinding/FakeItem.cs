/*
 * A data item holding an integer, a string and a boolean that raises PropertyChanged when a setter
 * gets a value different from the current one. Each setter stores the value before calling
 * OnPropertyChanged with its own property name, so handlers read the new value.
 */
namespace DataBinding
{
    #region usings

    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;

    #endregion

    public class FakeItem : INotifyPropertyChanged
    {
        #region Data

        private int _id;
        private string _astring;
        private bool _abool;

        #endregion

        #region Construction

        public FakeItem()
        {
        }

        #endregion

        #region Properties

        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                // Equal values are skipped, so assigning the current id again raises no event.
                if (_id != value)
                {
                    this._id = value;
                    OnPropertyChanged("id");
                }
            }
        }        
        
        public string astring
        {
            get
            {
                return _astring;
            }
            set
            {
                // Strings compare by value here, so setting equal text, or null over null, raises
                // nothing.
                if (_astring != value)
                {
                    this._astring = value;
                    OnPropertyChanged("astring");
                }
            }
        }

        public bool abool
        {
            get
            {
                return _abool;
            }
            set
            {
                if (_abool != value)
                {
                    this._abool = value;
                    OnPropertyChanged("abool");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            // Null or empty names are rejected, so an empty name meaning "all properties changed"
            // throws here.
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName");
            }

            // Copying the delegate first keeps it from becoming null between the check and the
            // call if a handler unsubscribes meanwhile.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
