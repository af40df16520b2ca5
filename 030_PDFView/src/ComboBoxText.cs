/*
 * Holds a name, a file and a display text for one combo box entry, and tells bound controls when
 * any of them changes.
 */
using System.ComponentModel;

namespace PDF.View
{
    public class ComboBoxText : INotifyPropertyChanged
    {
        private string name;
        private string file;
        private string text;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                DisplayPropertyChanged();
            }
        }

        public string File
        {
            get { return file; }
            set
            {
                file = value;
                DisplayPropertyChanged();
            }
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                DisplayPropertyChanged();
            }
        }

        /// <summary>
        /// List and combo controls show an item's ToString, so this entry appears as its Text.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Every setter raises the same name, DisplayName, so a listener gets one notification name
        /// whichever of the three properties changed; the field is stored before the event, so
        /// handlers read the new value.
        /// </summary>
        private void DisplayPropertyChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DisplayName"));
        }
    }
}
