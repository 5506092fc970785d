using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

public class MP3FinderTests
{
    [Fact]
    public void SearchAllFileListsBigSongsOutsideAppAndAssetFolders()
    {
        string root = Directory.CreateTempSubdirectory().FullName + "/";
        string files = root + "Android/data/app/files";
        string[] songs = { root + "a.mp3", root + "music/b.mp3" };
        Make(songs[0], 200000);
        Make(songs[1], 300000);
        Make(root + "c.mp3", 199999);
        Make(files + "/d.mp3", 300000);
        Make(root + "Assets/e.mp3", 300000);
        Make(root + "x/assets/f.mp3", 300000);
        Make(root + "g.wav", 300000);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", files);

        MP3Finder.Instance.SearchAllFile();
        for (int i = 0; i < 100 && !MP3Finder.Instance.Loaded; i++)
            Thread.Sleep(50);

        Assert.Equal(songs, MP3Finder.Instance.SongList.OrderBy(s => s, StringComparer.Ordinal));
    }

    static void Make(string path, long size)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (FileStream f = File.Create(path))
            f.SetLength(size);
    }
}
