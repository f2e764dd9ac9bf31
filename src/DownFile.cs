/*
 * Tracks one download for binding: the Wallpaper being fetched, its DownState, a Progress number
 * and an IsCanRun flag. Each setter goes through Set, which assigns and raises PropertyChanged
 * only when the value differs, so views refresh on real changes.
 */
using GalaSoft.MvvmLight;

namespace Maker.Model
{
    public class DownFile : ViewModelBase
    {
        private DownState _downState;
        public DownState DownState
        {
            get { return _downState; }
            set { Set(ref _downState, value); }
        }

        private int _progress;
        public int Progress
        {
            get { return _progress; }
            set { Set(ref _progress, value); }
        }

        private Wallpaper _wallpaper;
        public Wallpaper Wallpaper
        {
            get { return _wallpaper; }
            set { Set(ref _wallpaper, value); }
        }

        private bool _isCanRun;
        public bool IsCanRun
        {
            get { return _isCanRun; }
            set { Set(ref _isCanRun, value); }
        }
    }
}
