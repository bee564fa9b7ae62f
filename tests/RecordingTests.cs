/*
 * Records documents to WAV files through MainForm's recording commands and checks the files
 * written. Record builds a main window with the document selected. A timer then answers the split
 * dialog, fills in the save-file and folder dialogs through their private fields, closes message
 * boxes, and can cancel the progress dialog while the recording call blocks. Wavs checks that each
 * output is a RIFF/WAVE file with a consistent size and returns the names in order.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using JukeDoX.Forms;
using JukeDoX.Settings;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

[Collection("UI")]
public class RecordingTests
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    static RecordingTests()
    {
        if (Environment.GetEnvironmentVariable("DISPLAY") == null) Environment.SetEnvironmentVariable("DISPLAY", ":99");
    }

    /// <summary>
    /// The declaring type is passed explicitly, because private fields of CommonDialog and
    /// FileDialog are found only on that type.
    /// </summary>
    static object Field(Type type, object o, string name)
    {
        return type.GetField(name, Private).GetValue(o);
    }

    // doc を選んだ本体で rec を実行し、その間のダイアログに答える: 区切りは「。」、保存先は dir (ファイル名 rec.wav)、
    // メッセージは閉じる。cancelAt で始まるファイルの生成が始まったら進捗ダイアログのキャンセルを押す
    // (共通ダイアログは Mono の実装のフィールドで操作する)
    void Record(string doc, bool svParagraph, Action<MainForm> rec, string cancelAt = null)
    {
        MainForm main = new BaseForm().mainForm;
        main.app_setting.app_window = (int)WindowType.HalfWindow;
        // Format 0 is the first entry of the WAV-only list.
        main.save_setting.fmt_type = 0;
        // sv_paragraph selects one output file per heading.
        main.save_setting.sv_paragraph = svParagraph;
        main.listBoxFile.Items.Add(new DictionaryEntry(doc, Path.GetFileName(doc)));
        main.listBoxFile.SelectedIndex = 0;
        var save = (SaveFileDialog)Field(typeof(MainForm), main, "saveFileDialogRec");
        var folder = (FolderBrowserDialog)Field(typeof(MainForm), main, "folderBrowserDialogRec");
        // Preset so that pressing OK on the folder dialog picks the test folder.
        folder.SelectedPath = dir;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Checks 。 as the separator. Setting DialogResult closes the modal split dialog.
                if (f is SplitRecForm split) { split.checkBoxPeriodJ.Checked = true; split.DialogResult = DialogResult.OK; }
                else if (f is ProcessingForm p && cancelAt != null && p.Visible && p.labelDescription.Text.StartsWith(cancelAt)) p.buttonCancel.PerformClick();
                else if (f.GetType().Name == "MessageBoxForm") f.Close();
            }
            // Whenever the save dialog is visible, the timer types rec.wav into the test folder
            // and presses save.
            if (((Form)Field(typeof(CommonDialog), save, "form")).Visible)
            {
                ((ComboBox)Field(typeof(FileDialog), save, "fileNameComboBox")).Text = Path.Combine(dir, "rec.wav");
                ((Button)Field(typeof(FileDialog), save, "openSaveButton")).PerformClick();
            }
            if (((Form)Field(typeof(CommonDialog), folder, "form")).Visible) ((Button)Field(typeof(FolderBrowserDialog), folder, "okButton")).PerformClick();
        };
        timer.Start();
        rec(main);
        timer.Dispose();
    }

    string Text(string text)
    {
        string path = Path.Combine(dir, "doc.txt");
        File.WriteAllText(path, text, Encoding.UTF8);
        return path;
    }

    // 録音されたファイル(名前順)。どれも中身のある正しい RIFF/WAVE ファイル
    static string[] Wavs(string folder)
    {
        string[] files = Directory.GetFiles(folder).OrderBy(f => f).ToArray();
        foreach (string file in files)
        {
            byte[] b = File.ReadAllBytes(file);
            // "RIFF" is at offset 0 and "WAVE" at offset 8.
            Assert.Equal("RIFFWAVE", Encoding.ASCII.GetString(b, 0, 4) + Encoding.ASCII.GetString(b, 8, 4));
            // The RIFF size at offset 4 counts every byte after the first 8.
            Assert.Equal(b.Length - 8, BitConverter.ToInt32(b, 4));
            // More than the canonical 44-byte header, so some sample data was written.
            Assert.True(b.Length > 44);
        }
        return files.Select(Path.GetFileName).ToArray();
    }

    [Fact]
    public void FileRecordingWritesOneWav()
    {
        string doc = Text("今日は晴れです。明日は雨です。");
        Record(doc, false, m => m.RecFile(m.listBoxFile));
        // The document is deleted so that only recordings remain in the folder.
        File.Delete(doc);
        Assert.Equal(new[] { "rec.wav" }, Wavs(dir));
    }

    // 二か国語読みで英文を Speech Platform の声にしても、日本語の文と同じく一つの WAV に収まる
    [Fact]
    public void BilingualRecordingWithASpeechPlatformVoiceFinishes()
    {
        Record(Text("今日は晴れです。It is fine today."), false, m =>
        {
            m.vc.bilingual = true;
            // The English sentence is read with this Speech Platform voice name.
            m.voice_setting.so_spvoice = "Stand-in Speech Platform Voice (en-US)";
            m.RecFile(m.listBoxFile);
        });
        File.Delete(Path.Combine(dir, "doc.txt"));
        Assert.Equal(new[] { "rec.wav" }, Wavs(dir));
    }

    [Fact]
    public void FileRecordingWithHeadingSettingWritesOneFilePerHeading()
    {
        string doc = Path.Combine(dir, "doc.docx");
        using (WordprocessingDocument d = WordprocessingDocument.Create(doc, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            Func<string, W.Paragraph> heading = t => new W.Paragraph(new W.ParagraphProperties(new W.ParagraphStyleId { Val = "Heading1" }), new W.Run(new W.Text(t)));
            d.AddMainDocumentPart().Document = new W.Document(new W.Body(
                heading("第一章"), new W.Paragraph(new W.Run(new W.Text("本文です。"))), heading("第二章"), new W.Paragraph(new W.Run(new W.Text("続きです。")))));
        }
        Record(doc, true, m => m.RecFile(m.listBoxFile));
        // The files go into a folder named after rec.wav. Each name is the number, an underscore,
        // then the heading and its body text.
        Assert.Equal(new[] { "1_第一章本文です。.wav", "2_第二章続きです。.wav" }, Wavs(Path.Combine(dir, "rec")));
    }

    [Fact]
    public void SplitRecordingWritesOneNumberedFilePerSentence()
    {
        // Output goes into a folder named after doc.txt, with one numbered file per 。 sentence.
        // Only the number prefixes are checked.
        Record(Text("一つ目です。二つ目です。三つ目です。"), false, m => m.RecBySplitString(m.listBoxFile));
        Assert.Equal(new[] { "1_", "2_", "3_" }, Wavs(Path.Combine(dir, "doc")).Select(f => f.Substring(0, 2)));
    }

    [Fact]
    public void CancelLeavesOnlyTheFinishedFiles()
    {
        // Cancelling when the second file starts must leave only the first file.
        Record(Text("一つ目の文はここまでです。二つ目の文はここまでです。三つ目の文はここまでです。"), false, m => m.RecBySplitString(m.listBoxFile), "2_");
        Assert.Equal(new[] { "1_" }, Wavs(Path.Combine(dir, "doc")).Select(f => f.Substring(0, 2)));
    }
}
