/*
 * Collects playlist entries on a background thread. The caller sets mainForm, baseForm and
 * existsFiles, calls CreateList, and reads GetList once ProcessDone has run. AddFiles walks the
 * given paths depth-first, reports each accepted file to the UI thread and appends a path and
 * title pair. KillProcess or Dispose sets a volatile flag that the walk checks before every path
 * and that also stops ProcessDone from being queued.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using JukeDoX.Forms;
using JukeDoX.Settings;

namespace JukeDoX.Functions
{
    /// <summary>
    /// 追加するファイル・フォルダからプレイリストの項目(Key:パス, Value:タイトル)を作る。
    /// 作成は別スレッドで行い、終わったら進捗ダイアログを閉じる。
    /// </summary>
    public class FileList : IDisposable
    {
        public MainForm mainForm;
        public BaseForm baseForm;
        // 既にプレイリストにある(または追加済みの)パス
        public ArrayList existsFiles = new ArrayList();
        public Thread fileopenThread;

        private string[] files;
        private ArrayList list = new ArrayList();
        private volatile bool bKill = false;

        public FileList(string[] files)
        {
            this.files = files;
        }

        public void Dispose()
        {
            KillProcess();
        }

        public void CreateList()
        {
            fileopenThread = new Thread(new ThreadStart(CreateListThread));
            // A background thread does not keep the process alive if the application exits
            // mid-walk.
            fileopenThread.IsBackground = true;
            fileopenThread.Start();
        }

        public void KillProcess()
        {
            bKill = true;
        }

        public ArrayList GetList()
        {
            return list;
        }

        private void CreateListThread()
        {
            AddFiles(files);
            // ShowDialog が始まってから処理されるよう、UI スレッドに送る
            if (!bKill)
            {
                mainForm.BeginInvoke(new ProcessingForm.ProcessDoneDelegate(baseForm.processingForm.ProcessDone));
            }
        }

        // ファイルはそのまま、フォルダはサブフォルダまで含めて追加する
        private void AddFiles(string[] entries)
        {
            foreach (string path in entries)
            {
                if (bKill) { return; }
                if (Directory.Exists(path))
                {
                    string[] children = Directory.GetFiles(path);
                    // Files come before subfolders, each sorted ignoring case. For example, a
                    // folder holding b.txt, A.txt and subfolder Z yields A.txt, then b.txt, then
                    // Z's contents.
                    Array.Sort(children, StringComparer.OrdinalIgnoreCase);
                    AddFiles(children);
                    children = Directory.GetDirectories(path);
                    Array.Sort(children, StringComparer.OrdinalIgnoreCase);
                    AddFiles(children);
                }
                else if (File.Exists(path)
                    && Array.IndexOf(Defines.Application.ValidExtensions, Path.GetExtension(path).ToLowerInvariant()) >= 0
                    && !existsFiles.Contains(path))
                {
                    // The call is queued, not waited on, so the walk keeps going while the UI
                    // shows the path.
                    mainForm.BeginInvoke(new Action<string>(mainForm.OutputProcessingDirectory), path);
                    // Adding to existsFiles also skips a path met twice in one walk. Contains
                    // compares exact strings, so a path that differs only in case counts as new.
                    existsFiles.Add(path);
                    list.Add(new DictionaryEntry(path, GetTitle(path)));
                }
            }
        }

        // Office Open XML の文書は Title プロパティ(空でなければ)、それ以外はファイル名
        private static string GetTitle(string path)
        {
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                // An empty title or a failed package check falls back to the file name.
                if (ox.OpenPackageCheck() && ox.GetCoreFileProperties(OpenXMLControl.Title).Length > 0)
                {
                    return ox.GetCoreFileProperties(OpenXMLControl.Title);
                }
            }
            return Path.GetFileName(path);
        }
    }
}
