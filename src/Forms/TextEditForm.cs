/*
 * Edits either plain text or the paragraphs of a Word document, and reports the outcome through
 * public fields once DialogResult becomes OK. Saving in place only returns OK. SaveAs writes a
 * .txt file at once. For a .docx target it builds a temporary package from the text box lines,
 * switches mode to 0 and records the file names for the caller to finish. The list view holds one
 * item per paragraph, and these are edited one at a time through textBoxParagraph.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using JukeDoX.Functions;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
    /// <summary>
    /// テキスト・Word文書の編集ダイアログ。TextFormが表示前に各フィールドを設定し、OK後に保存結果を読む。
    /// </summary>
    public partial class TextEditForm : Form
    {
        // 表示しないタブページ（呼び出し側が外したもの）
        public TabPage backupTabPage;

        // 0:Word文書の編集 1:テキストの上書き 2:新規作成
        public int mode;

        // 保存先ファイル名
        public string modifyFileName = "";

        // Word文書の作業ファイル名
        public string temporaryFileName = "";

        // 新しく書き出したファイル名（なければ空）
        public string newFileName = "";

        // 編集中の文書がOffice Open XML形式か
        public bool bDocxFile;

        public TextEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存：新規作成とOffice文書のテキストは上書きできないので名前を尋ねる
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // New text has no file to overwrite, and text taken from an Office Open XML file
            // cannot be written back as text, so both ask for a name. Mode 0 and plain-text mode 1
            // just close with OK and leave the writing to the caller.
            if (mode == 2 || (mode == 1 && bDocxFile))
            {
                SaveAs();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void SaveAs()
        {
            // Word文書の編集中はWord形式のみ
            saveFileDialog.Filter = mode == 0 ? Defines.Filter.Word2007Save
                : Defines.Filter.Text + "|" + Defines.Filter.Word2007Save;
            // Index 1 is the first filter: Word only in mode 0, plain text otherwise.
            saveFileDialog.FilterIndex = 1;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveAs(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// .txtはここで書き出す。.docxは本文を段落とする作業ファイルを作ってmode 0にし、書き出しはTextFormに任せる。
        /// </summary>
        private void SaveAs(string fileName)
        {
            // The extension is compared lower-cased, so "Memo.DOCX" also takes the Word branch.
            if (Path.GetExtension(fileName).ToLower() == ".docx")
            {
                if (mode != 0)
                {
                    // A GUID name keeps each temporary package apart. When mode is already 0, the
                    // current temporaryFileName is kept and no new package is built.
                    temporaryFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".docx");
                    using (WordprocessingDocument doc = WordprocessingDocument.Create(temporaryFileName,
                        WordprocessingDocumentType.Document))
                    {
                        Body body = new Body();
                        listViewEditDocx.Items.Clear();
                        foreach (string line in textBoxEditText.Lines)
                        {
                            // Preserve keeps the leading and trailing spaces of each line, and an
                            // empty line still becomes an empty paragraph.
                            body.AppendChild(new Paragraph(new Run(
                                new Text(line) { Space = SpaceProcessingModeValues.Preserve })));
                            // Refilling the list keeps it at one item per written paragraph.
                            listViewEditDocx.Items.Add(line);
                        }
                        doc.AddMainDocumentPart().Document = new Document(body);
                    }
                    // From here on, buttonSave and SaveAs treat the content as Word and offer only
                    // the Word filter.
                    mode = 0;
                }
                modifyFileName = fileName;
            }
            else if (!Func.WriteData(fileName, textBoxEditText.Text))
            {
                // On a failed write the dialog stays open and newFileName keeps its old value.
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_CANNOT_SAVE_TXT);
                return;
            }
            newFileName = fileName;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 選択した段落を編集欄に表示
        /// </summary>
        private void listViewEditDocx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewEditDocx.SelectedItems.Count > 0)
            {
                textBoxParagraph.Text = listViewEditDocx.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// 編集欄の内容で選択した段落を置き換える
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (listViewEditDocx.SelectedItems.Count > 0)
            {
                listViewEditDocx.SelectedItems[0].Text = textBoxParagraph.Text;
            }
        }
    }
}
