/*
 * Builds small Word, Excel and PowerPoint packages in temp files with the Open XML SDK and checks
 * what OpenXMLControl reads from them and writes to them. The Word document from MakeDocx, which
 * PlaybackTests also uses, marks one heading by style and one by outline level, with text before
 * and between them. It therefore covers both ways a heading is found and text that comes before
 * the first heading. Multi-line results are joined with CRLF. The temp files are not deleted
 * afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using JukeDoX.Functions;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;
using S = DocumentFormat.OpenXml.Spreadsheet;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;

namespace JukeDoX.Tests
{
    public class OpenXMLControlTests
    {
        static string NewPath(string ext)
        {
            // A GUID file name keeps tests from sharing a file.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
        }

        // 前書き / 見出しスタイル / 本文 / アウトラインレベルの段落 / 本文
        internal static string MakeDocx()
        {
            string path = NewPath(".docx");
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                // styled is a heading only through the Heading1 style id. outlined has no style,
                // only outline level 0.
                W.Paragraph styled = new W.Paragraph(new W.ParagraphProperties(new W.ParagraphStyleId { Val = "Heading1" }), new W.Run(new W.Text("第1章")));
                W.Paragraph outlined = new W.Paragraph(new W.ParagraphProperties(new W.OutlineLevel { Val = 0 }), new W.Run(new W.Text("第2章")));
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("前書き"))), styled,
                    new W.Paragraph(new W.Run(new W.Text("本文1"))), outlined,
                    new W.Paragraph(new W.Run(new W.Text("本文2")))));
            }
            return path;
        }

        [Fact]
        public void WordHeadingsSplitTheText()
        {
            using (OpenXMLControl ox = new OpenXMLControl(MakeDocx()))
            {
                Assert.True(ox.OpenPackageCheck());
                Assert.Equal((int)OpenXMLControl.FILE_TYPE.WORD, ox.fileType);
                ArrayList list = ox.GetParagraphList();
                // Only the two headings are listed, in document order.
                Assert.Equal(new[] { "第1章", "第2章" }, list.Cast<string>());
                // Clearing the returned list leaves the count at 2, so GetParagraphCount does not
                // depend on this list.
                list.Clear();
                Assert.Equal(2, ox.GetParagraphCount());
                // Paragraph 0 runs from the first heading up to the next one. The preface before
                // it belongs to no paragraph.
                Assert.Equal("第1章\r\n本文1", ox.GetParagraphText(0));
                // GetDocPart gives every body paragraph, the preface included.
                Assert.Equal("前書き\r\n第1章\r\n本文1\r\n第2章\r\n本文2", ox.GetDocPart());
                // One ListViewItem per body paragraph, in order, so index 2 is 本文1.
                Assert.Equal("本文1", ((ListViewItem)ox.GetDocPartArray()[2]).Text);
            }
        }

        [Fact]
        public void UpdatesAreReadBack()
        {
            string path = MakeDocx();
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                // A new document's title reads as an empty string.
                Assert.Equal("", ox.GetCoreFileProperties(OpenXMLControl.Title));
                Assert.True(ox.UpdateDocumentProperties("題", "件名", "作者", "鍵", "分類", "状態", "説明"));
                // The three strings replace the text of the first three paragraphs, whose
                // properties stay. After reopening, the Heading1 paragraph reads 序章, and the
                // untouched outline-level paragraph still gives 第2章.
                Assert.True(ox.UpdateDocxFile(new ArrayList { "前書き", "序章", "本文1" }));
            }
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                // The seven properties come back in the same order as the update arguments.
                Assert.Equal(new[] { "題", "件名", "作者", "鍵", "分類", "状態", "説明" },
                    new[] { OpenXMLControl.Title, OpenXMLControl.Subject, OpenXMLControl.Creator, OpenXMLControl.Keywords,
                        OpenXMLControl.Category, OpenXMLControl.ContentStatus, OpenXMLControl.Description }.Select(ox.GetCoreFileProperties));
                Assert.Equal(new[] { "序章", "第2章" }, ox.GetParagraphList().Cast<string>());
            }
        }

        [Fact]
        public void WritingAMissingFileFails()
        {
            string path = MakeDocx();
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                // With the file deleted under an open control, both updates return false instead
                // of throwing.
                File.Delete(path);
                Assert.False(ox.UpdateDocumentProperties("", "", "", "", "", "", ""));
                Assert.False(ox.UpdateDocxFile(new ArrayList { "x" }));
            }
        }

        [Fact]
        public void ExcelSheetsResolveSharedStrings()
        {
            string path = NewPath(".xlsx");
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = doc.AddWorkbookPart();
                // The only shared string is at index 0, which the first cell below points to.
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = new S.SharedStringTable(new S.SharedStringItem(new S.Text("りんご")));
                S.Sheets sheets = new S.Sheets();
                wb.Workbook = new S.Workbook(sheets);
                foreach (string name in new[] { "果物", "空" })
                {
                    WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                    // The sheet 空 gets one row with no cells. The other sheet gets a shared-string
                    // cell and a plain number cell.
                    ws.Worksheet = new S.Worksheet(new S.SheetData(name == "空" ? new S.Row() : new S.Row(
                        new S.Cell { DataType = S.CellValues.SharedString, CellValue = new S.CellValue("0") },
                        new S.Cell { CellValue = new S.CellValue("42") })));
                    // Sheet ids are numbered from 1.
                    sheets.Append(new S.Sheet { Name = name, SheetId = (uint)sheets.Count() + 1, Id = wb.GetIdOfPart(ws) });
                }
            }
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                Assert.Equal((int)OpenXMLControl.FILE_TYPE.EXCEL, ox.fileType);
                Assert.Equal(new[] { "果物", "空" }, ox.GetSheetListExcel().Cast<string>());
                // The cell with value 0 resolves to りんご, and the number is kept as its text. Cells
                // are joined with CRLF.
                Assert.Equal("りんご\r\n42", ox.GetSheetTextExcel(0));
                // A sheet without cells gives an empty string, not null.
                Assert.Equal("", ox.GetSheetTextExcel(1));
            }
        }

        [Fact]
        public void PowerPointSlidesHaveTitlesAndTexts()
        {
            string path = NewPath(".pptx");
            using (PresentationDocument doc = PresentationDocument.Create(path, PresentationDocumentType.Presentation))
            {
                PresentationPart pres = doc.AddPresentationPart();
                P.SlideIdList ids = new P.SlideIdList();
                pres.Presentation = new P.Presentation(ids);
                SlidePart slide = pres.AddNewPart<SlidePart>();
                slide.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(
                    Shape("本文", null), Shape("表題", P.PlaceholderValues.Title))));
                // 256 is the lowest slide id allowed in PresentationML.
                ids.Append(new P.SlideId { Id = 256, RelationshipId = pres.GetIdOfPart(slide) });
            }
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                Assert.Equal((int)OpenXMLControl.FILE_TYPE.POWERPOINT, ox.fileType);
                // The slide list takes the title placeholder's text, not the text of the first
                // shape.
                Assert.Equal(new[] { "表題" }, ox.GetSlideListPPT().Cast<string>());
                // The slide text has every shape in shape-tree order.
                Assert.Equal("本文\r\n表題", ox.GetSlideTextPPT(0));
            }
        }

        /// <summary>
        /// Gives a shape one run of text. A placeholder type is added only when one is passed.
        /// </summary>
        static P.Shape Shape(string text, P.PlaceholderValues? placeholder)
        {
            P.ApplicationNonVisualDrawingProperties app = new P.ApplicationNonVisualDrawingProperties();
            if (placeholder != null)
            {
                app.Append(new P.PlaceholderShape { Type = placeholder });
            }
            return new P.Shape(new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 2, Name = text },
                new P.NonVisualShapeDrawingProperties(), app),
                new P.TextBody(new D.BodyProperties(), new D.Paragraph(new D.Run(new D.Text(text)))));
        }

        [Fact]
        public void TextFileIsNotAPackage()
        {
            string path = NewPath(".txt");
            File.WriteAllText(path, "text");
            using (OpenXMLControl ox = new OpenXMLControl(path))
            {
                // A plain text file opens with fileType -1, and the package check fails.
                Assert.Equal(-1, ox.fileType);
                Assert.False(ox.OpenPackageCheck());
            }
        }
    }
}
