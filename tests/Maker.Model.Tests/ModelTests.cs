/*
 * Checks three behaviours of the model types through xUnit tests. Property change events on
 * download entries and categories fire only when a value actually changes. A paged screen reloads
 * whenever its page is set, and its search command starts again at page one. A Wallpaper saved
 * through Entity Framework Core to SQLite keeps only some of its values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Maker.Model.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// The returned list is filled by the handler as events arrive, so the test reads it after
        /// making changes rather than copying it.
        /// </summary>
        private static List<string> Changes(INotifyPropertyChanged model)
        {
            var names = new List<string>();
            model.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        /// <summary>
        /// The second round sets the same three values again, so the counts must stay at two and
        /// one.
        /// </summary>
        [Fact]
        public void ModelChangesRaisePropertyChangedOnlyWhenTheValueChanges()
        {
            var file = new DownFile();
            var category = new Category();
            var fileChanges = Changes(file);
            var categoryChanges = Changes(category);

            file.Progress = 50;
            file.DownState = DownState.Success;
            category.Loading = true;
            Assert.Equal(new[] { nameof(DownFile.Progress), nameof(DownFile.DownState) }, fileChanges);
            Assert.Equal(new[] { nameof(Category.Loading) }, categoryChanges);

            file.Progress = 50;
            file.DownState = DownState.Success;
            category.Loading = true;
            Assert.Equal(2, fileChanges.Count);
            Assert.Single(categoryChanges);
        }

        /// <summary>
        /// Counts calls to Load and LoadAll so the tests can see which one the base class triggers,
        /// without doing any real loading.
        /// </summary>
        private class SearchScreen : PageViewModelBase
        {
            public int Loads, LoadAlls;
            public override void Load() => Loads++;
            public override void LoadAll() => LoadAlls++;
        }

        [Fact]
        public void SearchStartsOnPageOneAndSettingThePageLoadsIt()
        {
            var screen = new SearchScreen();
            screen.PageIndex = 3;
            Assert.Equal(1, screen.Loads);
            // Setting the same page again still calls Load, unlike the model properties, which
            // stay quiet on an unchanged value.
            screen.PageIndex = 3;
            Assert.Equal(2, screen.Loads);

            var changes = Changes(screen);
            // The search command is expected to reset PageIndex to 1, raise its change and call
            // LoadAll once, without calling Load, so Loads stays at 2.
            screen.SearchCommand.Execute(null);
            Assert.Equal(1, screen.PageIndex);
            Assert.Contains(nameof(PageViewModelBase.PageIndex), changes);
            Assert.Equal(1, screen.LoadAlls);
            Assert.Equal(2, screen.Loads);

            // ClearPageIndex must trigger neither loader.
            screen.ClearPageIndex();
            Assert.Equal(1, screen.LoadAlls);
            Assert.Equal(2, screen.Loads);
        }

        /// <summary>
        /// Takes an already opened connection rather than a file path, so both contexts below share
        /// one in-memory database.
        /// </summary>
        private class Store : DbContext
        {
            private readonly SqliteConnection _connection;
            public Store(SqliteConnection connection) => _connection = connection;
            public DbSet<Wallpaper> Wallpapers { get; set; }
            protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite(_connection);
        }

        [Fact]
        public void LocalStoreKeepsMappedValuesAndDropsNotMappedOnes()
        {
            // An in-memory SQLite database lasts only while this connection is open, so the
            // connection is opened once and outlives both contexts.
            using var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            var uploaded = new DateTime(2026, 1, 2, 3, 4, 5);
            using (var store = new Store(connection))
            {
                store.Database.EnsureCreated();
                store.Wallpapers.Add(new Wallpaper
                {
                    Name = "Sea", LocalUrl = "/w/sea.mp4", Type = WallpaperType.Html, Size = 1536,
                    UploadTime = uploaded, Star = 5, IsLocal = true, NaturalUrl = "http://host/sea",
                    PassType = PassType.Agree, Image = "sea.png", Loading = true
                });
                store.SaveChanges();
            }

            // A new context has no tracked entities, so this read comes from the database and
            // shows only what was stored.
            using (var store = new Store(connection))
            {
                var back = store.Wallpapers.Single();
                Assert.True(back.Id > 0);
                Assert.Equal("Sea", back.Name);
                Assert.Equal("/w/sea.mp4", back.LocalUrl);
                Assert.Equal(WallpaperType.Html, back.Type);
                Assert.Equal(1536, back.Size);
                Assert.Equal(uploaded, back.UploadTime);
                // Star, IsLocal, NaturalUrl, PassType, Image and Loading were set above but come
                // back at their defaults, so they are not stored.
                Assert.Equal(0, back.Star);
                Assert.False(back.IsLocal);
                Assert.Null(back.NaturalUrl);
                Assert.Equal(PassType.Unaudited, back.PassType);
                Assert.Null(back.Image);
                Assert.False(back.Loading);
            }
        }
    }
}
