// The caller's part: a search screen, a download entry, a local store and a reply, using Maker.Model.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Maker.Model;
using Microsoft.EntityFrameworkCore;

// Names are matched with case-sensitive Contains, so "Sea" matches Blue Sea, Sea Sunset and Deep
// Sea.
var wallpapers = new List<Wallpaper>
{
    new Wallpaper { Name = "Blue Sea", Size = 1536, UploadTime = new DateTime(2026, 1, 5) },
    new Wallpaper { Name = "Sea Sunset", Size = 2048, UploadTime = new DateTime(2026, 2, 9) },
    new Wallpaper { Name = "Forest", Size = 4096, UploadTime = new DateTime(2026, 3, 1) },
    new Wallpaper { Name = "Deep Sea", Size = 512, UploadTime = new DateTime(2026, 4, 12) },
    new Wallpaper { Name = "City Night", Size = 3072, UploadTime = new DateTime(2026, 5, 20) },
};

// 1. Paged search screen
var screen = new WallpaperSearch(wallpapers);
// Prints the screen's paging state and the names on the current page after each step.
void Show(string step) => Console.WriteLine(
    $"{step}: PageIndex {screen.PageIndex}, PageCount {screen.PageCount}, AllCount {screen.AllCount}, shown [{string.Join(", ", screen.Shown.Select(w => w.Name))}]");
screen.Search = "Sea";
// As the tests expect, the command resets PageIndex to 1 and calls LoadAll, giving AllCount 3,
// PageCount 2 and Blue Sea and Sea Sunset on the first page.
screen.SearchCommand.Execute(null);
Show("search 'Sea'");
// Setting the page calls Load on the already filtered matches, skipping (2 - 1) * 2 = 2 of them to
// show Deep Sea alone.
screen.PageIndex = 2;
Show("page 2");
screen.Search = "Desert";
// No name contains "Desert", so AllCount is 0 and PageCount stays at 1 through the Math.Max floor,
// with an empty page.
screen.SearchCommand.Execute(null);
Show("search 'Desert'");

// 2. Download list entry
var download = new DownFile { Wallpaper = wallpapers[2] };
Console.WriteLine($"download {download.Wallpaper.Name}: starts {download.DownState}, Progress {download.Progress}; setting those again raises nothing");
// The handler is added after the first print. It shows Progress for Progress changes and DownState
// for any other property.
download.PropertyChanged += (s, e) => Console.WriteLine(
    $"download {download.Wallpaper.Name}: {e.PropertyName} -> {(e.PropertyName == nameof(DownFile.Progress) ? download.Progress : download.DownState)}");
download.DownState = DownState.Downing;
// An event fires here only if 0 differs from the current Progress, because unchanged values raise
// nothing.
download.Progress = 0;
download.Progress = 50;
download.Progress = 100;
download.DownState = DownState.Success;

// 3. Local store
var path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "maker-model-example.db");
using (var store = new LocalStore(path))
{
    // Dropping any earlier file first leaves exactly one row, which Single relies on below.
    store.Database.EnsureDeleted();
    store.Database.EnsureCreated();
    store.Wallpapers.Add(new Wallpaper
    {
        Name = "Blue Sea", LocalUrl = "/wallpapers/blue-sea.mp4", Size = 1536, Type = WallpaperType.Video,
        UploadTime = new DateTime(2026, 1, 5), Star = 5, IsLocal = true, NaturalUrl = "http://example.invalid/blue-sea",
        PassType = PassType.Agree, Loading = true
    });
    // The second context reads from the file, so only the columns that were saved come back.
    store.SaveChanges();
}
using (var store = new LocalStore(path))
{
    var w = store.Wallpapers.Single();
    Console.WriteLine($"stored in {path}: Id {w.Id}, Name {w.Name}, LocalUrl {w.LocalUrl}, Size {w.Size}, Type {w.Type}, UploadTime {w.UploadTime:yyyy-MM-dd}");
    // These properties are not stored, so after the reload they hold their default values.
    Console.WriteLine($"not mapped, back at defaults: Star {w.Star}, IsLocal {w.IsLocal}, NaturalUrl '{w.NaturalUrl}', PassType {w.PassType}, Loading {w.Loading}");
}

// 4. Server reply and pipe message
var reply = JsonSerializer.Deserialize<TaskResult<List<Wallpaper>>>(
    """{"Success":true,"Msg":"ok","Code":200,"PageMata":{"PageIndex":1,"PageSize":2,"Total":5},"Data":[{"Id":1,"Name":"Blue Sea","Star":4},{"Id":2,"Name":"Forest","Star":3}]}""");
Console.WriteLine($"reply: Success {reply.Success}, Msg {reply.Msg}, Code {reply.Code}, page {reply.PageMata.PageIndex} of size {reply.PageMata.PageSize}, Total {reply.PageMata.Total}, Data [{string.Join(", ", reply.Data.Select(w => $"{w.Id} {w.Name} ({w.Star} stars)"))}]");
// A serialize and deserialize round trip of a pipe message, printed as JSON text and then as its
// parsed fields.
var text = JsonSerializer.Serialize(new NamedPipeMsg { ServerMsgType = NamedPipeMsgType.Volume, Value = "30" });
var msg = JsonSerializer.Deserialize<NamedPipeMsg>(text);
Console.WriteLine($"pipe message: {text} -> {msg.ServerMsgType} {msg.Value}");

/// <summary>
/// LoadAll filters into _matches and sets the counts. Load only takes one page of _matches, so a
/// search must run LoadAll before any page shows results.
/// </summary>
class WallpaperSearch : PageViewModelBase
{
    private const int PageSize = 2;
    private readonly List<Wallpaper> _all;
    private List<Wallpaper> _matches = new List<Wallpaper>();
    public List<Wallpaper> Shown { get; private set; } = new List<Wallpaper>();
    public WallpaperSearch(List<Wallpaper> all) => _all = all;

    public override void LoadAll()
    {
        _matches = _all.Where(w => string.IsNullOrEmpty(Search) || w.Name.Contains(Search)).ToList();
        AllCount = _matches.Count;
        // Ceiling division: 3 matches give (3 + 1) / 2 = 2 pages, and 0 matches give 0, which is
        // raised to 1.
        PageCount = Math.Max(1, (AllCount + PageSize - 1) / PageSize);
        Load();
    }

    /// <summary>
    /// PageIndex counts from 1. A page past the last match gives an empty list rather than an
    /// error.
    /// </summary>
    public override void Load() =>
        Shown = _matches.Skip((PageIndex - 1) * PageSize).Take(PageSize).ToList();
}

/// <summary>
/// Each instance points SQLite at the file given by path, which is created or opened there.
/// </summary>
class LocalStore : DbContext
{
    private readonly string _path;
    public LocalStore(string path) => _path = path;
    public DbSet<Wallpaper> Wallpapers { get; set; }
    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite($"Data Source={_path}");
}
