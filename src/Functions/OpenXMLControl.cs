/*
 * Reads an Office Open XML file once in the constructor and keeps only strings, so the package is
 * already closed when callers use the object. The extension picks Word, Excel or PowerPoint. names
 * and texts are parallel lists: entry i is a heading, sheet or slide title and its body text. Word
 * also keeps every paragraph in order for the edit dialog. UpdateDocumentProperties and
 * UpdateDocxFile reopen the file for writing on each call, so they change what is on disk. The
 * cached strings are not refreshed afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using S = DocumentFormat.OpenXml.Spreadsheet;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;

namespace JukeDoX.Functions
{
    /// <summary>
    /// Word / Excel / PowerPoint (Open XML) ファイルの読み取りと、Word ファイルの更新。
    /// 内容はコンストラクタで読み込み、パッケージはその場で閉じる。MainForm は using を抜けた後も
    /// このオブジェクトを使い、編集ダイアログはこのオブジェクトが生きている間に同じファイルへ書き込むため。
    /// </summary>
    public class OpenXMLControl : IDisposable
    {
        // Office ファイルの種別。fileType の値 (それ以外のファイルは -1)
        public enum FILE_TYPE
        {
            WORD = 0,
            EXCEL = 1,
            POWERPOINT = 2
        }

        // GetCoreFileProperties のキー
        public const string Title = "Title";
        public const string Subject = "Subject";
        public const string Creator = "Creator";
        public const string Description = "Description";
        public const string Keywords = "Keywords";
        public const string Category = "Category";
        public const string ContentStatus = "ContentStatus";

        /// <summary>FILE_TYPE (-1:それ以外)</summary>
        public int fileType = -1;

        private string path;
        private bool opened;
        /// <summary>
        /// Filled with all seven keys, with missing values as "". It stays null if the file could
        /// not be read, and GetCoreFileProperties then throws.
        /// </summary>
        private Dictionary<string, string> properties;
        // Word の全段落
        private ArrayList paragraphs = new ArrayList();
        // 見出し / シート名 / スライドタイトルと、それぞれの本文
        private ArrayList names = new ArrayList();
        /// <summary>
        /// Parallel to names: texts[i] is the body belonging to names[i].
        /// </summary>
        private ArrayList texts = new ArrayList();

        public OpenXMLControl(string path)
        {
            this.path = path;

            // The extension is lowercased, so ".DOCX" counts as Word; the macro-enabled variants
            // are read the same way.
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".docx": case ".docm": fileType = (int)FILE_TYPE.WORD; break;
                case ".xlsx": case ".xlsm": fileType = (int)FILE_TYPE.EXCEL; break;
                case ".pptx": case ".pptm": fileType = (int)FILE_TYPE.POWERPOINT; break;
                default: return;
            }

            try
            {
                // Opened read-only; the using closes the package before the constructor returns.
                using (OpenXmlPackage package = Open(false))
                {
                    PackageProperties pp = package.PackageProperties;
                    properties = new Dictionary<string, string>
                    {
                        { Title, pp.Title ?? "" }, { Subject, pp.Subject ?? "" }, { Creator, pp.Creator ?? "" },
                        { Description, pp.Description ?? "" }, { Keywords, pp.Keywords ?? "" },
                        { Category, pp.Category ?? "" }, { ContentStatus, pp.ContentStatus ?? "" }
                    };

                    if (fileType == (int)FILE_TYPE.WORD)
                    {
                        ReadWord((WordprocessingDocument)package);
                    }
                    else if (fileType == (int)FILE_TYPE.EXCEL)
                    {
                        ReadExcel((SpreadsheetDocument)package);
                    }
                    else
                    {
                        ReadPowerPoint((PresentationDocument)package);
                    }
                }
                // Set only after the whole read succeeds. An exception leaves it false, though the
                // lists may hold part of a read.
                opened = true;
            }
            catch (Exception)
            {
                // パッケージとして開けない (OpenPackageCheck が false)
            }
        }

        /// <summary>
        /// 何も保持していない (パッケージはコンストラクタ内で閉じている)。
        /// </summary>
        public void Dispose()
        {
        }

        public bool OpenPackageCheck()
        {
            return opened;
        }

        public string GetCoreFileProperties(string key)
        {
            return properties[key];
        }

        /// <summary>0:フルパス 1:ファイル名</summary>
        public string GetFileName(int kind)
        {
            return kind == 0 ? path : Path.GetFileName(path);
        }

        /// <summary>全文 (Word は全段落、Excel は全シート、PowerPoint は全スライド)</summary>
        public string GetDocPart()
        {
            // Word joins every paragraph, including those before the first heading that texts
            // lacks. Excel and PowerPoint join the per-sheet or per-slide bodies with CRLF.
            return string.Join("\r\n", (fileType == (int)FILE_TYPE.WORD ? paragraphs : texts).Cast<string>());
        }

        /// <summary>Word の段落ごとの ListViewItem (編集ダイアログ用)</summary>
        public ArrayList GetDocPartArray()
        {
            // One item per paragraph in document order; UpdateDocxFile matches its texts argument
            // to paragraphs in this same order.
            return new ArrayList(paragraphs.Cast<string>().Select(t => new ListViewItem(t)).ToArray());
        }

        // 呼び出し側が返したリストを Clear するので、コピーを返す
        public ArrayList GetParagraphList() { return new ArrayList(names); }
        /// <summary>
        /// All three kinds count from names. An index outside 0..count-1 makes the Get…Text methods
        /// throw.
        /// </summary>
        public int GetParagraphCount() { return names.Count; }
        public string GetParagraphText(int index) { return (string)texts[index]; }

        public ArrayList GetSheetListExcel() { return new ArrayList(names); }
        public int GetSheetCountExcel() { return names.Count; }
        public string GetSheetTextExcel(int index) { return (string)texts[index]; }

        public ArrayList GetSlideListPPT() { return new ArrayList(names); }
        public int GetSlideCountPPT() { return names.Count; }
        public string GetSlideTextPPT(int index) { return (string)texts[index]; }

        public bool UpdateDocumentProperties(string title, string subject, string creator, string keywords,
            string category, string status, string description)
        {
            try
            {
                using (OpenXmlPackage package = Open(true))
                {
                    // The new values are saved when the using disposes the package.
                    PackageProperties pp = package.PackageProperties;
                    pp.Title = title;
                    pp.Subject = subject;
                    pp.Creator = creator;
                    pp.Keywords = keywords;
                    pp.Category = category;
                    pp.ContentStatus = status;
                    pp.Description = description;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Word の段落の文字列を、順に texts の文字列で置き換える (変わった段落だけ、先頭の書式で 1 つの Run にする)。
        /// </summary>
        public bool UpdateDocxFile(ArrayList texts)
        {
            try
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(path, true))
                {
                    // Uses the same enumeration as ReadWord, so index i lines up with
                    // paragraphs[i] while the file is unchanged. Extra entries on either side are
                    // left alone.
                    List<W.Paragraph> list = doc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().ToList();
                    for (int i = 0; i < list.Count && i < texts.Count; i++)
                    {
                        string text = (string)texts[i];
                        // Unchanged paragraphs are skipped and keep their runs, links and mixed
                        // formatting.
                        if (ParagraphText(list[i]) == text)
                        {
                            continue;
                        }

                        // Takes the first run's properties, which may be null, rather than the
                        // first run that has properties.
                        W.RunProperties rPr = list[i].Elements<W.Run>().Select(r => r.RunProperties).FirstOrDefault();
                        W.Run run = new W.Run(new W.Text(text) { Space = SpaceProcessingModeValues.Preserve });
                        if (rPr != null)
                        {
                            // A clone is needed because the original properties leave with their
                            // run in the removal below.
                            run.PrependChild(rPr.CloneNode(true));
                        }

                        // ToList takes a snapshot before removal. Everything except the paragraph
                        // properties goes, including runs, hyperlinks and bookmarks, so the
                        // paragraph ends with one plain run.
                        foreach (OpenXmlElement e in list[i].ChildElements.Where(e => !(e is W.ParagraphProperties)).ToList())
                        {
                            e.Remove();
                        }
                        list[i].AppendChild(run);
                    }
                }
                // The changes are written when the using disposes the document.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private OpenXmlPackage Open(bool write)
        {
            if (fileType == (int)FILE_TYPE.WORD)
            {
                return WordprocessingDocument.Open(path, write);
            }
            if (fileType == (int)FILE_TYPE.EXCEL)
            {
                return SpreadsheetDocument.Open(path, write);
            }
            // Every type other than Word and Excel ends up here.
            return PresentationDocument.Open(path, write);
        }

        private void ReadWord(WordprocessingDocument doc)
        {
            // If there is no style part, only outline levels set on the paragraph itself mark
            // headings.
            W.Styles styles = doc.MainDocumentPart.StyleDefinitionsPart?.Styles;
            // Descendants reaches nested paragraphs too, such as those inside tables.
            foreach (W.Paragraph p in doc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>())
            {
                string text = ParagraphText(p);
                paragraphs.Add(text);

                // 見出しから次の見出しの前までが 1 つの本文
                if (IsHeading(p, styles))
                {
                    names.Add(text);
                    texts.Add(text);
                }
                else if (texts.Count > 0)
                {
                    // Paragraphs before the first heading join no section. For heading "A"
                    // followed by "x" and "y": names ["A"], texts ["A\r\nx\r\ny"].
                    texts[texts.Count - 1] += "\r\n" + text;
                }
            }
        }

        private static string ParagraphText(W.Paragraph p)
        {
            // Joins the w:t texts with nothing between them; tabs and breaks are not w:t elements,
            // so they are dropped.
            return string.Concat(p.Descendants<W.Text>().Select(t => t.Text));
        }

        /// <summary>
        /// 見出しスタイル (ID か名前が Heading / 見出し で始まる) か、段落かそのスタイルにアウトラインレベルがある。
        /// </summary>
        private static bool IsHeading(W.Paragraph p, W.Styles styles)
        {
            W.ParagraphProperties pPr = p.ParagraphProperties;
            string id = pPr?.ParagraphStyleId?.Val?.Value ?? "";
            // Only the paragraph's own style is looked up; styles it is based on are not followed.
            W.Style style = styles?.Elements<W.Style>().FirstOrDefault(s => s.StyleId?.Value == id);
            string name = style?.StyleName?.Val?.Value ?? "";
            // An outline level set on the paragraph wins over its style's level.
            int? level = pPr?.OutlineLevel?.Val?.Value ?? style?.StyleParagraphProperties?.OutlineLevel?.Val?.Value;

            // アウトラインレベル 9 は本文
            return IsHeadingName(id) || IsHeadingName(name) || level < 9;
        }

        private static bool IsHeadingName(string s)
        {
            // "heading 1" or "Heading1" matches without regard to case; the Japanese prefix must
            // match exactly.
            return s.StartsWith("heading", StringComparison.OrdinalIgnoreCase) || s.StartsWith("見出し", StringComparison.Ordinal);
        }

        private void ReadExcel(SpreadsheetDocument doc)
        {
            WorkbookPart wb = doc.WorkbookPart;
            // Shared strings are resolved once; this is null when the workbook has no shared
            // string part.
            string[] shared = wb.SharedStringTablePart?.SharedStringTable.Elements<S.SharedStringItem>()
                .Select(SpreadsheetText).ToArray();

            foreach (S.Sheet sheet in wb.Workbook.Sheets.Elements<S.Sheet>())
            {
                // Sheet names come in workbook order and include chart sheets, which keeps indexes
                // aligned with texts.
                names.Add(sheet.Name.Value);

                // グラフシートにはセルがない
                WorksheetPart part = wb.GetPartById(sheet.Id) as WorksheetPart;
                // A chart sheet points to a different part type, so as gives null and the sheet
                // gets empty text.
                IEnumerable<S.Cell> cells = part == null ? Enumerable.Empty<S.Cell>() : part.Worksheet.Descendants<S.Cell>();
                // Cells come in document order and empty results are dropped. Non-string cells
                // show their raw stored value, unformatted.
                texts.Add(string.Join("\r\n", cells.Select(c => CellText(c, shared)).Where(t => t.Length > 0)));
            }
        }

        private static string CellText(S.Cell c, string[] shared)
        {
            if (c.DataType?.Value == S.CellValues.SharedString)
            {
                // CellValue holds an index into the shared string table.
                return shared[int.Parse(c.CellValue.Text)];
            }
            if (c.DataType?.Value == S.CellValues.InlineString)
            {
                return SpreadsheetText(c.InlineString);
            }
            // Numbers, booleans and cached formula results come back as stored; a boolean TRUE is
            // "1".
            return c.CellValue?.Text ?? "";
        }

        // ふりがな (rPh) は除く
        private static string SpreadsheetText(OpenXmlElement e)
        {
            // Skipping the t elements of phonetic runs keeps furigana from being appended to the
            // text.
            return string.Concat(e.Descendants<S.Text>().Where(t => !(t.Parent is S.PhoneticRun)).Select(t => t.Text));
        }

        private void ReadPowerPoint(PresentationDocument doc)
        {
            PresentationPart pres = doc.PresentationPart;
            // SlideIdList is in presentation order; a missing list yields no slides.
            foreach (P.SlideId id in pres.Presentation.SlideIdList?.Elements<P.SlideId>() ?? Enumerable.Empty<P.SlideId>())
            {
                P.Slide slide = ((SlidePart)pres.GetPartById(id.RelationshipId)).Slide;

                P.Shape title = slide.Descendants<P.Shape>().FirstOrDefault(IsTitle);
                // Slides without a title placeholder get "" so names stays aligned with texts. The
                // title's paragraphs are joined by spaces into one line.
                names.Add(title == null ? "" : string.Join(" ", title.Descendants<D.Paragraph>().Select(DrawingText)));
                // The body holds every drawing paragraph on the slide, the title included.
                texts.Add(string.Join("\r\n", slide.Descendants<D.Paragraph>().Select(DrawingText)));
            }
        }

        private static bool IsTitle(P.Shape s)
        {
            P.PlaceholderValues? type = s.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Type?.Value;
            // A shape without a placeholder gives null, which matches neither value.
            return type == P.PlaceholderValues.Title || type == P.PlaceholderValues.CenteredTitle;
        }

        private static string DrawingText(D.Paragraph p)
        {
            return string.Concat(p.Descendants<D.Text>().Select(t => t.Text));
        }
    }
}
