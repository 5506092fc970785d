using System;
using System.Threading;

// Does the host's part: start the scan, wait for Loaded, print the songs.
MP3Finder.Instance.SearchAllFile();
while (!MP3Finder.Instance.Loaded)
    Thread.Sleep(100);
foreach (string song in MP3Finder.Instance.SongList)
    Console.WriteLine(song);
