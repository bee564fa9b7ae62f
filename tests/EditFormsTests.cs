/*
 * Drives the text and user-dictionary edit dialogs end to end through the real forms. Each test
 * starts an action that opens a modal dialog, and Drive's timer answers it, fills in the save
 * dialog and closes message boxes so that the action can return. Private controls are reached by
 * reflection through Field, which climbs base types. Results are checked by reading the file back,
 * by reading it through OpenXMLControl, or by loading the dictionary again in a fresh form. The
 * tests share the user dictionary file, and each test instance has its own temporary folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using JukeDoX.Forms;
using JukeDoX.Functions;
using JukeDoX.Settings;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

/// <summary>
/// The shared "UI" collection keeps these tests from running in parallel with the other UI test
/// classes. Application.OpenForms is process-wide, and Drive acts on every open form it finds.
/// </summary>
[Collection("UI")]
public class EditFormsTests
{
    /// <summary>
    /// Private instance members, used by every reflection lookup in this class.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// The user dictionary on disk. DictionaryWordAddedEditedAndDeletedPersists deletes it first so
    /// the list starts empty.
    /// </summary>
    static readonly string dic = Defines.Application.CommonAppDataPath + "\\UserDic.txt";
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own folder under the temp
    /// path. Nothing here deletes it.
    /// </summary>
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

    /// <summary>
    /// Sets DISPLAY to ":99" only when it is unset, so Windows Forms can reach an X display. A
    /// value that is already set is kept.
    /// </summary>
    static EditFormsTests()
    {
        if (Environment.GetEnvironmentVariable("DISPLAY") == null) Environment.SetEnvironmentVariable("DISPLAY", ":99");
    }

    /// <summary>
    /// GetField with NonPublic does not return private fields declared on a base class, so the loop
    /// tries the object's own type first and then each BaseType in turn. The loop ends only when
    /// the field is found.
    /// </summary>
    static object Field(object o, string name)
    {
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            FieldInfo fi = t.GetField(name, Private);
            if (fi != null) return fi.GetValue(o);
        }
    }

    /// <summary>
    /// PerformClick raises the button's Click event the way a user click would, including any
    /// handler that opens a dialog.
    /// </summary>
    static void Click(object form, string button)
    {
        ((Button)Field(form, button)).PerformClick();
    }

    // act の間に開いた編集ダイアログに一度ずつ answer で答え(Tick の外で)、保存ダイアログには path を入れ、
    // メッセージは閉じる。閉じたメッセージの数を返す
    static int Drive(Action act, Action<Form> answer, string path = null)
    {
        // Counts the message boxes closed. EditDialogRefusesAnEmptyWordOrAnInvalidReading expects
        // exactly one.
        int messages = 0;
        // HashSet.Add returns false for a form already answered, so a dialog that stays visible
        // over several ticks is answered only once.
        var done = new HashSet<Form>();
        // A Windows Forms timer ticks on the UI thread, including inside the nested message loop
        // of a modal dialog. That is what lets this handler act while act() is blocked. It checks
        // every 50 ms.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // ToArray takes a snapshot, because closing a form changes OpenForms while it is being
            // walked.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Message boxes are recognised only by their class name and are closed without
                // reading their text.
                if (f.GetType().Name == "MessageBoxForm") { f.Close(); messages++; }
                else if (answer != null && f.Visible && (f is TextEditForm || f is UserDicEditFormFS) && done.Add(f)) f.BeginInvoke(answer, f);
                // The save dialog is checked on every tick for each open TextEditForm. After
                // answer clicks Save and the dialog appears, a later tick types path into its file
                // name box and presses its save button.
                if (f is TextEditForm && path != null)
                {
                    // The save dialog's form, fileNameComboBox and openSaveButton are private
                    // fields of the dialog implementation, so they are reached through Field.
                    object save = Field(f, "saveFileDialog");
                    if (((Form)Field(save, "form")).Visible)
                    {
                        ((ComboBox)Field(save, "fileNameComboBox")).Text = path;
                        Click(save, "openSaveButton");
                    }
                }
            }
        };
        timer.Start();
        // act blocks until every dialog it opened has been closed by the ticks above.
        act();
        // Disposing the timer stops it, so no ticks reach the next test's forms.
        timer.Dispose();
        return messages;
    }

    // 本体を作り、doc を一覧に加えて選ぶ
    static BaseForm Open(string doc)
    {
        BaseForm b = new BaseForm();
        b.mainForm.app_setting.app_window = (int)WindowType.HalfWindow;
        if (doc != null)
        {
            // A playlist entry is a DictionaryEntry whose key is the full path and whose value is
            // the file name. The first assert of NewTextIsSaved... reads this key back.
            b.mainForm.listBoxFile.Items.Add(new DictionaryEntry(doc, Path.GetFileName(doc)));
            b.mainForm.listBoxFile.SelectedIndex = 0;
        }
        return b;
    }

    /// <summary>
    /// A fresh UserDicFormHT loads the dictionary from disk, so each row shows only what was saved.
    /// A row is the text of each of its sub-items.
    /// </summary>
    static string[][] Words()
    {
        var f = new UserDicFormHT(null);
        return ((ListView)Field(f, "listViewUserDic")).Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
    }

    [Theory]
    [InlineData("new.txt")]
    [InlineData("new.docx")]
    public void NewTextIsSavedAddedToThePlaylistAndReadBack(string name)
    {
        string path = Path.Combine(dir, name);
        BaseForm b = Open(null);
        // Both the .txt and the .docx case go through one editor. The two lines are typed with
        // CRLF, and Drive fills in the save path.
        Drive(b.textForm.CreateNewText, f =>
        {
            ((TextEditForm)f).textBoxEditText.Text = "新しい文書です。\r\n二行目です。";
            Click(f, "buttonSave");
        }, path);
        // The new file must be added to the playlist and selected.
        Assert.Equal(path, ((DictionaryEntry)b.mainForm.listBoxFile.SelectedItem).Key);
        // CR is removed and the text trimmed, so the check does not depend on how the view stores
        // line breaks.
        Assert.Equal("新しい文書です。\n二行目です。", b.textForm.richTextBoxMain.Text.Replace("\r", "").Trim());
    }

    [Fact]
    public void ModifyTextOverwritesTheTextFile()
    {
        string path = Path.Combine(dir, "a.txt");
        File.WriteAllText(path, "古い文です。", Encoding.UTF8);
        BaseForm b = Open(path);
        // No path is passed because the file already exists and Save overwrites it without a save
        // dialog.
        Drive(b.textForm.ModifyText, f =>
        {
            ((TextEditForm)f).textBoxEditText.Text = "新しい文です。";
            Click(f, "buttonSave");
        });
        Assert.Equal("新しい文です。", File.ReadAllText(path));
    }

    [Fact]
    public void WordParagraphAndPropertyEditsAreWrittenToTheFile()
    {
        string path = Path.Combine(dir, "a.docx");
        using (WordprocessingDocument d = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            d.AddMainDocumentPart().Document = new W.Document(new W.Body(
                new W.Paragraph(new W.Run(new W.Text("一段落目。"))), new W.Paragraph(new W.Run(new W.Text("二段落目。")))));
        }
        BaseForm b = Open(path);
        // The Word edit handler is private, so it is invoked by reflection with a null sender and
        // null event args.
        Drive(() => typeof(TextForm).GetMethod("buttonModifyDocx_Click", Private).Invoke(b.textForm, new object[] { null, null }), f =>
        {
            TextEditForm t = (TextEditForm)f;
            // Selecting the second paragraph and pressing Change replaces only that entry. Save
            // then writes the paragraphs and the title together.
            t.listViewEditDocx.Items[1].Selected = true;
            ((TextBox)Field(t, "textBoxParagraph")).Text = "変えた段落。";
            Click(t, "buttonChange");
            t.textBoxTitle.Text = "題名";
            Click(t, "buttonSave");
        });
        using (OpenXMLControl ox = new OpenXMLControl(path))
        {
            // Paragraphs come back joined with CRLF, and the first paragraph is unchanged.
            Assert.Equal("一段落目。\r\n変えた段落。", ox.GetDocPart());
            Assert.Equal("題名", ox.GetCoreFileProperties(OpenXMLControl.Title));
        }
    }

    [Fact]
    public void DictionaryWordAddedEditedAndDeletedPersists()
    {
        // File.Delete does nothing when the file does not exist, so the test also works on a first
        // run.
        File.Delete(dic);
        var form = new UserDicFormHT(null);
        form.Show();
        // AddUserDic receives the word, and the dialog only needs the reading.
        Drive(() => form.AddUserDic("試験語"), f =>
        {
            ((UserDicEditFormFS)f).textBoxReading.Text = "シケンゴ";
            Click(f, "buttonOK");
        });
        Assert.Equal(new[] { new[] { "試験語", "シケンゴ", "普通名詞" } }, Words());

        // A new form starts the edit from the saved file rather than from the first form's list.
        form = new UserDicFormHT(null);
        form.Show();
        ((ListView)Field(form, "listViewUserDic")).Items[0].Selected = true;
        Drive(() => Click(form, "buttonEdit"), f =>
        {
            ((UserDicEditFormFS)f).textBoxReading.Text = "テスト";
            Click(f, "buttonOK");
        });
        Assert.Equal(new[] { new[] { "試験語", "テスト", "普通名詞" } }, Words());

        ((ListView)Field(form, "listViewUserDic")).Items[0].Selected = true;
        // Delete opens no dialog, so it is clicked directly without Drive.
        Click(form, "buttonDelete");
        Assert.Empty(Words());
    }

    [Theory]
    [InlineData("", "ゴ")]
    [InlineData("語", "_ゴ")]
    public void EditDialogRefusesAnEmptyWordOrAnInvalidReading(string word, string reading)
    {
        // existString is set to an empty array before the dialog is shown.
        var f = new UserDicEditFormFS { existString = new string[0] };
        f.Show();
        f.textBoxWord.Text = word;
        f.textBoxReading.Text = reading;
        // With answer null, Drive only closes message boxes. Exactly one closed box together with
        // DialogResult.None means the dialog rejected the input and stayed open.
        Assert.Equal(1, Drive(() => Click(f, "buttonOK"), null));
        Assert.Equal(DialogResult.None, f.DialogResult);
    }
}
