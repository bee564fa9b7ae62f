/*
 * Runs a tool window that lists opened documents and their headings, and loads the chosen text
 * into the shared text form for playback and recording. Selecting a file stops any playback, opens
 * the file either as an Office Open XML package or through the text path, fills the heading list,
 * and writes the text into baseForm.textForm.richTextBoxMain. Selecting headings replaces that
 * text with only the chosen parts. In HalfWindow mode the same logic reads and fills the main
 * form's list boxes instead of this form's. The cached selection fields keep repeated change
 * events from reloading the same entry, and the bNotRead flag makes both loaders return at once.
 * Buttons, menus and keys mostly pass the current list selection to MainForm methods.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JukeDoX.Functions;
using JukeDoX.Functions.Win32API;
using JukeDoX.Settings;
using static JukeDoX.Settings.SystemMessage;

namespace JukeDoX.Forms
{
    public partial class PlayListForm : Form
    {
        /// <summary>
        /// Route to mainForm and textForm for all shared state; also set as Owner each time this
        /// window is shown.
        /// </summary>
        public BaseForm baseForm;
        /// <summary>
        /// Not assigned in this class; it must be set before a file is loaded or the property menu
        /// is used, because both read its Visible property without a null check.
        /// </summary>
        public PropertyForm propForm;
        public ProcessingForm processingForm;
        /// <summary>
        /// Position into shuffleList; MakeShuffleTable sets it back to -1 whenever it rebuilds or
        /// empties the table.
        /// </summary>
        public int shufflePlayIndex = -1;
        /// <summary>
        /// Holds a permutation of file-list indices built by MakeShuffleTable; created in the
        /// constructor so MakeShuffleTable can call Clear without a null check.
        /// </summary>
        public ArrayList shuffleList;
        /// <summary>
        /// File index loaded by the last change event; it lets a repeated event for the same row
        /// skip the full reload.
        /// </summary>
        private int nowSelectedFileIndex = -1;
        /// <summary>
        /// With SelectionMode.MultiExtended, SelectedIndex is the lowest selected row, so this
        /// index alone misses a selection that only grows.
        /// </summary>
        private int nowSelectedParagraphIndex = -1;
        /// <summary>
        /// Compared together with the index: selecting heading 2 and then Shift-adding heading 3
        /// keeps SelectedIndex at 2 but raises the count from 1 to 2, so the text reloads.
        /// </summary>
        private int nowSelectedParagraphIndexCount = 0;

        public PlayListForm(BaseForm _baseForm)
        {
            // Must run first, since every handler and layout step below uses the controls it
            // creates.
            InitializeComponent();

            this.baseForm = _baseForm;
            this.shuffleList = new ArrayList();
        }

        private void PlayListForm_Load(object sender, EventArgs e)
        {
            // A negative saved coordinate means no position was stored. Both values must be
            // non-negative for either to be applied; the same rule holds for the size below.
            if (Properties.Settings.Default.playlist_left >= 0 && Properties.Settings.Default.playlist_top >= 0)
            {
                // 左上座標指定あり
                this.Left = Properties.Settings.Default.playlist_left;
                this.Top = Properties.Settings.Default.playlist_top;
            }

            if (Properties.Settings.Default.playlist_width >= 0 && Properties.Settings.Default.playlist_height >= 0)
            {
                // サイズ指定あり
                this.Width = Properties.Settings.Default.playlist_width;
                this.Height = Properties.Settings.Default.playlist_height;
            }
        }

        /// <summary>
        /// Runs on both show and hide; only showing re-lays out the window and reapplies the
        /// display setting, so a changed setting takes effect the next time the list is shown.
        /// </summary>
        private void PlayListForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // The owner is set when the window is shown, keeping it above baseForm.
                this.Owner = baseForm;
                this.SetControlSize();

                if (baseForm.mainForm.app_setting.app_view_filename == true)
                {
                    // Items are DictionaryEntry values whose Key is the file path and whose Value
                    // is the title, so this shows the path and the else branch shows the title.
                    this.listBoxFile.DisplayMember = "key";
                }
                else
                {
                    this.listBoxFile.DisplayMember = "value";
                }
            }
        }

        /// <summary>
        /// Lays out both lists one above the other with equal height and keeps the buttons beside
        /// and below the file list; called on show and on every resize.
        /// </summary>
        private void SetControlSize()
        {
            // コントロールの位置、サイズ計算
            int nPosX = 5;
            int nPosY = 5;
            // Worked numbers: with the designer size 302 x 477, each list is 252 wide and 477 / 2
            // - 40 = 198 high before the list box applies its own height rules.
            int nWidth = this.Width - 50;
            int nHeight = (this.Height / 2) - 40;

            this.listBoxFile.Location = new Point(nPosX, nPosY);
            this.listBoxFile.Size = new Size(nWidth, nHeight);

            // The heading list starts 30 pixels below the file list's actual bottom, leaving room
            // for the delete and record buttons drawn there.
            this.listBoxParagraph.Location = new Point(nPosX, listBoxFile.Bottom + 30);
            this.listBoxParagraph.Size = new Size(nWidth, nHeight);

            // These Y values come from half the list height and ignore the list's top offset of 5;
            // with a list height of 198 the four buttons sit at Y 49, 74, 99 and 124, 25 pixels
            // apart.
            this.buttonMaxUp.Location = new Point(this.listBoxFile.Right + 5, this.listBoxFile.Height / 2 - 50);
            this.buttonUp.Location = new Point(this.listBoxFile.Right + 5, this.listBoxFile.Height / 2 - 25);
            this.buttonDown.Location = new Point(this.listBoxFile.Right + 5, this.listBoxFile.Height / 2);
            this.buttonMaxDown.Location = new Point(this.listBoxFile.Right + 5, this.listBoxFile.Height / 2 + 25);

            // Delete sits two button widths left of the list's right edge and record one width
            // left, so the two buttons sit side by side under its bottom right corner.
            this.buttonDeleteFile.Location = new Point(this.listBoxFile.Right - this.buttonDeleteFile.Width * 2, this.listBoxFile.Bottom);
            this.buttonRecFile.Location = new Point(this.listBoxFile.Right - this.buttonRecFile.Width, this.listBoxFile.Bottom);

            this.buttonRecParagraph.Location = new Point(this.listBoxParagraph.Right - this.buttonRecParagraph.Width, this.listBoxParagraph.Bottom);
        }

        private void listBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the row is unchanged, only a heading selection needs action. Clearing it raises
            // the heading list's change event, whose loader returns because nothing is selected.
            // The reload that follows then puts the whole file's text back in place of the heading
            // text.
            if (nowSelectedFileIndex == listBoxFile.SelectedIndex)
            {
                // 同一ファイルが選択された場合
                if (listBoxParagraph.SelectedItems.Count > 0)
                {
                    // 見出し選択を外す
                    listBoxParagraph.SelectedItems.Clear();
                    this.FileListSelectedIndexChange();
                }
                
                return;
            }

            this.FileListSelectedIndexChange();

            // Updated only after the load, so the early-return check above compares against the
            // entry whose text is actually shown.
            nowSelectedFileIndex = listBoxFile.SelectedIndex;
        }

        /// <summary>
        /// Loads the selected file. Order matters: playback stops, the file's existence is checked,
        /// Play is disabled, the file is opened, the text and heading list are filled, the view is
        /// scrolled to the top, the information is refreshed, playback restarts if it was running,
        /// and Play is enabled again.
        /// </summary>
        public void FileListSelectedIndexChange()
        {
            if (baseForm.mainForm.bNotRead == true)
            {
                // 設定読み込み中
                return;
            }

            ListBox listFile;
            ListBox listParagraph;

            // When app_window is HalfWindow, the main form's lists are read and filled instead of this
            // form's own lists.
            if (baseForm.mainForm.app_setting.app_window == (int)WindowType.HalfWindow)
            {
                listFile = baseForm.mainForm.listBoxFile;
                listParagraph = baseForm.mainForm.listBoxParagraph;
            }
            else
            {
                listFile = this.listBoxFile;
                listParagraph = this.listBoxParagraph;
            }

            // Nothing selected, for example after the list was emptied, only clears the shown
            // information.
            if (listFile.SelectedIndex < 0)
            {
                baseForm.mainForm.ClearInformation();
                return;
            }

            int selectedIndex = listFile.SelectedIndex;

            bool bRestartPlaying = false;

            // The text is about to be replaced, so a running playback is stopped first;
            // bRestartPlaying remembers to start it again after the load.
            if (baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                this.baseForm.mainForm.buttonStop.PerformClick();
                bRestartPlaying = true;
            }

            // Items are expected to be DictionaryEntry values; any other item type makes this cast
            // throw.
            DictionaryEntry de = (DictionaryEntry)listFile.Items[listFile.SelectedIndex];

            string myFileName = de.Key.ToString();
            string myFileTitle = de.Value.ToString();

            // A missing file returns before Play is disabled, so Play needs no re-enabling on this
            // path.
            if (!File.Exists(myFileName))
            {
                MessageBox.Show(this, ERR_FILE_NOT_FOUND, "読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                baseForm.mainForm.ClearInformation();
                return;
            }

            // Play stays disabled while a document is loading. The error returns below
            // re-enable it.
            baseForm.mainForm.buttonPlay.Enabled = false;

            // OpenPackageCheck decides the route. True loads the file as a package; false with a
            // negative fileType uses the text route; false with any other fileType is reported as
            // an unreadable package.
            using (OpenXMLControl xmlFile = new OpenXMLControl(myFileName))
            {
                if (xmlFile.OpenPackageCheck() == true)
                {
                    listParagraph.Items.Clear();
                    // Clearing raises no SelectedIndexChanged, so the heading last chosen is
                    // forgotten here and any heading of this file loads its text.
                    nowSelectedParagraphIndex = baseForm.mainForm.nowSelectedParagraphIndex = -1;

                    // xdoc2txt.exe の起動中だったら停止させて消しておく
                    try
                    {
                        // Stops a converter thread or process left from an earlier selection so it
                        // does not keep running beside this load. Exceptions from Abort or Kill,
                        // such as a process exiting between the HasExited check and Kill, are
                        // ignored.
                        if (baseForm.mainForm.xdoc2txtThread != null && baseForm.mainForm.xdoc2txtThread.IsAlive)
                        {
                            baseForm.mainForm.xdoc2txtThread.Abort();
                        }

                        if (MainForm.processXdoc2txt != null && MainForm.processXdoc2txt.HasExited == false)
                        {
                            MainForm.processXdoc2txt.Kill();
                            MainForm.processXdoc2txt.Close();
                            MainForm.processXdoc2txt.Dispose();
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // 下位の階層表示
                    if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.WORD)
                    {
                        // Headings are numbered from 1, for example "1: Introduction", but their
                        // list index starts at 0, which is the index
                        // ParagraphListSelectedIndexChange passes to GetParagraphText.
                        if (xmlFile.GetParagraphList().Count > 0)
                        {
                            ArrayList aListParagraph = xmlFile.GetParagraphList();

                            int listCount = 1;
                            foreach (string paragraph in aListParagraph)
                            {
                                listParagraph.Items.Add(listCount.ToString() + ": " + paragraph);

                                listCount++;
                            }

                            aListParagraph.Clear();
                        }
                    }
                    else if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL)
                    {
                        // Each Excel sheet becomes one list entry; its index is later passed to
                        // GetSheetTextExcel.
                        if (xmlFile.GetSheetListExcel().Count > 0)
                        {
                            ArrayList aListSheetName = xmlFile.GetSheetListExcel();

                            int listCount = 1;
                            foreach (string sheetName in aListSheetName)
                            {
                                listParagraph.Items.Add(listCount.ToString() + ": " + sheetName);

                                listCount++;
                            }

                            aListSheetName.Clear();
                        }
                    }
                    else if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.POWERPOINT)
                    {
                        // PowerPoint has no count check; an empty slide list simply adds no
                        // entries.
                        ArrayList aListSlideName = xmlFile.GetSlideListPPT();

                        int listCount = 1;
                        foreach (string slideName in aListSlideName)
                        {
                            string slideTitle = "";

                            // A 25-character slide name is shown as its first 20 characters plus
                            // "...". Names of 20 characters or fewer are shown whole.
                            if (slideName.Length > 20)
                            {
                                slideTitle = slideName.Substring(0, 20) + "...";
                            }
                            else
                            {
                                slideTitle = slideName;
                            }

                            listParagraph.Items.Add(listCount.ToString() + ": " + slideTitle);

                            listCount++;
                        }

                        aListSlideName.Clear();
                    }

                    // The whole document's text; headings only narrow this later, in
                    // ParagraphListSelectedIndexChange.
                    string mainText = xmlFile.GetDocPart();

                    if (this.baseForm.mainForm.app_setting.app_delete_ruby == true)
                    {
                        // Each bracket pair is passed to Func.DeleteRuby in turn, first the
                        // full-width parentheses and then the double angle brackets.
                        mainText = Func.DeleteRuby(mainText, "（", "）");
                        mainText = Func.DeleteRuby(mainText, "《", "》");
                    }

                    if (this.baseForm.mainForm.app_setting.app_readtitle)
                    {
                        // タイトル読み上げ
                        if (xmlFile.GetCoreFileProperties(OpenXMLControl.Title).Length > 0)
                        {
                            // The title line is followed by one blank line, giving for example
                            // "Report\r\n\r\nbody…". If the core Title property is empty, the name
                            // from GetFileName(1) is used instead.
                            baseForm.textForm.richTextBoxMain.Text = xmlFile.GetCoreFileProperties(OpenXMLControl.Title) + "\r\n\r\n" + mainText;
                        }
                        else
                        {
                            baseForm.textForm.richTextBoxMain.Text = xmlFile.GetFileName(1) + "\r\n\r\n" + mainText;
                        }
                    }
                    else
                    {
                        baseForm.textForm.richTextBoxMain.Text = mainText;
                    }

                    // These playing fields tell the rest of the program which kind of document is
                    // now loaded; the text route sets them back to false, -1 and null.
                    this.baseForm.mainForm.playing.bOpenXML = true;

                    this.baseForm.mainForm.playing.fileType = xmlFile.fileType;
                    this.baseForm.mainForm.openxml = xmlFile;

                    if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.WORD)
                    {
                        // Only Word documents enable the document-edit button; text editing is
                        // enabled for every type that loads.
                        this.baseForm.textForm.buttonModifyDocx.Enabled = true;
                    }
                    else
                    {
                        this.baseForm.textForm.buttonModifyDocx.Enabled = false;
                    }

                    this.baseForm.textForm.buttonModifyText.Enabled = true;

                    // Title だけ編集している場合もあるので、ここで、タイトルだけ編集
                    if (xmlFile.GetCoreFileProperties(OpenXMLControl.Title).Length > 0)
                    {
                        // DictionaryEntry is a struct, so de is a copy; the changed Value shows in
                        // the list only after the copy is written back to Items.
                        if (myFileTitle != xmlFile.GetCoreFileProperties(OpenXMLControl.Title))
                        {
                            de.Value = xmlFile.GetCoreFileProperties(OpenXMLControl.Title);
                            listFile.Items[selectedIndex] = de;
                        }
                    }

                    // Replacing the item above can change the list's selection. If it moved, the
                    // load restarts for the newly selected entry and this pass ends.
                    if (selectedIndex != listFile.SelectedIndex)
                    {
                        // Recursion loads the newly selected entry from the start; the return
                        // stops this pass from finishing with stale text.
                        FileListSelectedIndexChange();
                        return;
                    }
                }
                else
                {
                    if (xmlFile.fileType < 0)
                    {
                        // TXT読み込み
                        if (TextFileControl.CheckOpen(myFileName) == false)
                        {
                            ShowErrorMsg(this, ERR_CANNOT_OPEN_FILE);

                            baseForm.mainForm.buttonPlay.Enabled = true;
                            return;
                        }

                        // xdoc2txt.exe の起動中だったら停止させて消しておく
                        try
                        {
                            if (baseForm.mainForm.xdoc2txtThread != null && baseForm.mainForm.xdoc2txtThread.IsAlive)
                            {
                                baseForm.mainForm.xdoc2txtThread.Abort();
                            }

                            if (MainForm.processXdoc2txt != null && MainForm.processXdoc2txt.HasExited == false)
                            {
                                MainForm.processXdoc2txt.Kill();
                                MainForm.processXdoc2txt.Close();
                                MainForm.processXdoc2txt.Dispose();
                            }
                        }
                        catch (Exception)
                        {

                        }

                        baseForm.mainForm.playing.bOpenXML = false;

                        baseForm.mainForm.playing.fileType = -1;
                        baseForm.mainForm.openxml = null;

                        baseForm.textForm.buttonModifyDocx.Enabled = false;
                        baseForm.textForm.buttonModifyText.Enabled = true;

                        // ファイル名を設定しておく
                        baseForm.mainForm.playing.Title = de.Value.ToString();

                        baseForm.mainForm.playing.FileName = de.Value.ToString();
                        baseForm.mainForm.playing.FileNameWithPath = de.Key.ToString();
                        baseForm.mainForm.playing.FileNameExtension = Path.GetExtension(de.Key.ToString());

                        // The extension check is case-sensitive, so ".TXT" takes the converter
                        // branch.
                        if (Path.GetExtension(de.Key.ToString()) != ".txt")
                        {
                            // xdoc2txt を起動
                            baseForm.mainForm.SetToTextForm(de.Key.ToString(), selectedIndex);

                            // xdoc2txt の準備完了まで待機
                            while (!baseForm.mainForm.xdoc2txtRunning)
                            {
                                // Spins until the main form reports the converter ready, pumping
                                // window messages so the UI keeps responding while it waits.
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            baseForm.mainForm.SetToTextForm(de.Key.ToString(), selectedIndex);
                        }

                        // Files loaded this way have no heading list, so the entries left from the
                        // previous file are removed.
                        listParagraph.Items.Clear();
                    }
                    else
                    {
                        // The file looks like a package type but failed the package check.
                        ShowErrorMsg(this, ERR_CANNOT_OPEN_OPENXML_FILE);

                        baseForm.mainForm.buttonPlay.Enabled = true;
                        return;
                    }
                }
            }

            // カーソル（キャレット）をページの最初に設定
            Point pt = new Point(0, 0);
            // EM_SETSCROLLPOS with the point (0, 0) scrolls the text box back to the top of the
            // new text.
            User32.SendScrollPosMessage(baseForm.textForm.richTextBoxMain.Handle, User32.EM_SETSCROLLPOS, 0, out pt);

            // 情報表示
            this.baseForm.mainForm.SetMainInformation();
            
            // The property window is refreshed only when it is showing;
            // ToolStripMenuItem_Property_Click fills it when it opens.
            if (this.propForm.Visible == true)
            {
                this.propForm.UpdatePropertyInformation(de.Key.ToString());
            }

            if (bRestartPlaying == true)
            {
                // Playback resumes through timerWaitPlay; until then bDenyDoubleClick stays true,
                // which makes both double-click handlers return without acting.
                this.baseForm.mainForm.bDenyDoubleClick = true;
                this.baseForm.mainForm.timerWaitPlay.Start();
            }

            this.baseForm.mainForm.buttonPlay.Enabled = true;
        }

        /// <summary>
        /// Reloads only when the lowest selected heading or the number of selected headings differs
        /// from the cached pair, then stores the new pair.
        /// </summary>
        private void listBoxParagraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nowSelectedParagraphIndex != listBoxParagraph.SelectedIndex || nowSelectedParagraphIndexCount != listBoxParagraph.SelectedIndices.Count)
            {
                ParagraphListSelectedIndexChange();

                nowSelectedParagraphIndex = listBoxParagraph.SelectedIndex;
                nowSelectedParagraphIndexCount = listBoxParagraph.SelectedIndices.Count;
            }
        }

        /// <summary>
        /// Replaces the text form's content with the text of each selected heading, sheet or slide,
        /// in list order. Each part is followed by a blank line, and playback is stopped and
        /// restarted as in the file loader.
        /// </summary>
        public void ParagraphListSelectedIndexChange()
        {
            if (baseForm.mainForm.bNotRead == true)
            {
                // 設定読み込み中
                return;
            }

            ListBox listParagraph;

            if (this.baseForm.mainForm.app_setting.app_window == (int)WindowType.HalfWindow)
            {
                listParagraph = baseForm.mainForm.listBoxParagraph;
            }
            else
            {
                listParagraph = this.listBoxParagraph;
            }

            // Returns before stopping playback, so clearing the heading selection leaves current
            // playback alone.
            if (listParagraph.SelectedIndex < 0) return;

            bool bRestartPlaying = false;

            if (this.baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                this.baseForm.mainForm.buttonStop.PerformClick();
                bRestartPlaying = true;
            }

            // The package is opened again for each selected entry. Selecting entries 0 and 2 gives
            // text0 + "\r\n\r\n" + text2 + "\r\n\r\n".
            for (int i = 0; i < listParagraph.SelectedItems.Count; i++)
            {
                string mainText = "";

                // This opens playing.FileNameWithPath, not the entry selected in the file list. A
                // fileType other than WORD, EXCEL or POWERPOINT leaves mainText empty.
                using (OpenXMLControl xmlFile = new OpenXMLControl(this.baseForm.mainForm.playing.FileNameWithPath))
                {
                    if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.WORD)
                    {
                        mainText = xmlFile.GetParagraphText(listParagraph.SelectedIndices[i]);
                    }
                    else if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL)
                    {
                        mainText = xmlFile.GetSheetTextExcel(listParagraph.SelectedIndices[i]);
                    }
                    else if (xmlFile.fileType == (int)OpenXMLControl.FILE_TYPE.POWERPOINT)
                    {
                        mainText = xmlFile.GetSlideTextPPT(listParagraph.SelectedIndices[i]);
                    }

                    if (this.baseForm.mainForm.app_setting.app_delete_ruby == true)
                    {
                        mainText = Func.DeleteRuby(mainText, "（", "）");
                        mainText = Func.DeleteRuby(mainText, "《", "》");
                    }

                    // The first part overwrites the file text shown before; later parts are
                    // appended to it.
                    if (i == 0)
                    {
                        baseForm.textForm.richTextBoxMain.Text = mainText + "\r\n\r\n";
                    }
                    else
                    {
                        baseForm.textForm.richTextBoxMain.Text = baseForm.textForm.richTextBoxMain.Text + mainText + "\r\n\r\n";
                    }
                }
            }

            if (listParagraph.SelectedIndices.Count > 1)
            {
                // With several entries selected, ParagraphIndex is left at its previous value and
                // only the name shows the multiple selection.
                this.baseForm.mainForm.playing.ParagraphName = "<複数選択>";
            }
            else
            {
                // The name includes the list's "n: " number prefix, because it is the list item's
                // own text.
                this.baseForm.mainForm.playing.ParagraphName = listParagraph.Items[listParagraph.SelectedIndex].ToString();
                this.baseForm.mainForm.playing.ParagraphIndex = listParagraph.SelectedIndex;
            }

            // Called after all parts are joined, so the information reflects the full combined
            // text.
            this.baseForm.mainForm.SetParagraphInformation(this.baseForm.textForm.richTextBoxMain.Text);

            if (bRestartPlaying == true)
            {
                this.baseForm.mainForm.bDenyDoubleClick = true;
                this.baseForm.mainForm.timerWaitPlay.Start();
            }
        }

        public void FileReload()
        {
            // Goes through the change handler, which reads neither sender nor arguments, so
            // passing null is enough.
            this.listBoxFile_SelectedIndexChanged(null, null);
        }

        private void ToolStripMenuItem_Property_Click(object sender, EventArgs e)
        {
            // Shows the property window if it is hidden, then fills it for the first selected
            // file.
            if (listBoxFile.SelectedIndex < 0) return;

            if (propForm.Visible == false)
            {
                propForm.Show();
            }

            DictionaryEntry de = (DictionaryEntry)listBoxFile.Items[listBoxFile.SelectedIndex];
            propForm.UpdatePropertyInformation(de.Key.ToString());
        }

        /// <summary>
        /// A right click selects the row under the cursor unless that row is already part of the
        /// selection. Right-clicking inside a multi-selection therefore keeps it, so the menu's
        /// delete acts on all the selected rows.
        /// </summary>
        private void listBoxFile_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = Control.MousePosition;
                p = this.listBoxFile.PointToClient(p);

                // IndexFromPoint returns a negative value below the last row; the file menu items
                // are then disabled, so the menu opens with nothing to act on.
                int index = this.listBoxFile.IndexFromPoint(p);

                if (index >= 0)
                {
                    if (this.listBoxFile.SelectedIndex != index)
                    {
                        bool alreadySelected = false;
                        foreach (int selectedIndex in this.listBoxFile.SelectedIndices)
                        {
                            if (selectedIndex == index)
                            {
                                alreadySelected = true;
                                break;
                            }
                        }

                        if (alreadySelected == false)
                        {
                            this.listBoxFile.SelectedItems.Clear();
                            this.listBoxFile.SelectedIndex = index;
                        }
                    }

                    this.ToolStripMenuItem_Property.Enabled = true;
                    this.ToolStripMenuItem_Delete.Enabled = true;
                    this.ToolStripMenuItem_ModifyText.Enabled = true;
                    this.ToolStripMenuItem_SplitRec.Enabled = true;
                }
                else
                {
                    this.ToolStripMenuItem_Property.Enabled = false;
                    this.ToolStripMenuItem_Delete.Enabled = false;
                    this.ToolStripMenuItem_ModifyText.Enabled = false;
                    this.ToolStripMenuItem_SplitRec.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Works the same way as the file list's right click, but for the heading menu.
        /// </summary>
        private void listBoxParagraph_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = Control.MousePosition;
                p = this.listBoxParagraph.PointToClient(p);

                int index = this.listBoxParagraph.IndexFromPoint(p);

                if (index >= 0)
                {
                    if (this.listBoxParagraph.SelectedIndex != index)
                    {
                        bool alreadySelected = false;
                        foreach (int selectedIndex in this.listBoxParagraph.SelectedIndices)
                        {
                            if (selectedIndex == index)
                            {
                                alreadySelected = true;
                                break;
                            }
                        }

                        if (alreadySelected == false)
                        {
                            this.listBoxParagraph.SelectedItems.Clear();
                            this.listBoxParagraph.SelectedIndex = index;
                        }
                    }

                    this.ToolStripMenuItem_PlayParagraph.Enabled = true;
                    this.ToolStripMenuItem_SplitRec2.Enabled = true;

                    // Per-cell recording is offered only when the loaded document is an Excel
                    // workbook; this reads playing.fileType, so it reflects the last file loaded.
                    if (baseForm.mainForm.playing.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL)
                    {
                        this.ToolStripMenuItem_RecPerCell.Enabled = true;
                    }
                    else
                    {
                        this.ToolStripMenuItem_RecPerCell.Enabled = false;
                    }
                }
                else
                {
                    this.ToolStripMenuItem_PlayParagraph.Enabled = false;
                    this.ToolStripMenuItem_RecPerCell.Enabled = false;
                    this.ToolStripMenuItem_SplitRec2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only a user close is cancelled and turned into a hide, so the form and its lists stay in
        /// memory. Other close reasons, such as an application shutdown, close it normally.
        /// </summary>
        private void PlayListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    // [x]ボタンで閉じられる前に、自分で閉じる
                    e.Cancel = true;
                    this.Hide();
                    break;
            }
        }

        private void PlayListForm_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // A single .jpl file is read as a playlist into this list; any other drop, including a
            // .jpl among several files, goes to FileOpen as a whole.
            if (fileList.Length == 1 && Path.GetExtension(fileList[0]).Equals(".jpl"))
            {
                // ドロップされたのがプレイリストの場合
                Func.OpenPlayList(this.listBoxFile, 2, fileList[0]);
            }
            else
            {
                baseForm.mainForm.FileOpen(fileList);
            }
        }

        /// <summary>
        /// The drop is accepted if it is a single playlist, or at least one entry is a folder or has a
        /// listed extension (case-sensitive). The whole list still reaches DragDrop.
        /// </summary>
        private void PlayListForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (fileList.Length > 0)
                {
                    foreach (string fileName in fileList)
                    {
                        // A .jpl among several files is not accepted on its own; it is checked
                        // against ValidExtensions like any other file.
                        if (Directory.Exists(fileName) || (fileList.Length == 1 && Path.GetExtension(fileName).Equals(".jpl")))
                        {
                            e.Effect = DragDropEffects.Copy;
                            return;
                        }
                        else
                        {
                            foreach (string ext in Settings.Defines.Application.ValidExtensions)
                            {
                                if (Path.GetExtension(fileName).Equals(ext))
                                {
                                    e.Effect = DragDropEffects.Copy;
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Several selected rows go to DeleteListFiles with all their indices; a single row goes to
        /// DeleteListFile. The Delete key and the context menu both route here.
        /// </summary>
        private void buttonDeleteFile_Click(object sender, EventArgs e)
        {
            if (listBoxFile.SelectedItems.Count > 0)
            {
                if (listBoxFile.SelectedItems.Count > 1)
                {
                    baseForm.mainForm.DeleteListFiles(listBoxFile, listBoxFile.SelectedIndices, listBoxFile.SelectedIndex);
                }
                else
                {
                    baseForm.mainForm.DeleteListFile(listBoxFile, listBoxFile.SelectedIndex);
                }

                // Once the last file is deleted, no file is left to show, so the shown information
                // is cleared.
                if (this.listBoxFile.Items.Count == 0)
                {
                    baseForm.mainForm.ClearInformation();
                }
            }
        }

        private void buttonRecFile_Click(object sender, EventArgs e)
        {
            this.PerformRecFile();
        }

        /// <summary>
        /// Public so callers outside this form can start recording; it does nothing when no file is
        /// selected.
        /// </summary>
        public void PerformRecFile()
        {
            if (listBoxFile.SelectedIndex < 0) return;

            baseForm.mainForm.RecFile(this.listBoxFile);
        }

        private void buttonRecParagraph_Click(object sender, EventArgs e)
        {
            this.PerformRecParagraph();
        }

        public void PerformRecParagraph()
        {
            // Needs both a file and a heading selected before recording headings.
            if (listBoxFile.SelectedIndex < 0 || listBoxParagraph.SelectedIndex < 0) return;

            baseForm.mainForm.RecParagraph(this.listBoxFile, this.listBoxParagraph);
        }

        public void PerformRecPerCell()
        {
            if (listBoxFile.SelectedIndex < 0 || listBoxParagraph.SelectedIndex < 0) return;

            baseForm.mainForm.RecPerCell(this.listBoxFile, this.listBoxParagraph);
        }

        public void PerformRecBySplitString()
        {
            // Shared by both "区切り録音" menu items; only a file selection is required.
            if (listBoxFile.SelectedIndex < 0) return;

            baseForm.mainForm.RecBySplitString(this.listBoxFile);
        }

        private void PlayListForm_Resize(object sender, EventArgs e)
        {
            this.SetControlSize();
        }

        /// <summary>
        /// bDenyDoubleClick blocks double clicks while a restart is pending. Otherwise any running
        /// playback is stopped and Play pressed, so playback starts over from the current
        /// selection.
        /// </summary>
        private void listBoxFile_DoubleClick(object sender, EventArgs e)
        {
            if (baseForm.mainForm.bDenyDoubleClick == true)
            {
                return;
            }

            if (this.baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                this.baseForm.mainForm.buttonStop.PerformClick();
            }

            this.baseForm.mainForm.buttonPlay.PerformClick();
        }

        /// <summary>
        /// Follows the same stop-then-play steps as the file list's double click, playing the text
        /// the heading selection loaded.
        /// </summary>
        private void listBoxParagraph_DoubleClick(object sender, EventArgs e)
        {
            if (baseForm.mainForm.bDenyDoubleClick == true)
            {
                return;
            }

            if (this.baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
            {
                this.baseForm.mainForm.buttonStop.PerformClick();
            }

            this.baseForm.mainForm.buttonPlay.PerformClick();
        }

        private void listBoxFile_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete: // Del キー：削除
                    {
                        this.buttonDeleteFile.PerformClick();
                    }
                    break;
                case Keys.A: // ctrl + a：全選択
                    {
                        if (e.Control == true)
                        {
                            // BeginUpdate avoids a redraw per row. Selecting row 0 first changes
                            // SelectedIndex and loads that file once; later rows leave
                            // SelectedIndex at 0, so the handler takes the same-row path and
                            // returns.
                            this.listBoxFile.BeginUpdate();

                            for (int i = 0; i < listBoxFile.Items.Count; i++)
                            {
                                listBoxFile.SetSelected(i, true);
                            }

                            this.listBoxFile.EndUpdate();

                            // Stops the A key from also going on to the list as typed input after
                            // the selection is made.
                            e.SuppressKeyPress = true;
                        }
                    }
                    break;
            }
        }

        private void listBoxParagraph_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A: // ctrl + a：全選択
                    {
                        if (e.Control == true)
                        {
                            // While bNotRead is true, every SetSelected still raises
                            // SelectedIndexChanged, but the handler returns at once and the cached
                            // index and count are brought up to date. The text then loads once, by
                            // the call below, for the whole selection.
                            this.baseForm.mainForm.bNotRead = true;
                            this.listBoxParagraph.BeginUpdate();

                            for (int i = 0; i < listBoxParagraph.Items.Count; i++)
                            {
                                listBoxParagraph.SetSelected(i, true);
                            }

                            this.listBoxParagraph.EndUpdate();
                            this.baseForm.mainForm.bNotRead = false;

                            e.SuppressKeyPress = true;

                            // With the flag cleared, this single call loads the text for the full
                            // selection.
                            this.ParagraphListSelectedIndexChange();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds shuffleList as a random permutation of the file-list indices by drawing without
        /// replacement. For 3 files numList starts as [0,1,2]; drawing n = 1 adds 1 and leaves
        /// [0,2], drawing n = 1 adds 2 and leaves [0], and the last draw adds 0, giving [1,2,0].
        /// </summary>
        public void MakeShuffleTable()
        {
            ListBox listFile;

            if (this.baseForm.mainForm.app_setting.app_window == (int)WindowType.HalfWindow)
            {
                listFile = baseForm.mainForm.listBoxFile;
            }
            else
            {
                listFile = this.listBoxFile;
            }

            // An empty list clears the table so shufflePlayIndex -1 has no entries to point into.
            if (listFile.Items.Count <= 0)
            {
                this.shufflePlayIndex = -1;
                this.shuffleList.Clear();
                return;
            }

            // A new Random is created on each call, and every call resets shufflePlayIndex to -1.
            Random r = new Random();
            ArrayList numList = new ArrayList();

            for (int i = 0; i < listFile.Items.Count; i++)
            {
                numList.Add(i);
            }

            this.shufflePlayIndex = -1;
            this.shuffleList.Clear();

            for (int i = 0; i < listFile.Items.Count; i++)
            {
                // 乱数を生成する範囲の数を　リストの要素数-1　する
                int n = r.Next(numList.Count);
                this.shuffleList.Add(numList[n]);
                numList.RemoveAt(n);
            }
        }

        private void buttonMaxUp_Click(object sender, EventArgs e)
        {
            // Needs a selected file; the two numeric arguments passed to MoveListItem differ from
            // button to button.
            if (listBoxFile.SelectedIndex < 0) return;

            baseForm.mainForm.MoveListItem(this.listBoxFile, 0, 0);
        }

        private void buttonMaxDown_Click(object sender, EventArgs e)
        {
            if (listBoxFile.SelectedIndex < 0) return;

            baseForm.mainForm.MoveListItem(this.listBoxFile, 0, 1);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            // The top entry cannot move up; in buttonDown_Click the last entry cannot move down.
            if (listBoxFile.SelectedIndex <= 0) return;

            baseForm.mainForm.MoveListItem(this.listBoxFile, 1, 0);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            // With 5 files and row 4 selected, 4 + 1 == 5, so the last row is not moved down.
            if (listBoxFile.SelectedIndex < 0 || listBoxFile.SelectedIndex + 1 == listBoxFile.Items.Count) return;

            baseForm.mainForm.MoveListItem(this.listBoxFile, 1, 1);
        }

        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            this.buttonDeleteFile.PerformClick();
        }

        private void ToolStripMenuItem_PlayParagraph_Click(object sender, EventArgs e)
        {
            // Plays whatever text the current selection has loaded into the text form.
            this.baseForm.mainForm.buttonPlay.PerformClick();
        }

        private void ToolStripMenuItem_RecPerCell_Click(object sender, EventArgs e)
        {
            // Repeats the guard in PerformRecPerCell: both a file and a heading must be selected.
            if (this.listBoxFile.SelectedIndex < 0 || this.listBoxParagraph.SelectedIndex < 0) return;

            this.baseForm.mainForm.RecPerCell(this.listBoxFile, this.listBoxParagraph);
        }

        private void PlayListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so F6 reaches this handler even while a list box has
            // focus.
            if (e.KeyCode == Keys.F6)
            {
                // F6キーでフォーカスを変更する
                baseForm.mainForm.ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_PLAYLIST);
            }
        }

        private void ToolStripMenuItem_ModifyText_Click(object sender, EventArgs e)
        {
            // Edits the currently loaded text in the text form; it does not read the list's own
            // selection.
            baseForm.textForm.ModifyText();
        }

        private void ToolStripMenuItem_SplitRec_Click(object sender, EventArgs e)
        {
            // The designer wires the heading list's "区切り録音" item to this handler as well, so both
            // items record from the file list's selection.
            this.PerformRecBySplitString();
        }
    }
}
