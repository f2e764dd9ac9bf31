/*
 * Adds a Loading flag to the MvvmLight base and, in PageViewModelBase, the paging and search state
 * that list screens bind to. Inside Maker.Model the name ViewModelBase resolves to this class, so
 * the model types here inherit Loading. Changing PageIndex calls the subclass's Load, while
 * SearchCommand resets to page 1 and calls LoadAll.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;

namespace Maker.Model
{
    public class ViewModelBase : GalaSoft.MvvmLight.ViewModelBase
    {
        private bool _loading;
        /// <summary>
        /// [NotMapped] leaves Loading out of the data mapping for every model class that inherits
        /// it, so it stays in-memory UI state.
        /// </summary>
        [NotMapped]
        public bool Loading
        {
            get { return _loading; }
            set { Set(ref _loading, value); }
        }
    }

    public abstract class PageViewModelBase : ViewModelBase
    {
        /// <summary>
        /// 搜索
        /// </summary>
        public ICommand SearchCommand => new RelayCommand(() =>
        {
            // The reset comes first so LoadAll sees page 1; going through ClearPageIndex avoids a
            // separate, Load-triggered query.
            ClearPageIndex();
            LoadAll();
        });

        /// <summary>
        /// 清空页码
        /// </summary>
        public void ClearPageIndex()
        {
            // Writes the field rather than PageIndex so the reset does not run Load; the
            // notification still updates bindings.
            _pageIndex = 1;
            RaisePropertyChanged(nameof(PageIndex));
        }

        /// <summary>
        /// 查询
        /// </summary>
        public abstract void Load();
        /// <summary>
        /// 查询全部
        /// </summary>
        public abstract void LoadAll();

        /// <summary>
        /// 总页数
        /// </summary>
        private int _pageCount = 1;
        public int PageCount
        {
            get { return _pageCount; }
            set
            {
                Set(ref _pageCount, value);
            }
        }
        /// <summary>
        /// 页码
        /// </summary>
        private int _pageIndex = 1;
        public int PageIndex
        {
            get { return _pageIndex; }
            set
            {
                Set(ref _pageIndex, value);
                // Runs whatever Set returns, so assigning the current page again still reloads.
                Load(); //页码一修改的时候就读取数据
            }
        }
        /// <summary>
        /// 总数量
        /// </summary>
        private int _allCount;
        public int AllCount
        {
            get { return _allCount; }
            set
            {
                Set(ref _allCount, value);
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        private string _search;
        public string Search
        {
            get { return _search; }
            set { Set(ref _search, value); }
        }
    }
}
