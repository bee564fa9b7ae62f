namespace JukeDoX.Forms
{

    //==============================================================================
    /// <summary>メイン画面</summary>
    //==============================================================================
    public partial class MainForm : System.Windows.Forms.Form
    {
        //------------------------------------------------------------------------------
        /// <summary>
        /// 画面コンポーネント初期化
        /// </summary>
        //------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AddFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CreateNewText = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_OpenPlayList = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SavePlayList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Settings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_ReadTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_DeleteRuby = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_UserDic = new System.Windows.Forms.ToolStripMenuItem();
            this.ControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_PlayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_PrevFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_NextFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_PrevParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_NextParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Rec = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RecFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RecParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RecPerCell2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SplitRec3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.リピートToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RepeatOff = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RepeatOne = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RepeatAll = new System.Windows.Forms.ToolStripMenuItem();
            this.シャッフルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ShuffleOff = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ShuffleOn = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_TextForm = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_PlayListForm = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ViewFileNameOnPlayList = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SizeChange = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_UpdateCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_JukeDoX = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Activation = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBarTime = new System.Windows.Forms.ProgressBar();
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.trackBarSpeed = new System.Windows.Forms.TrackBar();
            this.labelTime = new System.Windows.Forms.Label();
            this.timerTitleWait = new System.Windows.Forms.Timer(this.components);
            this.labelTimeString = new System.Windows.Forms.Label();
            this.listBoxParagraph = new System.Windows.Forms.ListBox();
            this.contextMenuStripParagraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_PlayParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RecPerCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SplitRec2 = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxParagraphName = new System.Windows.Forms.TextBox();
            this.listBoxFile = new System.Windows.Forms.ListBox();
            this.contextMenuStripFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ModifyText = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SplitRec = new System.Windows.Forms.ToolStripMenuItem();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.textBoxReadingText = new System.Windows.Forms.TextBox();
            this.saveFileDialogRec = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialogRec = new System.Windows.Forms.FolderBrowserDialog();
            this.labelChapterString = new System.Windows.Forms.Label();
            this.labelChapter = new System.Windows.Forms.Label();
            this.openFileDialogAddFile = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogAddFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonMenuHide = new System.Windows.Forms.Button();
            this.labelTitle = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonPlaylist = new System.Windows.Forms.Button();
            this.buttonShuffle = new System.Windows.Forms.Button();
            this.buttonRepeat = new System.Windows.Forms.Button();
            this.buttonMaxUp = new System.Windows.Forms.Button();
            this.buttonMaxDown = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDeleteFile = new System.Windows.Forms.Button();
            this.buttonRecParagraph = new System.Windows.Forms.Button();
            this.buttonRecFile = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonText = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonPlay = new System.Windows.Forms.Button();
            this.buttonChangeListView = new System.Windows.Forms.Button();
            this.timerActivationForm = new System.Windows.Forms.Timer(this.components);
            this.labelParagraph = new System.Windows.Forms.Label();
            this.labelReadingText = new System.Windows.Forms.Label();
            this.timerWaitPlay = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_Paste2 = new System.Windows.Forms.ToolStripMenuItem();
            this.timerLatestVersionCheck = new System.Windows.Forms.Timer(this.components);
            this.timerStartup = new System.Windows.Forms.Timer(this.components);
            this.timerTrialFinish = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBackground = new System.Windows.Forms.PictureBox();
            this.timerDongle = new System.Windows.Forms.Timer(this.components);
            this.menuStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).BeginInit();
            this.contextMenuStripParagraph.SuspendLayout();
            this.contextMenuStripFile.SuspendLayout();
            this.contextMenuStripForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackground)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.SettingsToolStripMenuItem,
            this.ControlToolStripMenuItem,
            this.ViewToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.menuStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(694, 23);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStrip1";
            this.menuStripMain.SizeChanged += new System.EventHandler(this.menuStripMain_SizeChanged);
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AddFile,
            this.ToolStripMenuItem_AddFolder,
            this.ToolStripMenuItem_CreateNewText,
            this.ToolStripMenuItem_Paste,
            this.toolStripSeparator2,
            this.ToolStripMenuItem_OpenPlayList,
            this.ToolStripMenuItem_SavePlayList,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_Quit});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(70, 19);
            this.FileToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // ToolStripMenuItem_AddFile
            // 
            this.ToolStripMenuItem_AddFile.Name = "ToolStripMenuItem_AddFile";
            this.ToolStripMenuItem_AddFile.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_AddFile.Text = "ファイルを追加(&A)...";
            this.ToolStripMenuItem_AddFile.Click += new System.EventHandler(this.ToolStripMenuItem_AddFile_Click);
            // 
            // ToolStripMenuItem_AddFolder
            // 
            this.ToolStripMenuItem_AddFolder.Name = "ToolStripMenuItem_AddFolder";
            this.ToolStripMenuItem_AddFolder.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_AddFolder.Text = "フォルダを追加(&D)...";
            this.ToolStripMenuItem_AddFolder.Click += new System.EventHandler(this.ToolStripMenuItem_AddFolder_Click);
            // 
            // ToolStripMenuItem_CreateNewText
            // 
            this.ToolStripMenuItem_CreateNewText.Name = "ToolStripMenuItem_CreateNewText";
            this.ToolStripMenuItem_CreateNewText.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_CreateNewText.Text = "新規テキスト作成(&C)...";
            this.ToolStripMenuItem_CreateNewText.Click += new System.EventHandler(this.ToolStripMenuItem_CreateNewText_Click);
            // 
            // ToolStripMenuItem_Paste
            // 
            this.ToolStripMenuItem_Paste.Name = "ToolStripMenuItem_Paste";
            this.ToolStripMenuItem_Paste.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_Paste.Text = "貼り付け(&P)";
            this.ToolStripMenuItem_Paste.Click += new System.EventHandler(this.ToolStripMenuItem_Paste_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(185, 6);
            // 
            // ToolStripMenuItem_OpenPlayList
            // 
            this.ToolStripMenuItem_OpenPlayList.Name = "ToolStripMenuItem_OpenPlayList";
            this.ToolStripMenuItem_OpenPlayList.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_OpenPlayList.Text = "プレイリストを開く(&L)...";
            this.ToolStripMenuItem_OpenPlayList.Click += new System.EventHandler(this.ToolStripMenuItem_OpenPlayList_Click);
            // 
            // ToolStripMenuItem_SavePlayList
            // 
            this.ToolStripMenuItem_SavePlayList.Name = "ToolStripMenuItem_SavePlayList";
            this.ToolStripMenuItem_SavePlayList.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_SavePlayList.Text = "プレイリストを保存(&S)...";
            this.ToolStripMenuItem_SavePlayList.Click += new System.EventHandler(this.ToolStripMenuItem_SavePlayList_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            // 
            // ToolStripMenuItem_Quit
            // 
            this.ToolStripMenuItem_Quit.Name = "ToolStripMenuItem_Quit";
            this.ToolStripMenuItem_Quit.Size = new System.Drawing.Size(188, 22);
            this.ToolStripMenuItem_Quit.Text = "終了(&Q)";
            this.ToolStripMenuItem_Quit.Click += new System.EventHandler(this.ToolStripMenuItem_Quit_Click);
            // 
            // SettingsToolStripMenuItem
            // 
            this.SettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Settings,
            this.toolStripSeparator3,
            this.ToolStripMenuItem_ReadTitle,
            this.ToolStripMenuItem_DeleteRuby,
            this.toolStripSeparator4,
            this.ToolStripMenuItem_UserDic});
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(61, 19);
            this.SettingsToolStripMenuItem.Text = "設定(&S)";
            // 
            // ToolStripMenuItem_Settings
            // 
            this.ToolStripMenuItem_Settings.Name = "ToolStripMenuItem_Settings";
            this.ToolStripMenuItem_Settings.Size = new System.Drawing.Size(190, 22);
            this.ToolStripMenuItem_Settings.Text = "設定(&V)...";
            this.ToolStripMenuItem_Settings.Click += new System.EventHandler(this.ToolStripMenuItem_Settings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
            // 
            // ToolStripMenuItem_ReadTitle
            // 
            this.ToolStripMenuItem_ReadTitle.Name = "ToolStripMenuItem_ReadTitle";
            this.ToolStripMenuItem_ReadTitle.Size = new System.Drawing.Size(190, 22);
            this.ToolStripMenuItem_ReadTitle.Text = "タイトルを読み上げる(&T)";
            this.ToolStripMenuItem_ReadTitle.Click += new System.EventHandler(this.ToolStripMenuItem_ReadTitle_Click);
            // 
            // ToolStripMenuItem_DeleteRuby
            // 
            this.ToolStripMenuItem_DeleteRuby.Name = "ToolStripMenuItem_DeleteRuby";
            this.ToolStripMenuItem_DeleteRuby.Size = new System.Drawing.Size(190, 22);
            this.ToolStripMenuItem_DeleteRuby.Text = "ルビを取り除く(&R)";
            this.ToolStripMenuItem_DeleteRuby.Click += new System.EventHandler(this.ToolStripMenuItem_DeleteRuby_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
            // 
            // ToolStripMenuItem_UserDic
            // 
            this.ToolStripMenuItem_UserDic.Name = "ToolStripMenuItem_UserDic";
            this.ToolStripMenuItem_UserDic.Size = new System.Drawing.Size(190, 22);
            this.ToolStripMenuItem_UserDic.Text = "ユーザ辞書(&D)...";
            this.ToolStripMenuItem_UserDic.Click += new System.EventHandler(this.ToolStripMenuItem_UserDic_Click);
            // 
            // ControlToolStripMenuItem
            // 
            this.ControlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_PlayMenu,
            this.ToolStripMenuItem_Rec,
            this.toolStripSeparator5,
            this.リピートToolStripMenuItem,
            this.シャッフルFToolStripMenuItem});
            this.ControlToolStripMenuItem.Name = "ControlToolStripMenuItem";
            this.ControlToolStripMenuItem.Size = new System.Drawing.Size(61, 19);
            this.ControlToolStripMenuItem.Text = "操作(&C)";
            // 
            // ToolStripMenuItem_PlayMenu
            // 
            this.ToolStripMenuItem_PlayMenu.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuPopup;
            this.ToolStripMenuItem_PlayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Play,
            this.ToolStripMenuItem_Stop,
            this.toolStripSeparator6,
            this.ToolStripMenuItem_PrevFile,
            this.ToolStripMenuItem_NextFile,
            this.toolStripSeparator7,
            this.ToolStripMenuItem_PrevParagraph,
            this.ToolStripMenuItem_NextParagraph});
            this.ToolStripMenuItem_PlayMenu.Name = "ToolStripMenuItem_PlayMenu";
            this.ToolStripMenuItem_PlayMenu.Size = new System.Drawing.Size(134, 22);
            this.ToolStripMenuItem_PlayMenu.Text = "再生(&P)";
            // 
            // ToolStripMenuItem_Play
            // 
            this.ToolStripMenuItem_Play.Name = "ToolStripMenuItem_Play";
            this.ToolStripMenuItem_Play.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_Play.Text = "再生(&P)";
            this.ToolStripMenuItem_Play.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // ToolStripMenuItem_Stop
            // 
            this.ToolStripMenuItem_Stop.Name = "ToolStripMenuItem_Stop";
            this.ToolStripMenuItem_Stop.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_Stop.Text = "停止(&S)";
            this.ToolStripMenuItem_Stop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(146, 6);
            // 
            // ToolStripMenuItem_PrevFile
            // 
            this.ToolStripMenuItem_PrevFile.Name = "ToolStripMenuItem_PrevFile";
            this.ToolStripMenuItem_PrevFile.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_PrevFile.Text = "前のファイル(&B)";
            this.ToolStripMenuItem_PrevFile.Click += new System.EventHandler(this.ToolStripMenuItem_PrevFile_Click);
            // 
            // ToolStripMenuItem_NextFile
            // 
            this.ToolStripMenuItem_NextFile.Name = "ToolStripMenuItem_NextFile";
            this.ToolStripMenuItem_NextFile.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_NextFile.Text = "次のファイル(&N)";
            this.ToolStripMenuItem_NextFile.Click += new System.EventHandler(this.ToolStripMenuItem_NextFile_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(146, 6);
            // 
            // ToolStripMenuItem_PrevParagraph
            // 
            this.ToolStripMenuItem_PrevParagraph.Name = "ToolStripMenuItem_PrevParagraph";
            this.ToolStripMenuItem_PrevParagraph.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_PrevParagraph.Text = "前の見出し(&M)";
            this.ToolStripMenuItem_PrevParagraph.Click += new System.EventHandler(this.ToolStripMenuItem_PrevParagraph_Click);
            // 
            // ToolStripMenuItem_NextParagraph
            // 
            this.ToolStripMenuItem_NextParagraph.Name = "ToolStripMenuItem_NextParagraph";
            this.ToolStripMenuItem_NextParagraph.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_NextParagraph.Text = "次の見出し(&T)";
            this.ToolStripMenuItem_NextParagraph.Click += new System.EventHandler(this.ToolStripMenuItem_NextParagraph_Click);
            // 
            // ToolStripMenuItem_Rec
            // 
            this.ToolStripMenuItem_Rec.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuPopup;
            this.ToolStripMenuItem_Rec.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_RecFile,
            this.ToolStripMenuItem_RecParagraph,
            this.ToolStripMenuItem_RecPerCell2,
            this.ToolStripMenuItem_SplitRec3});
            this.ToolStripMenuItem_Rec.Name = "ToolStripMenuItem_Rec";
            this.ToolStripMenuItem_Rec.Size = new System.Drawing.Size(134, 22);
            this.ToolStripMenuItem_Rec.Text = "録音(&S)";
            this.ToolStripMenuItem_Rec.DropDownOpened += new System.EventHandler(this.ToolStripMenuItem_Rec_DropDownOpened);
            // 
            // ToolStripMenuItem_RecFile
            // 
            this.ToolStripMenuItem_RecFile.Enabled = false;
            this.ToolStripMenuItem_RecFile.Name = "ToolStripMenuItem_RecFile";
            this.ToolStripMenuItem_RecFile.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_RecFile.Text = "ファイル録音(&F)";
            this.ToolStripMenuItem_RecFile.Click += new System.EventHandler(this.ToolStripMenuItem_RecFile_Click);
            // 
            // ToolStripMenuItem_RecParagraph
            // 
            this.ToolStripMenuItem_RecParagraph.Enabled = false;
            this.ToolStripMenuItem_RecParagraph.Name = "ToolStripMenuItem_RecParagraph";
            this.ToolStripMenuItem_RecParagraph.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_RecParagraph.Text = "見出し録音(&P)";
            this.ToolStripMenuItem_RecParagraph.Click += new System.EventHandler(this.ToolStripMenuItem_RecParagraph_Click);
            // 
            // ToolStripMenuItem_RecPerCell2
            // 
            this.ToolStripMenuItem_RecPerCell2.Enabled = false;
            this.ToolStripMenuItem_RecPerCell2.Name = "ToolStripMenuItem_RecPerCell2";
            this.ToolStripMenuItem_RecPerCell2.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_RecPerCell2.Text = "セル録音(&C)";
            this.ToolStripMenuItem_RecPerCell2.Click += new System.EventHandler(this.ToolStripMenuItem_RecPerCell_Click);
            // 
            // ToolStripMenuItem_SplitRec3
            // 
            this.ToolStripMenuItem_SplitRec3.Enabled = false;
            this.ToolStripMenuItem_SplitRec3.Name = "ToolStripMenuItem_SplitRec3";
            this.ToolStripMenuItem_SplitRec3.Size = new System.Drawing.Size(149, 22);
            this.ToolStripMenuItem_SplitRec3.Text = "区切り録音(&S)";
            this.ToolStripMenuItem_SplitRec3.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(131, 6);
            // 
            // リピートToolStripMenuItem
            // 
            this.リピートToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_RepeatOff,
            this.ToolStripMenuItem_RepeatOne,
            this.ToolStripMenuItem_RepeatAll});
            this.リピートToolStripMenuItem.Name = "リピートToolStripMenuItem";
            this.リピートToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.リピートToolStripMenuItem.Text = "リピート(&R)";
            // 
            // ToolStripMenuItem_RepeatOff
            // 
            this.ToolStripMenuItem_RepeatOff.Name = "ToolStripMenuItem_RepeatOff";
            this.ToolStripMenuItem_RepeatOff.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItem_RepeatOff.Text = "リピートなし(&N)";
            this.ToolStripMenuItem_RepeatOff.Click += new System.EventHandler(this.ToolStripMenuItem_RepeatOff_Click);
            // 
            // ToolStripMenuItem_RepeatOne
            // 
            this.ToolStripMenuItem_RepeatOne.Name = "ToolStripMenuItem_RepeatOne";
            this.ToolStripMenuItem_RepeatOne.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItem_RepeatOne.Text = "1曲リピート(&O)";
            this.ToolStripMenuItem_RepeatOne.Click += new System.EventHandler(this.ToolStripMenuItem_RepeatOne_Click);
            // 
            // ToolStripMenuItem_RepeatAll
            // 
            this.ToolStripMenuItem_RepeatAll.Name = "ToolStripMenuItem_RepeatAll";
            this.ToolStripMenuItem_RepeatAll.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItem_RepeatAll.Text = "全曲リピート(&A)";
            this.ToolStripMenuItem_RepeatAll.Click += new System.EventHandler(this.ToolStripMenuItem_RepeatAll_Click);
            // 
            // シャッフルFToolStripMenuItem
            // 
            this.シャッフルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ShuffleOff,
            this.ToolStripMenuItem_ShuffleOn});
            this.シャッフルFToolStripMenuItem.Name = "シャッフルFToolStripMenuItem";
            this.シャッフルFToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.シャッフルFToolStripMenuItem.Text = "シャッフル(&F)";
            // 
            // ToolStripMenuItem_ShuffleOff
            // 
            this.ToolStripMenuItem_ShuffleOff.Name = "ToolStripMenuItem_ShuffleOff";
            this.ToolStripMenuItem_ShuffleOff.Size = new System.Drawing.Size(159, 22);
            this.ToolStripMenuItem_ShuffleOff.Text = "シャッフルOFF(&N)";
            this.ToolStripMenuItem_ShuffleOff.Click += new System.EventHandler(this.ToolStripMenuItem_ShuffleOff_Click);
            // 
            // ToolStripMenuItem_ShuffleOn
            // 
            this.ToolStripMenuItem_ShuffleOn.Name = "ToolStripMenuItem_ShuffleOn";
            this.ToolStripMenuItem_ShuffleOn.Size = new System.Drawing.Size(159, 22);
            this.ToolStripMenuItem_ShuffleOn.Text = "シャッフルON(&S)";
            this.ToolStripMenuItem_ShuffleOn.Click += new System.EventHandler(this.ToolStripMenuItem_ShuffleOn_Click);
            // 
            // ViewToolStripMenuItem
            // 
            this.ViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_TextForm,
            this.ToolStripMenuItem_PlayListForm,
            this.ToolStripMenuItem_ViewFileNameOnPlayList,
            this.ToolStripMenuItem_SizeChange});
            this.ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
            this.ViewToolStripMenuItem.Size = new System.Drawing.Size(61, 19);
            this.ViewToolStripMenuItem.Text = "表示(&V)";
            // 
            // ToolStripMenuItem_TextForm
            // 
            this.ToolStripMenuItem_TextForm.Name = "ToolStripMenuItem_TextForm";
            this.ToolStripMenuItem_TextForm.Size = new System.Drawing.Size(230, 22);
            this.ToolStripMenuItem_TextForm.Text = "テキスト画面(&T)...";
            this.ToolStripMenuItem_TextForm.Click += new System.EventHandler(this.ToolStripMenuItem_TextForm_Click);
            // 
            // ToolStripMenuItem_PlayListForm
            // 
            this.ToolStripMenuItem_PlayListForm.Name = "ToolStripMenuItem_PlayListForm";
            this.ToolStripMenuItem_PlayListForm.Size = new System.Drawing.Size(230, 22);
            this.ToolStripMenuItem_PlayListForm.Text = "プレイリスト(&L)...";
            this.ToolStripMenuItem_PlayListForm.Click += new System.EventHandler(this.ToolStripMenuItem_PlayListForm_Click);
            // 
            // ToolStripMenuItem_ViewFileNameOnPlayList
            // 
            this.ToolStripMenuItem_ViewFileNameOnPlayList.Name = "ToolStripMenuItem_ViewFileNameOnPlayList";
            this.ToolStripMenuItem_ViewFileNameOnPlayList.Size = new System.Drawing.Size(230, 22);
            this.ToolStripMenuItem_ViewFileNameOnPlayList.Text = "プレイリストにファイル名を表示(&F)";
            this.ToolStripMenuItem_ViewFileNameOnPlayList.Click += new System.EventHandler(this.ToolStripMenuItem_ViewFileNameOnPlayList_Click);
            // 
            // ToolStripMenuItem_SizeChange
            // 
            this.ToolStripMenuItem_SizeChange.Name = "ToolStripMenuItem_SizeChange";
            this.ToolStripMenuItem_SizeChange.Size = new System.Drawing.Size(230, 22);
            this.ToolStripMenuItem_SizeChange.Text = "ミニサイズに変更(&S)";
            this.ToolStripMenuItem_SizeChange.Click += new System.EventHandler(this.ToolStripMenuItem_SizeChange_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Help,
            this.ToolStripMenuItem_UpdateCheck,
            this.ToolStripMenuItem_JukeDoX,
            this.ToolStripMenuItem_About,
            this.ToolStripMenuItem_Activation});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(67, 19);
            this.HelpToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // ToolStripMenuItem_Help
            // 
            this.ToolStripMenuItem_Help.Name = "ToolStripMenuItem_Help";
            this.ToolStripMenuItem_Help.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItem_Help.Text = "ヘルプ(&H)";
            this.ToolStripMenuItem_Help.Click += new System.EventHandler(this.ToolStripMenuItem_Help_Click);
            // 
            // ToolStripMenuItem_UpdateCheck
            // 
            this.ToolStripMenuItem_UpdateCheck.Name = "ToolStripMenuItem_UpdateCheck";
            this.ToolStripMenuItem_UpdateCheck.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItem_UpdateCheck.Text = "最新版の有無をチェック(&V)...";
            this.ToolStripMenuItem_UpdateCheck.Click += new System.EventHandler(this.ToolStripMenuItem_UpdateCheck_Click);
            // 
            // ToolStripMenuItem_JukeDoX
            // 
            this.ToolStripMenuItem_JukeDoX.Name = "ToolStripMenuItem_JukeDoX";
            this.ToolStripMenuItem_JukeDoX.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItem_JukeDoX.Text = "JukeDoXのホームページ(&J)";
            this.ToolStripMenuItem_JukeDoX.Click += new System.EventHandler(this.ToolStripMenuItem_JukeDoX_Click);
            // 
            // ToolStripMenuItem_About
            // 
            this.ToolStripMenuItem_About.Name = "ToolStripMenuItem_About";
            this.ToolStripMenuItem_About.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItem_About.Text = "バージョン情報(&A)...";
            this.ToolStripMenuItem_About.Click += new System.EventHandler(this.ToolStripMenuItem_About_Click);
            // 
            // ToolStripMenuItem_Activation
            // 
            this.ToolStripMenuItem_Activation.Name = "ToolStripMenuItem_Activation";
            this.ToolStripMenuItem_Activation.Size = new System.Drawing.Size(214, 22);
            this.ToolStripMenuItem_Activation.Text = "ユーザ認証(&U)...";
            this.ToolStripMenuItem_Activation.Click += new System.EventHandler(this.ToolStripMenuItem_Activation_Click);
            // 
            // progressBarTime
            // 
            this.progressBarTime.AccessibleName = "進行状況";
            this.progressBarTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.progressBarTime.Location = new System.Drawing.Point(138, 257);
            this.progressBarTime.Name = "progressBarTime";
            this.progressBarTime.Size = new System.Drawing.Size(424, 10);
            this.progressBarTime.TabIndex = 11;
            this.toolTip1.SetToolTip(this.progressBarTime, "進行状況");
            this.progressBarTime.Click += new System.EventHandler(this.progressBarTime_Click);
            // 
            // timerPlay
            // 
            this.timerPlay.Tick += new System.EventHandler(this.timerPlay_Tick);
            // 
            // trackBarSpeed
            // 
            this.trackBarSpeed.AccessibleName = "速度";
            this.trackBarSpeed.AutoSize = false;
            this.trackBarSpeed.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBarSpeed.LargeChange = 1;
            this.trackBarSpeed.Location = new System.Drawing.Point(556, 293);
            this.trackBarSpeed.Maximum = 9;
            this.trackBarSpeed.Name = "trackBarSpeed";
            this.trackBarSpeed.Size = new System.Drawing.Size(123, 28);
            this.trackBarSpeed.TabIndex = 20;
            this.trackBarSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip1.SetToolTip(this.trackBarSpeed, "速度");
            this.trackBarSpeed.Scroll += new System.EventHandler(this.trackBarSpeed_Scroll);
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.ForeColor = System.Drawing.Color.White;
            this.labelTime.Location = new System.Drawing.Point(627, 255);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(31, 12);
            this.labelTime.TabIndex = 13;
            this.labelTime.Text = "00:00";
            this.toolTip1.SetToolTip(this.labelTime, "経過時間");
            // 
            // timerTitleWait
            // 
            this.timerTitleWait.Interval = 200;
            this.timerTitleWait.Tick += new System.EventHandler(this.timerTitleWait_Tick);
            // 
            // labelTimeString
            // 
            this.labelTimeString.AutoSize = true;
            this.labelTimeString.BackColor = System.Drawing.Color.Transparent;
            this.labelTimeString.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTimeString.ForeColor = System.Drawing.Color.White;
            this.labelTimeString.Location = new System.Drawing.Point(570, 255);
            this.labelTimeString.Name = "labelTimeString";
            this.labelTimeString.Size = new System.Drawing.Size(35, 13);
            this.labelTimeString.TabIndex = 12;
            this.labelTimeString.Text = "Time";
            // 
            // listBoxParagraph
            // 
            this.listBoxParagraph.AccessibleName = "見出し";
            this.listBoxParagraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(46)))), ((int)(((byte)(85)))));
            this.listBoxParagraph.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxParagraph.ContextMenuStrip = this.contextMenuStripParagraph;
            this.listBoxParagraph.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxParagraph.ForeColor = System.Drawing.Color.White;
            this.listBoxParagraph.FormattingEnabled = true;
            this.listBoxParagraph.Location = new System.Drawing.Point(341, 356);
            this.listBoxParagraph.Name = "listBoxParagraph";
            this.listBoxParagraph.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxParagraph.Size = new System.Drawing.Size(340, 221);
            this.listBoxParagraph.TabIndex = 29;
            this.listBoxParagraph.SelectedIndexChanged += new System.EventHandler(this.listBoxParagraph_SelectedIndexChanged);
            this.listBoxParagraph.DoubleClick += new System.EventHandler(this.listBoxParagraph_DoubleClick);
            this.listBoxParagraph.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxParagraph_KeyDown);
            this.listBoxParagraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxParagraph_MouseDown);
            // 
            // contextMenuStripParagraph
            // 
            this.contextMenuStripParagraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_PlayParagraph,
            this.ToolStripMenuItem_RecPerCell,
            this.ToolStripMenuItem_SplitRec2});
            this.contextMenuStripParagraph.Name = "contextMenuStripFile";
            this.contextMenuStripParagraph.Size = new System.Drawing.Size(149, 70);
            // 
            // ToolStripMenuItem_PlayParagraph
            // 
            this.ToolStripMenuItem_PlayParagraph.Enabled = false;
            this.ToolStripMenuItem_PlayParagraph.Name = "ToolStripMenuItem_PlayParagraph";
            this.ToolStripMenuItem_PlayParagraph.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_PlayParagraph.Text = "再生(&P)";
            this.ToolStripMenuItem_PlayParagraph.Click += new System.EventHandler(this.ToolStripMenuItem_PlayParagraph_Click);
            // 
            // ToolStripMenuItem_RecPerCell
            // 
            this.ToolStripMenuItem_RecPerCell.Enabled = false;
            this.ToolStripMenuItem_RecPerCell.Name = "ToolStripMenuItem_RecPerCell";
            this.ToolStripMenuItem_RecPerCell.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_RecPerCell.Text = "セル録音(&R)";
            this.ToolStripMenuItem_RecPerCell.Click += new System.EventHandler(this.ToolStripMenuItem_RecPerCell_Click);
            // 
            // ToolStripMenuItem_SplitRec2
            // 
            this.ToolStripMenuItem_SplitRec2.Enabled = false;
            this.ToolStripMenuItem_SplitRec2.Name = "ToolStripMenuItem_SplitRec2";
            this.ToolStripMenuItem_SplitRec2.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_SplitRec2.Text = "区切り録音(&S)";
            this.ToolStripMenuItem_SplitRec2.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // textBoxParagraphName
            // 
            this.textBoxParagraphName.AccessibleName = "見出し名";
            this.textBoxParagraphName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(220)))), ((int)(((byte)(225)))));
            this.textBoxParagraphName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxParagraphName.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxParagraphName.Location = new System.Drawing.Point(149, 145);
            this.textBoxParagraphName.Name = "textBoxParagraphName";
            this.textBoxParagraphName.ReadOnly = true;
            this.textBoxParagraphName.Size = new System.Drawing.Size(407, 12);
            this.textBoxParagraphName.TabIndex = 4;
            this.toolTip1.SetToolTip(this.textBoxParagraphName, "見出し名");
            // 
            // listBoxFile
            // 
            this.listBoxFile.AccessibleName = "プレイリスト";
            this.listBoxFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(12)))), ((int)(((byte)(46)))), ((int)(((byte)(85)))));
            this.listBoxFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxFile.ContextMenuStrip = this.contextMenuStripFile;
            this.listBoxFile.DisplayMember = "value";
            this.listBoxFile.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listBoxFile.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.listBoxFile.FormattingEnabled = true;
            this.listBoxFile.HorizontalScrollbar = true;
            this.listBoxFile.Location = new System.Drawing.Point(20, 356);
            this.listBoxFile.Name = "listBoxFile";
            this.listBoxFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFile.Size = new System.Drawing.Size(286, 221);
            this.listBoxFile.TabIndex = 22;
            this.listBoxFile.SelectedIndexChanged += new System.EventHandler(this.listBoxFile_SelectedIndexChanged);
            this.listBoxFile.DoubleClick += new System.EventHandler(this.listBoxFile_DoubleClick);
            this.listBoxFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxFile_KeyDown);
            this.listBoxFile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxFile_MouseDown);
            // 
            // contextMenuStripFile
            // 
            this.contextMenuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Property,
            this.ToolStripMenuItem_Delete,
            this.ToolStripMenuItem_ModifyText,
            this.ToolStripMenuItem_SplitRec});
            this.contextMenuStripFile.Name = "contextMenuStripFile";
            this.contextMenuStripFile.Size = new System.Drawing.Size(155, 92);
            // 
            // ToolStripMenuItem_Property
            // 
            this.ToolStripMenuItem_Property.Enabled = false;
            this.ToolStripMenuItem_Property.Name = "ToolStripMenuItem_Property";
            this.ToolStripMenuItem_Property.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_Property.Text = "プロパティ(&P)";
            this.ToolStripMenuItem_Property.Click += new System.EventHandler(this.ToolStripMenuItem_Property_Click);
            // 
            // ToolStripMenuItem_Delete
            // 
            this.ToolStripMenuItem_Delete.Enabled = false;
            this.ToolStripMenuItem_Delete.Name = "ToolStripMenuItem_Delete";
            this.ToolStripMenuItem_Delete.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_Delete.Text = "削除(&D)";
            this.ToolStripMenuItem_Delete.Click += new System.EventHandler(this.ToolStripMenuItem_Delete_Click);
            // 
            // ToolStripMenuItem_ModifyText
            // 
            this.ToolStripMenuItem_ModifyText.Enabled = false;
            this.ToolStripMenuItem_ModifyText.Name = "ToolStripMenuItem_ModifyText";
            this.ToolStripMenuItem_ModifyText.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_ModifyText.Text = "テキスト編集(&M)";
            this.ToolStripMenuItem_ModifyText.Click += new System.EventHandler(this.ToolStripMenuItem_ModifyText_Click);
            // 
            // ToolStripMenuItem_SplitRec
            // 
            this.ToolStripMenuItem_SplitRec.Enabled = false;
            this.ToolStripMenuItem_SplitRec.Name = "ToolStripMenuItem_SplitRec";
            this.ToolStripMenuItem_SplitRec.Size = new System.Drawing.Size(154, 22);
            this.ToolStripMenuItem_SplitRec.Text = "区切り録音(&S)";
            this.ToolStripMenuItem_SplitRec.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.AccessibleDescription = "";
            this.textBoxTitle.AccessibleName = "タイトル";
            this.textBoxTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(220)))), ((int)(((byte)(225)))));
            this.textBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxTitle.Location = new System.Drawing.Point(149, 108);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.ReadOnly = true;
            this.textBoxTitle.Size = new System.Drawing.Size(499, 19);
            this.textBoxTitle.TabIndex = 2;
            this.toolTip1.SetToolTip(this.textBoxTitle, "タイトル");
            // 
            // textBoxReadingText
            // 
            this.textBoxReadingText.AccessibleName = "読み上げ位置";
            this.textBoxReadingText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(220)))), ((int)(((byte)(225)))));
            this.textBoxReadingText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxReadingText.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxReadingText.Location = new System.Drawing.Point(149, 175);
            this.textBoxReadingText.Multiline = true;
            this.textBoxReadingText.Name = "textBoxReadingText";
            this.textBoxReadingText.ReadOnly = true;
            this.textBoxReadingText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxReadingText.Size = new System.Drawing.Size(499, 50);
            this.textBoxReadingText.TabIndex = 8;
            this.toolTip1.SetToolTip(this.textBoxReadingText, "読み上げ位置");
            // 
            // saveFileDialogRec
            // 
            this.saveFileDialogRec.Filter = "Waveファイル(*.wav)|*.wav";
            this.saveFileDialogRec.RestoreDirectory = true;
            this.saveFileDialogRec.Title = "録音ファイル名の指定";
            // 
            // labelChapterString
            // 
            this.labelChapterString.AutoSize = true;
            this.labelChapterString.BackColor = System.Drawing.Color.Transparent;
            this.labelChapterString.ForeColor = System.Drawing.Color.White;
            this.labelChapterString.Location = new System.Drawing.Point(570, 144);
            this.labelChapterString.Name = "labelChapterString";
            this.labelChapterString.Size = new System.Drawing.Size(45, 12);
            this.labelChapterString.TabIndex = 5;
            this.labelChapterString.Text = "Chapter";
            // 
            // labelChapter
            // 
            this.labelChapter.AutoSize = true;
            this.labelChapter.BackColor = System.Drawing.Color.Transparent;
            this.labelChapter.ForeColor = System.Drawing.Color.White;
            this.labelChapter.Location = new System.Drawing.Point(627, 144);
            this.labelChapter.Name = "labelChapter";
            this.labelChapter.Size = new System.Drawing.Size(31, 12);
            this.labelChapter.TabIndex = 6;
            this.labelChapter.Text = "0 / 0";
            this.toolTip1.SetToolTip(this.labelChapter, "チャプター数");
            // 
            // openFileDialogAddFile
            // 
            this.openFileDialogAddFile.Multiselect = true;
            this.openFileDialogAddFile.RestoreDirectory = true;
            this.openFileDialogAddFile.Title = "ファイルを開く";
            // 
            // folderBrowserDialogAddFolder
            // 
            this.folderBrowserDialogAddFolder.Description = "プレイリストに追加するフォルダを選択してください。";
            // 
            // buttonMenuHide
            // 
            this.buttonMenuHide.Location = new System.Drawing.Point(647, 24);
            this.buttonMenuHide.Name = "buttonMenuHide";
            this.buttonMenuHide.Size = new System.Drawing.Size(47, 23);
            this.buttonMenuHide.TabIndex = 31;
            this.buttonMenuHide.Text = "(゜ω゜)";
            this.buttonMenuHide.UseVisualStyleBackColor = true;
            this.buttonMenuHide.Visible = false;
            this.buttonMenuHide.Click += new System.EventHandler(this.buttonMenuHide_Click);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(36, 111);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(74, 16);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "タイトル(&T)";
            // 
            // buttonPlaylist
            // 
            this.buttonPlaylist.AccessibleName = "プレイリスト画面";
            this.buttonPlaylist.BackColor = System.Drawing.Color.Transparent;
            this.buttonPlaylist.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPlaylist.Image = global::JukeDoX.Properties.Resources.ImagePlayListSmall;
            this.buttonPlaylist.Location = new System.Drawing.Point(44, 217);
            this.buttonPlaylist.Name = "buttonPlaylist";
            this.buttonPlaylist.Size = new System.Drawing.Size(58, 22);
            this.buttonPlaylist.TabIndex = 9;
            this.toolTip1.SetToolTip(this.buttonPlaylist, "プレイリスト画面");
            this.buttonPlaylist.UseVisualStyleBackColor = false;
            this.buttonPlaylist.Click += new System.EventHandler(this.buttonPlaylist_Click);
            // 
            // buttonShuffle
            // 
            this.buttonShuffle.AccessibleName = "シャッフル";
            this.buttonShuffle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonShuffle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonShuffle.Image = global::JukeDoX.Properties.Resources.ImageShuffleOff;
            this.buttonShuffle.Location = new System.Drawing.Point(418, 278);
            this.buttonShuffle.Name = "buttonShuffle";
            this.buttonShuffle.Size = new System.Drawing.Size(37, 36);
            this.buttonShuffle.TabIndex = 19;
            this.toolTip1.SetToolTip(this.buttonShuffle, "シャッフル");
            this.buttonShuffle.UseVisualStyleBackColor = true;
            this.buttonShuffle.Click += new System.EventHandler(this.buttonShuffle_Click);
            // 
            // buttonRepeat
            // 
            this.buttonRepeat.AccessibleName = "リピート";
            this.buttonRepeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonRepeat.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRepeat.Image = global::JukeDoX.Properties.Resources.ImageRepeatOff;
            this.buttonRepeat.Location = new System.Drawing.Point(380, 278);
            this.buttonRepeat.Name = "buttonRepeat";
            this.buttonRepeat.Size = new System.Drawing.Size(37, 36);
            this.buttonRepeat.TabIndex = 18;
            this.toolTip1.SetToolTip(this.buttonRepeat, "リピート");
            this.buttonRepeat.UseVisualStyleBackColor = true;
            this.buttonRepeat.Click += new System.EventHandler(this.buttonRepeat_Click);
            // 
            // buttonMaxUp
            // 
            this.buttonMaxUp.AccessibleName = "一番上へ";
            this.buttonMaxUp.BackColor = System.Drawing.Color.Silver;
            this.buttonMaxUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonMaxUp.Image = global::JukeDoX.Properties.Resources.ImageMaxUp;
            this.buttonMaxUp.Location = new System.Drawing.Point(309, 413);
            this.buttonMaxUp.Name = "buttonMaxUp";
            this.buttonMaxUp.Size = new System.Drawing.Size(19, 23);
            this.buttonMaxUp.TabIndex = 23;
            this.toolTip1.SetToolTip(this.buttonMaxUp, "一番上へ");
            this.buttonMaxUp.UseVisualStyleBackColor = false;
            this.buttonMaxUp.Click += new System.EventHandler(this.buttonMaxUp_Click);
            // 
            // buttonMaxDown
            // 
            this.buttonMaxDown.AccessibleName = "一番下へ";
            this.buttonMaxDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonMaxDown.Image = global::JukeDoX.Properties.Resources.ImageMaxDown;
            this.buttonMaxDown.Location = new System.Drawing.Point(309, 491);
            this.buttonMaxDown.Name = "buttonMaxDown";
            this.buttonMaxDown.Size = new System.Drawing.Size(19, 23);
            this.buttonMaxDown.TabIndex = 26;
            this.toolTip1.SetToolTip(this.buttonMaxDown, "一番下へ");
            this.buttonMaxDown.UseVisualStyleBackColor = true;
            this.buttonMaxDown.Click += new System.EventHandler(this.buttonMaxDown_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.AccessibleName = "下へ";
            this.buttonDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDown.Image = global::JukeDoX.Properties.Resources.ImageDown;
            this.buttonDown.Location = new System.Drawing.Point(309, 465);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(19, 23);
            this.buttonDown.TabIndex = 25;
            this.toolTip1.SetToolTip(this.buttonDown, "下へ");
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.AccessibleName = "上へ";
            this.buttonUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonUp.Image = global::JukeDoX.Properties.Resources.ImageUp;
            this.buttonUp.Location = new System.Drawing.Point(309, 439);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(19, 23);
            this.buttonUp.TabIndex = 24;
            this.toolTip1.SetToolTip(this.buttonUp, "上へ");
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDeleteFile
            // 
            this.buttonDeleteFile.AccessibleName = "削除";
            this.buttonDeleteFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonDeleteFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDeleteFile.Image = global::JukeDoX.Properties.Resources.ImageDelete;
            this.buttonDeleteFile.Location = new System.Drawing.Point(264, 583);
            this.buttonDeleteFile.Name = "buttonDeleteFile";
            this.buttonDeleteFile.Size = new System.Drawing.Size(27, 16);
            this.buttonDeleteFile.TabIndex = 27;
            this.toolTip1.SetToolTip(this.buttonDeleteFile, "削除");
            this.buttonDeleteFile.UseVisualStyleBackColor = false;
            this.buttonDeleteFile.Click += new System.EventHandler(this.buttonDeleteFile_Click);
            // 
            // buttonRecParagraph
            // 
            this.buttonRecParagraph.AccessibleName = "見出し録音";
            this.buttonRecParagraph.BackColor = System.Drawing.Color.Transparent;
            this.buttonRecParagraph.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRecParagraph.Image = global::JukeDoX.Properties.Resources.ImageRec;
            this.buttonRecParagraph.Location = new System.Drawing.Point(646, 583);
            this.buttonRecParagraph.Name = "buttonRecParagraph";
            this.buttonRecParagraph.Size = new System.Drawing.Size(27, 16);
            this.buttonRecParagraph.TabIndex = 30;
            this.toolTip1.SetToolTip(this.buttonRecParagraph, "見出し録音");
            this.buttonRecParagraph.UseVisualStyleBackColor = false;
            this.buttonRecParagraph.Click += new System.EventHandler(this.buttonRecParagraph_Click);
            // 
            // buttonRecFile
            // 
            this.buttonRecFile.AccessibleName = "録音";
            this.buttonRecFile.BackColor = System.Drawing.Color.Transparent;
            this.buttonRecFile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRecFile.Image = global::JukeDoX.Properties.Resources.ImageRec;
            this.buttonRecFile.Location = new System.Drawing.Point(296, 583);
            this.buttonRecFile.Name = "buttonRecFile";
            this.buttonRecFile.Size = new System.Drawing.Size(27, 16);
            this.buttonRecFile.TabIndex = 28;
            this.toolTip1.SetToolTip(this.buttonRecFile, "録音");
            this.buttonRecFile.UseVisualStyleBackColor = false;
            this.buttonRecFile.Click += new System.EventHandler(this.buttonRecFile_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.AccessibleName = "次";
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonNext.Image = global::JukeDoX.Properties.Resources.ImageNext;
            this.buttonNext.Location = new System.Drawing.Point(305, 279);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(56, 30);
            this.buttonNext.TabIndex = 17;
            this.toolTip1.SetToolTip(this.buttonNext, "次");
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.AccessibleName = "前";
            this.buttonPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrev.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonPrev.FlatAppearance.BorderSize = 0;
            this.buttonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPrev.Image = global::JukeDoX.Properties.Resources.ImagePrev;
            this.buttonPrev.Location = new System.Drawing.Point(138, 279);
            this.buttonPrev.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(56, 30);
            this.buttonPrev.TabIndex = 14;
            this.toolTip1.SetToolTip(this.buttonPrev, "前");
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonText
            // 
            this.buttonText.AccessibleName = "テキスト画面";
            this.buttonText.BackColor = System.Drawing.Color.White;
            this.buttonText.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonText.Image = global::JukeDoX.Properties.Resources.ImageText;
            this.buttonText.Location = new System.Drawing.Point(44, 253);
            this.buttonText.Name = "buttonText";
            this.buttonText.Size = new System.Drawing.Size(57, 60);
            this.buttonText.TabIndex = 10;
            this.toolTip1.SetToolTip(this.buttonText, "テキスト画面");
            this.buttonText.UseVisualStyleBackColor = false;
            this.buttonText.Click += new System.EventHandler(this.buttonText_Click);
            // 
            // buttonStop
            // 
            this.buttonStop.AccessibleName = "停止";
            this.buttonStop.FlatAppearance.BorderSize = 0;
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonStop.Image = global::JukeDoX.Properties.Resources.ImageStop;
            this.buttonStop.Location = new System.Drawing.Point(249, 279);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(56, 30);
            this.buttonStop.TabIndex = 16;
            this.toolTip1.SetToolTip(this.buttonStop, "停止");
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.AccessibleName = "再生";
            this.buttonPlay.FlatAppearance.BorderSize = 0;
            this.buttonPlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPlay.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPlay.ForeColor = System.Drawing.Color.Black;
            this.buttonPlay.Image = global::JukeDoX.Properties.Resources.ImagePlay;
            this.buttonPlay.Location = new System.Drawing.Point(194, 279);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(56, 30);
            this.buttonPlay.TabIndex = 15;
            this.buttonPlay.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.toolTip1.SetToolTip(this.buttonPlay, "再生");
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // buttonChangeListView
            // 
            this.buttonChangeListView.AccessibleName = "プレイリスト表示切り替え";
            this.buttonChangeListView.Image = global::JukeDoX.Properties.Resources.ImagePlayListTitle;
            this.buttonChangeListView.Location = new System.Drawing.Point(237, 331);
            this.buttonChangeListView.Name = "buttonChangeListView";
            this.buttonChangeListView.Size = new System.Drawing.Size(90, 21);
            this.buttonChangeListView.TabIndex = 21;
            this.toolTip1.SetToolTip(this.buttonChangeListView, "プレイリスト表示切り替え");
            this.buttonChangeListView.UseVisualStyleBackColor = true;
            this.buttonChangeListView.Click += new System.EventHandler(this.buttonChangeListView_Click);
            // 
            // timerActivationForm
            // 
            this.timerActivationForm.Interval = 1000;
            this.timerActivationForm.Tick += new System.EventHandler(this.timerActivationForm_Tick);
            // 
            // labelParagraph
            // 
            this.labelParagraph.AutoSize = true;
            this.labelParagraph.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelParagraph.ForeColor = System.Drawing.Color.White;
            this.labelParagraph.Location = new System.Drawing.Point(36, 142);
            this.labelParagraph.Name = "labelParagraph";
            this.labelParagraph.Size = new System.Drawing.Size(88, 16);
            this.labelParagraph.TabIndex = 3;
            this.labelParagraph.Text = "見出し名(&P)";
            // 
            // labelReadingText
            // 
            this.labelReadingText.AutoSize = true;
            this.labelReadingText.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelReadingText.ForeColor = System.Drawing.Color.White;
            this.labelReadingText.Location = new System.Drawing.Point(36, 189);
            this.labelReadingText.Name = "labelReadingText";
            this.labelReadingText.Size = new System.Drawing.Size(87, 16);
            this.labelReadingText.TabIndex = 7;
            this.labelReadingText.Text = "読み上げ(&R)";
            // 
            // timerWaitPlay
            // 
            this.timerWaitPlay.Interval = 200;
            this.timerWaitPlay.Tick += new System.EventHandler(this.timerWaitPlay_Tick);
            // 
            // contextMenuStripForm
            // 
            this.contextMenuStripForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Paste2});
            this.contextMenuStripForm.Name = "contextMenuStripForm";
            this.contextMenuStripForm.Size = new System.Drawing.Size(134, 26);
            // 
            // ToolStripMenuItem_Paste2
            // 
            this.ToolStripMenuItem_Paste2.Name = "ToolStripMenuItem_Paste2";
            this.ToolStripMenuItem_Paste2.Size = new System.Drawing.Size(133, 22);
            this.ToolStripMenuItem_Paste2.Text = "貼り付け(&P)";
            this.ToolStripMenuItem_Paste2.Click += new System.EventHandler(this.ToolStripMenuItem_Paste2_Click);
            // 
            // timerLatestVersionCheck
            // 
            this.timerLatestVersionCheck.Interval = 2000;
            this.timerLatestVersionCheck.Tick += new System.EventHandler(this.timerLatestVersionCheck_Tick);
            // 
            // timerStartup
            // 
            this.timerStartup.Interval = 200;
            this.timerStartup.Tick += new System.EventHandler(this.timerStartup_Tick);
            // 
            // timerTrialFinish
            // 
            this.timerTrialFinish.Tick += new System.EventHandler(this.timerTrialFinish_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(223)))), ((int)(((byte)(233)))));
            this.pictureBox1.Location = new System.Drawing.Point(371, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(273, 19);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBoxBackground
            // 
            this.pictureBoxBackground.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxBackground.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBackground.Image")));
            this.pictureBoxBackground.Location = new System.Drawing.Point(-1, 24);
            this.pictureBoxBackground.Name = "pictureBoxBackground";
            this.pictureBoxBackground.Size = new System.Drawing.Size(700, 585);
            this.pictureBoxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBackground.TabIndex = 27;
            this.pictureBoxBackground.TabStop = false;
            // 
            // timerDongle
            // 
            this.timerDongle.Interval = 10000;
            this.timerDongle.Tick += new System.EventHandler(this.timerDongle_Tick);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(694, 606);
            this.ContextMenuStrip = this.contextMenuStripForm;
            this.Controls.Add(this.buttonChangeListView);
            this.Controls.Add(this.buttonPlaylist);
            this.Controls.Add(this.buttonMenuHide);
            this.Controls.Add(this.labelChapter);
            this.Controls.Add(this.buttonShuffle);
            this.Controls.Add(this.buttonRepeat);
            this.Controls.Add(this.buttonMaxUp);
            this.Controls.Add(this.labelChapterString);
            this.Controls.Add(this.buttonMaxDown);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.trackBarSpeed);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.buttonDeleteFile);
            this.Controls.Add(this.buttonRecParagraph);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelTimeString);
            this.Controls.Add(this.buttonRecFile);
            this.Controls.Add(this.textBoxReadingText);
            this.Controls.Add(this.textBoxParagraphName);
            this.Controls.Add(this.listBoxParagraph);
            this.Controls.Add(this.progressBarTime);
            this.Controls.Add(this.listBoxFile);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.menuStripMain);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonText);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.buttonPlay);
            this.Controls.Add(this.pictureBoxBackground);
            this.Controls.Add(this.labelReadingText);
            this.Controls.Add(this.labelParagraph);
            this.Controls.Add(this.labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripMain;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "JukeDoX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).EndInit();
            this.contextMenuStripParagraph.ResumeLayout(false);
            this.contextMenuStripFile.ResumeLayout(false);
            this.contextMenuStripForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackground)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStripMain;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_AddFolder;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CreateNewText;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Paste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_OpenPlayList;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SavePlayList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Quit;
        private System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Settings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReadTitle;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_DeleteRuby;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_UserDic;
        private System.Windows.Forms.ToolStripMenuItem ControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Play;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PrevFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NextFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PrevParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_NextParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Rec;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RecFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RecParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RecPerCell2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SplitRec3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem リピートToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RepeatOff;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RepeatOne;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RepeatAll;
        private System.Windows.Forms.ToolStripMenuItem シャッフルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ShuffleOff;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ShuffleOn;
        private System.Windows.Forms.ToolStripMenuItem ViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_TextForm;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayListForm;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ViewFileNameOnPlayList;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SizeChange;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_UpdateCheck;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_JukeDoX;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_About;
        public System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Activation;
        private System.Windows.Forms.ProgressBar progressBarTime;
        public System.Windows.Forms.Timer timerPlay;
        public System.Windows.Forms.TrackBar trackBarSpeed;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Timer timerTitleWait;
        private System.Windows.Forms.Label labelTimeString;
        public System.Windows.Forms.ListBox listBoxParagraph;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_PlayParagraph;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RecPerCell;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SplitRec2;
        private System.Windows.Forms.TextBox textBoxParagraphName;
        public System.Windows.Forms.ListBox listBoxFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Property;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ModifyText;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SplitRec;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.TextBox textBoxReadingText;
        private System.Windows.Forms.SaveFileDialog saveFileDialogRec;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogRec;
        private System.Windows.Forms.Label labelChapterString;
        private System.Windows.Forms.Label labelChapter;
        private System.Windows.Forms.OpenFileDialog openFileDialogAddFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogAddFolder;
        private System.Windows.Forms.Button buttonMenuHide;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonPlaylist;
        private System.Windows.Forms.Button buttonShuffle;
        private System.Windows.Forms.Button buttonRepeat;
        private System.Windows.Forms.Button buttonMaxUp;
        private System.Windows.Forms.Button buttonMaxDown;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDeleteFile;
        private System.Windows.Forms.Button buttonRecParagraph;
        private System.Windows.Forms.Button buttonRecFile;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonText;
        public System.Windows.Forms.Button buttonStop;
        public System.Windows.Forms.Button buttonPlay;
        private System.Windows.Forms.Button buttonChangeListView;
        private System.Windows.Forms.Timer timerActivationForm;
        private System.Windows.Forms.Label labelParagraph;
        private System.Windows.Forms.Label labelReadingText;
        public System.Windows.Forms.Timer timerWaitPlay;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForm;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Paste2;
        private System.Windows.Forms.Timer timerLatestVersionCheck;
        private System.Windows.Forms.Timer timerStartup;
        private System.Windows.Forms.Timer timerTrialFinish;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxBackground;
        private System.Windows.Forms.Timer timerDongle;
    }
}
