/*
 * Scans shared device storage for .mp3 files on a background thread and hands the result out
 * through one shared instance. SearchAllFile captures the persistent data path, then starts a
 * thread running ListFile, which works out the storage root, searches it recursively, filters the
 * matches and stores them. Callers poll Loaded and read SongList only once it is true, since
 * SongList is null until the first scan ends.
 */
using UnityEngine;
using System.IO;
using System;
using System.Collections.Generic;

public class MP3Finder
{
    private static MP3Finder instance;

    /// <summary>
    /// Volatile so that the worker thread's write is seen by the main thread when it polls Loaded.
    /// </summary>
    volatile bool m_bLoaded = false;
    string[] m_FileList;
    string m_DataPath;

    public MP3Finder()
    {

    }

    public static MP3Finder Instance
    {
        get
        {
            // Created lazily on first access, with no lock.
            if (instance == null)
            {
                instance = new MP3Finder();
            }

            return instance;
        }
    }

    public bool Loaded
    {
        get 
        {
            return m_bLoaded;
        }
    }

    public void SearchAllFile()
    {
        // Unity gives persistentDataPath only on the main thread, so it is read here.
        m_DataPath = Application.persistentDataPath;
        System.Threading.Thread ft = new System.Threading.Thread(ListFile);
        ft.Start();
    }


    void ListFile()
    {
        string sPattern = "*.mp3";

   
        string dir = "/storage/emulated/0/";

        Debug.Log("FFFFF Path: " + m_DataPath);

        // The root is everything before "Android/data": for example,
        // "/storage/emulated/0/Android/data/x/files" gives "/storage/emulated/0/". If that text is
        // absent, the hard-coded root is used.
        int i = m_DataPath.IndexOf("Android/data");
        if (i >= 0)
        {
            dir = m_DataPath.Substring(0, i);
            Debug.Log("FFFFF Path: " + dir);
        }

        string[] files = Directory.GetFiles(dir, sPattern,
            new EnumerationOptions { RecurseSubdirectories = true, AttributesToSkip = 0 }); // skips folders it can't read

        List<string> tempFiles = new List<string>();

        foreach (string s in files)
        {
            // Drops files in app-private data folders and in folders whose path contains "Assets"
            // or "assets".
            if (s.IndexOf("Android/data") >= 0)
                continue;

            if (s.IndexOf("Assets") >= 0 || s.IndexOf("assets") >= 0)
                continue;


            FileInfo f = new FileInfo(s);

            // Files under 200000 bytes are treated as too small and skipped.
            if (f.Length < 200000)
                continue;

            tempFiles.Add(s);
            Debug.Log(s);
        }

        // The list is stored before the flag is set, so a caller that sees Loaded as true finds
        // the list filled.
        m_FileList = tempFiles.ToArray();

        m_bLoaded = true;
    }

    public string[] SongList
    {
        get { return m_FileList; }
    }
}
