/*
 * Exercises the main window built by BaseForm. It covers saving the playlist, opening files,
 * showing documents, moving the caret, playback, next and previous, speed, settings, moving list
 * items, and sentence splitting in VoiceControl. Open shows a MainForm with repeat and shuffle off
 * and fills its playlist. Pump runs the message loop until a condition holds, so timer-driven
 * playback can advance. Private buttons and handlers are reached by reflection. Test files go into
 * a fresh temp folder for each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JukeDoX.Forms;
using JukeDoX.Functions;
using JukeDoX.Settings;
using JukeDoX.Tests;
using JukeDoX.VoiceClasses;
using Xunit;

// 本体の各フォームを BaseForm から作り、メイン画面で操作する
[Collection("UI")]
public class PlaybackTests
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    static PlaybackTests()
    {
        if (Environment.GetEnvironmentVariable("DISPLAY") == null) Environment.SetEnvironmentVariable("DISPLAY", ":99");
    }

    /// <summary>
    /// DoEvents handles pending messages, including timer ticks, every 5 ms for up to 15 seconds.
    /// The final assert makes a timeout fail the test instead of hanging it.
    /// </summary>
    static void Pump(Func<bool> done)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < 15000) { Application.DoEvents(); Thread.Sleep(5); }
        Assert.True(done());
    }

    /// <summary>
    /// Creates any subfolder in name and writes UTF-8 unless another encoding is passed.
    /// </summary>
    string Write(string name, string text, Encoding enc = null)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text, enc ?? Encoding.UTF8);
        return path;
    }

    // プレイリストを画面に表示し、繰り返しなしで開く
    static MainForm Open(params string[] files)
    {
        MainForm main = new BaseForm().mainForm;
        main.app_setting.app_window = (int)WindowType.HalfWindow;
        main.app_setting.app_repeat = (int)RepeatMode.Normal;
        main.app_setting.app_shuffle = (int)ShuffleMode.Normal;
        main.Show();
        // 最初の描画が済むまで待つ
        for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(10); }
        // Entries are added after the window is shown and drawn.
        foreach (string f in files) main.listBoxFile.Items.Add(new DictionaryEntry(f, Path.GetFileName(f)));
        return main;
    }

    static void Click(MainForm main, string button)
    {
        ((Button)typeof(MainForm).GetField(button, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main)).PerformClick();
    }

    /// <summary>
    /// Calls a private event handler with a null sender and null args.
    /// </summary>
    static void Invoke(MainForm main, string handler)
    {
        typeof(MainForm).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(main, new object[] { null, null });
    }

    /// <summary>
    /// The full paths in the playlist, in order.
    /// </summary>
    static string[] Keys(ListBox list)
    {
        return list.Items.Cast<DictionaryEntry>().Select(de => de.Key.ToString()).ToArray();
    }

    [Fact]
    public void PlaylistIsSavedOnCloseAndRestoredAtStart()
    {
        string[] files = { Write("a.txt", "あ。"), Write("b.txt", "い。") };
        MainForm main = Open(files);
        // 終了時の処理 (閉じたフォームを破棄すると Mono では後のダイアログの親に残るため、ハンドラだけを呼ぶ)
        Invoke(main, "MainForm_FormClosed");

        // 起動直後のタイマーで既定のプレイリストを開く
        MainForm next = Open();
        Invoke(next, "timerStartup_Tick");
        // The second window must restore the same paths in the same order.
        Assert.Equal(files, Keys(next.listBoxFile));
    }

    [Fact]
    public void FileOpenTakesSupportedFilesOnce()
    {
        string txt = Write("a.txt", "あ。");
        string html = Write(Path.Combine("sub", "b.html"), "<p>い。</p>");
        Write("c.png", "x");
        MainForm main = Open(txt);

        // dir holds a.txt (already listed), c.png and sub/b.html. The result keeps a.txt once,
        // skips the png, and adds b.html once even though it is also passed by name.
        main.FileOpen(new[] { dir, html });

        Assert.Equal(new[] { txt, html }, Keys(main.listBoxFile));
    }

    [Fact]
    public void SelectingAFileShowsItsHeadingsAndText()
    {
        MainForm main = Open(OpenXMLControlTests.MakeDocx(), Write("sjis.txt", "シフトJISの文。", Encoding.GetEncoding("shift_jis")));
        RichTextBox view = main.baseForm.textForm.richTextBoxMain;

        main.listBoxFile.SelectedIndex = 0;
        // Headings are numbered from 1 and prefixed with "n: ".
        Assert.Equal(new[] { "1: 第1章", "2: 第2章" }, main.listBoxParagraph.Items.Cast<string>());
        // The view shows the whole document, the preface included.
        Assert.Equal("前書き 第1章 本文1 第2章 本文2", string.Join(" ", view.Lines));

        // The selection is cleared first so that only the second file ends up selected.
        main.listBoxFile.SelectedItems.Clear();
        main.listBoxFile.SelectedIndex = 1;
        // Shift JIS text is shown correctly.
        Assert.Equal("シフトJISの文。", view.Text);
        // The text that will be read is the same as the text shown.
        Assert.Equal(view.Text, main.playing.Body);
    }

    [Fact]
    public void AHeadingOfTheNextFileLoadsAtTheIndexChosenBefore()
    {
        MainForm main = Open(OpenXMLControlTests.MakeDocx(), OpenXMLControlTests.MakeDocx());
        main.listBoxFile.SelectedIndex = 0;
        main.listBoxParagraph.SelectedIndex = 1;
        main.listBoxFile.SelectedItems.Clear();
        // After switching files the chosen heading is not carried over, so ParagraphName stays
        // empty.
        main.listBoxFile.SelectedIndex = 1;
        Assert.Equal("", main.playing.ParagraphName);

        main.listBoxParagraph.SelectedIndex = 1;
        // Choosing heading index 1 in the new file names 2: 第2章.
        Assert.Equal("2: 第2章", main.playing.ParagraphName);
    }

    [Fact]
    public void PlayFromHereAndUpFindTheSentenceOfTheCaret()
    {
        MainForm main = Open(Write("a.txt", "一つ目の文です。\r\n二つ目の文です。\r\n"));
        main.listBoxFile.SelectedIndex = 0;

        // The first sentence takes 8 characters and CRLF takes 2, so caret 2 is in sentence 0, and
        // caret 12 is in the second sentence, which starts at 10.
        main.movePlay(2);
        Assert.Equal(0, main.vc.readingPosition);
        main.movePlay(12);
        Assert.Equal("二つ目の文です。", main.vc.GetProcessingText());

        // Steps back one sentence. At the first sentence it returns false and stays put.
        Assert.True(main.vc.ReadPreviousPosition(false));
        Assert.Equal("一つ目の文です。", main.vc.GetProcessingText());
        Assert.False(main.vc.ReadPreviousPosition(false));
        main.buttonStop.PerformClick();
    }

    [Fact]
    public void PlayReadsEverySentenceAndHighlightsIt()
    {
        MainForm main = Open(Write("a.txt", "一つ目の文ですよね。二つ目の文です！\r\n三つ目の文ですか？最後の文ですよ"));
        main.listBoxFile.SelectedIndex = 0;
        main.vc.SetFSVoiceSettings(0, 0, 1, 1, 5, 5, 0.5, 1);
        RichTextBox view = main.baseForm.textForm.richTextBoxMain;
        var read = new List<string>();
        // Each tick records the sentence being read and checks that nOldPosition points to that
        // same text in the view, which is the highlighted range.
        main.timerPlay.Tick += (s, e) =>
        {
            // Skips ticks before the first sentence starts and repeated ticks for the same
            // sentence.
            if (main.playing.nOldPosition < 0 || read.LastOrDefault() == main.playing.strOldProcessingText) return;
            Assert.Equal(main.playing.strOldProcessingText, view.Text.Substring(main.playing.nOldPosition, main.playing.strOldProcessingText.Length));
            read.Add(main.playing.strOldProcessingText);
        };

        main.buttonPlay.PerformClick();
        Pump(() => main.playing.nPlayingFlag == (int)PlayStatus.Stop);

        // Whitespace-only pieces such as the line break are dropped on both sides, so the check
        // does not depend on whether they are read.
        Assert.Equal(new[] { "一つ目の文ですよね。", "二つ目の文です！", "\n", "三つ目の文ですか？", "最後の文ですよ" }.Where(s => s.Trim() != ""), read.Where(s => s.Trim() != ""));
    }

    [Fact]
    public void NextPrevAndRepeatAllWrapAround()
    {
        MainForm main = Open(Write("a.txt", "あ。"), Write("b.txt", "い。"), Write("c.txt", "う。"));
        main.listBoxFile.SelectedIndex = 2;
        // With repeat Normal, Next from the last file wraps to the first, and Prev from the first
        // wraps to the last.
        Click(main, "buttonNext");
        Assert.Equal(0, main.listBoxFile.SelectedIndex);
        Click(main, "buttonPrev");
        Assert.Equal(2, main.listBoxFile.SelectedIndex);

        // Repeat All: playing from the last file must go on to file 0 and keep playing.
        main.app_setting.app_repeat = (int)RepeatMode.All;
        main.buttonPlay.PerformClick();
        Pump(() => main.listBoxFile.SelectedIndex == 0 && main.playing.nPlayingFlag == (int)PlayStatus.Playing);
        main.buttonStop.PerformClick();
    }

    [Fact]
    public void SpeedChangeIsStoredAndApplied()
    {
        MainForm main = Open();
        main.voice_setting.so_sapi = false;
        main.trackBarSpeed.Value = 12;

        main.SpeedChange();

        Assert.Equal(12, main.vc.Speed);
        // so_fast is derived as 12 × 0.15 + 1 = 2.8 and is compared to 6 decimal places.
        Assert.Equal(12 * 0.15 + 1, main.voice_setting.so_fast, 6);
        // A new VoiceSetting loads the stored base speed, which shows SpeedChange saved it.
        Assert.Equal(12, new VoiceSetting().so_basespeed);
    }

    // 古い設定の保存形式 1 (WMA) は WAV だけの一覧にないので、どちらの設定画面も先頭の形式を選んで開く
    [Fact]
    public void SettingsOpenWithAStoredFormatPastTheList()
    {
        MainForm main = Open();
        main.save_setting.fmt_type = 1;
        foreach (Form settings in new Form[] { main.baseForm.settingsForm, new SettingsFormFS(main.baseForm) })
        {
            settings.Show();
            // The stored format 1 is past the end of the list, so index 0 is selected.
            Assert.Equal(0, ((ComboBox)settings.GetType().GetField("comboBoxFormat", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(settings)).SelectedIndex);
            settings.Hide();
        }
    }

    [Fact]
    public void SentencesJoinBackAndCountWhatWasRead()
    {
        VoiceControl vc = Open().vc;
        string text = "文です。Yes! Why?\r\n次の行\n終わり。。残り";
        // SplitSentence returns an ArrayList, which is copied into the string array the other
        // calls read.
        vc.split_str = (string[])vc.SplitSentence(text).ToArray(typeof(string));
        // Joining the pieces gives the text back, so splitting loses no characters.
        Assert.Equal(text, string.Concat(vc.split_str));
        // A piece ends after 。 ! or ?. The following space starts the next piece, and CRLF is a
        // piece of its own.
        Assert.Equal(new[] { "文です。", "Yes!", " Why?", "\r\n" }, vc.split_str.Take(4));

        vc.readingPosition = 2;
        // readingPosition counts whole pieces read. Two pieces give 4 + 4 = 8 characters.
        Assert.Equal("文です。Yes!".Length, vc.GetReadTextSizeW());
        // The byte size is twice the character count, as in UTF-16.
        Assert.Equal(2 * vc.GetReadTextSizeW(), vc.GetReadTextSizeA());
        vc.readingPosition = vc.split_str.Length;
        // With every piece read, the size equals the whole text's UTF-16 byte count.
        Assert.Equal(Encoding.Unicode.GetByteCount(text), vc.GetReadTextSizeA());
    }

    [Fact]
    public void MoveListItemStopsAtTheEnds()
    {
        string a = Write("a.txt", "あ。"), b = Write("b.txt", "い。"), c = Write("c.txt", "う。");
        MainForm main = Open(a, b, c);
        main.listBoxFile.SelectedIndex = 0;

        // With a at the top, (1,0) moves nothing. (0,1) sends a to the bottom, and the selection
        // follows it to index 2. (1,1) cannot move it further down. (1,0) then moves it up one.
        main.MoveListItem(main.listBoxFile, 1, 0);
        Assert.Equal(new[] { a, b, c }, Keys(main.listBoxFile));
        main.MoveListItem(main.listBoxFile, 0, 1);
        Assert.Equal(new[] { b, c, a }, Keys(main.listBoxFile));
        Assert.Equal(2, main.listBoxFile.SelectedIndex);
        main.MoveListItem(main.listBoxFile, 1, 1);
        Assert.Equal(new[] { b, c, a }, Keys(main.listBoxFile));
        main.MoveListItem(main.listBoxFile, 1, 0);
        Assert.Equal(new[] { b, a, c }, Keys(main.listBoxFile));
    }
}
