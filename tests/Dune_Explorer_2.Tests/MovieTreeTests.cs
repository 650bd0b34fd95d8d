/*
 * Scans a temporary folder with MovieTree and checks what it counts as folders and movies. The
 * folder is deleted after each test. The layout has a folder with a video and a text file, one
 * holding only VIDEO_TS, and a Series folder with a season holding an MPEG file next to an _Play
 * folder.
 */
using System;
using System.IO;
using Dune_Explorer_2;
using Xunit;

namespace Dune_Explorer_2.Tests
{
    public class MovieTreeTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "dune-scan-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void ScanFindsFoldersAndMovies()
        {
            Directory.CreateDirectory(Path.Combine(root, "Alien (1979)"));
            File.WriteAllText(Path.Combine(root, "Alien (1979)", "Alien.mkv"), "");
            // The text file is not a movie, so the count for this folder stays 1.
            File.WriteAllText(Path.Combine(root, "Alien (1979)", "notes.txt"), "");
            // A VIDEO_TS folder with no files still counts as the folder's movie, under the name
            // VIDEO_TS.
            Directory.CreateDirectory(Path.Combine(root, "Brazil", "VIDEO_TS"));
            Directory.CreateDirectory(Path.Combine(root, "Series", "Season 1"));
            File.WriteAllText(Path.Combine(root, "Series", "Season 1", "Episode.mpeg"), "");
            // Series is expected to have a single subfolder, so _Play is not counted as one.
            Directory.CreateDirectory(Path.Combine(root, "Series", "_Play"));

            MovieTree tree = new MovieTree(root);

            Assert.Equal(root, tree.rootPath);
            Assert.Equal(3, tree.rootFolders.Count);
            Assert.Equal(1, tree.MovieCount(Path.Combine(root, "Alien (1979)")));
            Assert.Equal("Alien.mkv", tree.GetMovieFolder(Path.Combine(root, "Alien (1979)")).movies[0].fileName);
            Assert.Equal("VIDEO_TS", tree.GetMovieFolder(Path.Combine(root, "Brazil")).movies[0].fileName);
            MovieFolder series = tree.GetMovieFolder(Path.Combine(root, "Series"));
            Assert.Empty(series.movies);
            Assert.Single(series.subFolders);
            Assert.Equal(1, tree.MovieCount(Path.Combine(root, "Series", "Season 1")));
        }
    }
}
