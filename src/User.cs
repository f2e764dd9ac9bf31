/*
 * Holds a user's Name, raising change notifications through Set when it differs.
 */
using GalaSoft.MvvmLight;

namespace Maker.Model
{
    public class User : ViewModelBase
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }
    }
}
