/*
 * Holds a category's Id and a CategoryName whose changes notify bound views through Set.
 */
using GalaSoft.MvvmLight;

namespace Maker.Model
{
    public class Category: ViewModelBase
    {
        public int Id { get; set; }
        private string _categoryName;
        public string CategoryName
        {
            get { return _categoryName; }
            set { Set(ref _categoryName, value); }
        }
    }
}
