/*
 * Describes one wallpaper both as a mapped data row and as a bindable view model. Id carries
 * [Key], and the properties without [NotMapped] (name, description, local paths, originator,
 * remark, size, dimensions, upload time, user and category ids, hash and type) form the stored
 * shape. The [NotMapped] ones, such as Image, Star, PassType, DownCount and IsLocal, exist only in
 * memory. Every property but Id goes through Set, so bound views refresh only on real changes, and
 * DownFile holds a Wallpaper to pair it with download progress.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GalaSoft.MvvmLight;

namespace Maker.Model
{
    public class Wallpaper : ViewModelBase
    {
        /// <summary>
        /// A plain auto-property, so changing Id raises no notification, unlike every other
        /// property here.
        /// </summary>
        [Key]
        public int Id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        /// <summary>
        /// 简介
        /// </summary>
        private string _describe;
        public string Describe
        {
            get { return _describe; }
            set { Set(ref _describe, value); }
        }

        /// <summary>
        /// 本地地址
        /// </summary>
        private string _localUrl;
        public string LocalUrl
        {
            get { return _localUrl; }
            set { Set(ref _localUrl, value); }
        }

        private string _localImage;
        public string LocalImage
        {
            get { return _localImage; }
            set { Set(ref _localImage, value); }
        }

        /// <summary>
        /// 图片地址
        /// </summary>
        private string _image;
        /// <summary>
        /// Left out of the mapping, so only LocalImage is kept with the row while Image stays in
        /// memory.
        /// </summary>
        [NotMapped]
        public string Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        /// <summary>
        /// 图片地址后缀
        /// </summary>
        private string _imageExtension;
        [NotMapped]
        public string ImageExtension
        {
            get { return _imageExtension; }
            set { Set(ref _imageExtension, value); }
        }

        /// <summary>
        /// 作者
        /// </summary>
        private string _originator;
        public string Originator
        {
            get { return _originator; }
            set { Set(ref _originator, value); }
        }

        /// <summary>
        /// 评星
        /// </summary>
        private int _star;

        /// <summary>
        /// Not mapped, so a row read back from storage shows 0 until something assigns it.
        /// </summary>
        [NotMapped]
        public int Star
        {
            get => _star;
            set { Set(ref _star, value); }
        }
        //文件地址
        private string _naturalUrl;

        [NotMapped]
        public string NaturalUrl
        {
            get => _naturalUrl;
            set => Set(ref _naturalUrl, value);
        }

        /// <summary>
        /// Defaults to Original, the first NaturalType member, when never set.
        /// </summary>
        private NaturalType _naturalType;
        [NotMapped]
        public NaturalType NaturalType
        {
            get => _naturalType;
            set { Set(ref _naturalType, value); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        public string Remark
        {
            get { return _remark; }
            set { Set(ref _remark, value); }
        }

        /// <summary>
        /// 高
        /// </summary>
        private int _height;
        public int Height
        {
            get { return _height; }
            set { Set(ref _height, value); }
        }
        /// <summary>
        /// 宽
        /// </summary>
        private int _width;
        public int Width
        {
            get { return _width; }
            set { Set(ref _width, value); }
        }
        /// <summary>
        /// 大小(字节)
        /// </summary>
        private double _size;
        /// <summary>
        /// Bytes held as a double, so sizes past int range fit: a 3 GB file is 3221225472, above
        /// int.MaxValue of 2147483647.
        /// </summary>
        public double Size
        {
            get { return _size; }
            set { Set(ref _size, value); }
        }
        /// <summary>
        /// 审批状态
        /// </summary>
        private PassType _passType;
        /// <summary>
        /// Defaults to Unaudited, the first PassType member, and is not mapped, so rows read back
        /// show Unaudited until assigned.
        /// </summary>
        [NotMapped]
        public PassType PassType
        {
            get { return _passType; }
            set { Set(ref _passType, value); }
        }

        /// <summary>
        /// Stored; reads DateTime.MinValue when never set.
        /// </summary>
        private DateTime _uploadTime;
        public DateTime UploadTime
        {
            get => _uploadTime;
            set => Set(ref _uploadTime, value);
        }

        /// <summary>
        /// Unlike UploadTime this is in memory only, so it reads DateTime.MinValue on a fresh or
        /// reloaded instance.
        /// </summary>
        private DateTime _passTime;
        [NotMapped]
        public DateTime PassTime
        {
            get => _passTime;
            set => Set(ref _passTime, value);
        }
          
        /// <summary>
        /// Not mapped, so its value is lost when the row is read back from storage.
        /// </summary>
        private bool _isDeleted;
        [NotMapped]
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { Set(ref _isDeleted, value); }
        }

        /// <summary>
        /// Defaults to Direct, the first DownloadType member.
        /// </summary>
        private DownloadType _downType;
        [NotMapped]
        public DownloadType DownType
        {
            get { return _downType; }
            set { Set(ref _downType, value); }
        }

        private int _downCount;
        [NotMapped]
        public int DownCount
        {
            get { return _downCount; }
            set { Set(ref _downCount, value); }
        }

        /// <summary>
        /// Stored as a plain number; this class holds no User reference, only the id.
        /// </summary>
        private int _userId;
        public int UserId
        {
            get { return _userId; }
            set { Set(ref _userId, value); }
        }

        /// <summary>
        /// Likewise a bare stored number with no Category reference held here.
        /// </summary>
        private int _categoryId;
        public int CategoryId
        {
            get { return _categoryId; }
            set { Set(ref _categoryId, value); }
        }

        /// <summary>
        /// 哈希值
        /// </summary>
        private string _shA1;
        public string ShA1
        {
            get { return _shA1; }
            set { Set(ref _shA1, value); }
        }

        private string _extension;
        [NotMapped]
        public string Extension
        {
            get { return _extension; }
            set { Set(ref _extension, value); }
        }

        private string _fileName;
        [NotMapped]
        public string FileName
        {
            get { return _fileName; }
            set { Set(ref _fileName, value); }
        }

        //视频类型
        private WallpaperType _type;
        /// <summary>
        /// Stored, and defaults to Video, the first WallpaperType member.
        /// </summary>
        public WallpaperType Type
        {
            get => _type;
            set => Set(ref _type, value);
        }

        private bool _isLocal;
        /// <summary>
        /// Not mapped, so it is false on any instance read from storage until something sets it.
        /// </summary>
        [NotMapped]
        public bool IsLocal
        {
            get { return _isLocal; }
            set { Set(ref _isLocal, value); }
        }
    }
}
