/*
 * Main player window that opens documents, keeps the shared playback state in playing, and reads
 * text aloud through a VoiceControl instance. The constructor loads the settings and creates the
 * voice engine. Load then applies those settings to controls and checks registration, and the
 * first idle pass starts the startup timers, whose tick loads the playlist and any command-line
 * files. FileOpen fills either this form's list or the play-list form's list, and the same
 * HalfWindow test recurs wherever controls are chosen. VoiceOutput, VoicePause, VoiceResume and
 * VoiceStop move playing.nPlayingFlag between Playing, Pause and Stop while starting or stopping
 * timerPlay and the stopwatch together; many methods reach the text, settings and play-list forms
 * through baseForm, so it has to be assigned before they run.
 */
using System;
using System.Collections;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Security.Principal;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using JukeDoX.Settings;
using static JukeDoX.Settings.Defines;
using JukeDoX.Functions;
using JukeDoX.Properties;
using JukeDoX.VoiceClasses;
using System.Runtime;
using AppDefines = JukeDoX.Settings.Defines.Application;

namespace JukeDoX.Forms
{
    public partial class MainForm : Form
    {
        #region 変数宣言
        //OpenXML変数
        public OpenXMLControl openxml;
        //読み上げ制御変数
        public VoiceControl vc;
        //音声設定用変数
        public VoiceSetting voice_setting;
        //保存用設定変数
        public SaveSettings save_setting;
        //アプリケーション設定変数
        public ApplicationSetting app_setting;
        //各フォーム変数
        public BaseForm baseForm;
        //音声出力状態管理変数
        public Playing playing;
        //出力文字数計算用ストップウォッチ変数
        public Stopwatch sw;
        //テキスト出力用スレッド
        public Thread xdoc2txtThread;
        //テキスト出力中判別変数
        public bool xdoc2txtRunning;
        private bool xdoc2txtGetTextOnly = false;
        //録音中フラグ
        public bool bRecFlag;
        public bool bRecMulti;
        public bool bRecFailed;
        private int nowSelectedParagraphIndexCount;

        //OpenXML→TextOut中に弾かれた対象記録用
        private string xdoc2txtFileName = "";
        /// <summary>
        /// Starts at -1, outside any valid list index, alongside the empty file name above.
        /// </summary>
        private int xdoc2txtIndex = -1;
        //フォーム上にあるリストの選択ファイルが変更されていないかどうか
        private int nowSelectedFileIndex = -1;
        /// <summary>
        /// Starts at -1, which is not a valid list index, like nowSelectedFileIndex above.
        /// </summary>
        public int nowSelectedParagraphIndex = -1;
        //部分再生終了後読み上げをやめるかどうかのフラグ
        public bool bNotRead = false;

        //フォーム終了許可フラグ
        public bool bForceClose = false;
        //クリックとクリック２回目を速く押してしまった時のフラグ
        public bool bDenyDoubleClick = false;
        private int cursorType;
        //見出し文字列スクロール用フラグ
        private int titleX = 3;
        /// <summary>
        /// MainForm_Load sets this to true when Func.CheckRegistration returns 999.
        /// </summary>
        public bool bActivation = false;
        public bool bRecFlagSAPI = false;

        IntPtr pr =IntPtr.Zero;
        IntPtr NextHandle = IntPtr.Zero;   // クリップボードビューワチェーン内の次のウィンドウのハンドル
        #endregion

        #region メインフォーム定義
        /// <summary>
        /// Order matters here: the three settings objects are created before SpeedAdjustment, which
        /// reads and writes voice_setting, and before VoiceControl, which receives voice_setting.
        /// Reading Handle for VoiceControl also forces the window handle to be created inside the
        /// constructor.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            //ユーザーアプリケーションデータフォルダがなければ作成
            if (!Directory.Exists(AppDefines.AppDataPath))
            {
                Directory.CreateDirectory(AppDefines.AppDataPath);
            }

            //前バージョンデータ引き継ぎ
            System.Configuration.Configuration p_objConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            // The per-user roaming-and-local config path is checked, and
            // Properties.Settings.Default.Upgrade runs only when that file does not exist yet, so
            // an existing user settings file is not passed through Upgrade.
            if (!System.IO.File.Exists(p_objConfig.FilePath))
            {
                Properties.Settings.Default.Upgrade();
            }
            
            //各設定情報の設定を読み出す
            voice_setting = new VoiceSetting();
            save_setting = new SaveSettings();
            app_setting = new ApplicationSetting();
            playing = new Playing();

            SpeedAdjustment();//音声速度の調整

            //VoiceControlクラスのインスタンスを作成
            vc = new VoiceControl(AppDefines.VoiceApplicationData,AppDefines.CommonAppDataPath,Handle, voice_setting,this);

            //読み上げ開始（最初は下駄読みで一瞬出力）
            VoiceClasses.Voice.Start(" ");

            // The stopwatch is only created here. VoiceOutput resets and starts it, VoicePause
            // stops it and VoiceResume starts it again without a reset, so elapsed time keeps
            // adding up across a pause.
            sw = new Stopwatch();
        }

        //クリックウィザード終了判別用
        private void Application_Idle(object sender, EventArgs e)
        {
            // Runs on the first idle pass after MainForm_Load subscribed it. It unsubscribes
            // itself right after starting the three timers, so they are started once rather than
            // on every idle event.
            timerDongle.Start();
            timerStartup.Start();
            timerLatestVersionCheck.Start();
            System.Windows.Forms.Application.Idle -= Application_Idle;

        }
        #endregion

        #region メインフォームイベント
        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // The form is owned by baseForm once shown, so it minimises and stays in front
                // together with that form.
                Owner = baseForm;
            }
        }

        /// <summary>
        /// Applies the saved settings to the controls, restores the window position, and enables or
        /// disables features from the Func.CheckRegistration result, hooking Application_Idle as
        /// the last step.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //メインフォーム見出し
            Text = AppDefines.ProductNameShort;

            //スピードトラックバー変更
            if (voice_setting.so_sapi)
            {
                //SAPIのレンジで見せる
                trackBarSpeed.Minimum = -10;
                trackBarSpeed.Maximum = 10;
                // Value is assigned after Minimum and Maximum; a so_sprate outside -10 to 10 would
                // make the TrackBar throw ArgumentOutOfRangeException.
                trackBarSpeed.Value = voice_setting.so_sprate;
            }
            else
            {
                //FSの内部基準で見せる
                trackBarSpeed.Minimum = 1;
                trackBarSpeed.Maximum = 20;
                // The range 1 to 20 here matches the two bands SpeedAdjustment maps so_basespeed
                // through.
                trackBarSpeed.Value = voice_setting.so_basespeed;
            }

            //リピートとシャッフルボタンの表示を変更
            ImageChangeRepeat();
            ImageChangeShuffle();
            //プレイリスト表示変更
            ImageChangeViewFileName();

            // The two menu check marks simply mirror app_readtitle and app_delete_ruby.
            if (app_setting.app_readtitle)
            {
                ToolStripMenuItem_ReadTitle.Checked = true;
            }
            else
            {
                ToolStripMenuItem_ReadTitle.Checked = false;
            }
            if (app_setting.app_delete_ruby)
            {
                ToolStripMenuItem_DeleteRuby.Checked = true;
            }
            else
            {
                ToolStripMenuItem_DeleteRuby.Checked = false;
            }

            // The saved position is applied only when both coordinates are zero or more; a
            // negative value in either keeps the form's current position.
            if (Properties.Settings.Default.main_left >= 0 && Properties.Settings.Default.main_top >= 0)
            {
                Left = Properties.Settings.Default.main_left;
                Top = Properties.Settings.Default.main_top;
            }

            ChangeWindowSize(app_setting.app_window);

            // Each return value picks one branch. -2 also calls CreateStartupInfo and enables
            // features, -1 disables them through FunctionEnabled(false), and 0 to 30 enables them;
            // these three start timerActivationForm. 999 instead disables the activation menu item
            // and sets bActivation, and any other value changes none of these.
            int p_iOutday = Func.CheckRegistration();
            if (p_iOutday == -2)
            {
                Func.CreateStartupInfo();
                FunctionEnabled(true);
                timerActivationForm.Start();
            }
            else if (p_iOutday == -1)
            {
                FunctionEnabled(false);
                timerActivationForm.Start();
            }
            else if (p_iOutday >= 0 && p_iOutday <= 30)
            {
                FunctionEnabled(true);
                timerActivationForm.Start();
            }
            else if (p_iOutday == 999)
            {
                ToolStripMenuItem_Activation.Enabled = false;

                bActivation = true;

            }

            //システムの立ち上がり判別
            System.Windows.Forms.Application.Idle += Application_Idle;
        }

        #endregion

        #region 起動直後音声再生イベント
        private void timerStartup_Tick(object sender, EventArgs e)
        {

            // The timer is stopped first so the tick body runs once, even though Application_Idle
            // started it.
            timerStartup.Stop();

            // The stored playlist is opened with mode 0 and an empty path into whichever list box
            // the window mode shows.
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                Func.OpenPlayList(listBoxFile, 0, "");
            }
            else
            {
                Func.OpenPlayList(baseForm.playListForm.listBoxFile, 0, "");
            }

            //アプリケーションのパラメータに指定したファイルを開く
            string[] p_arrFile = Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so only entries from index 1 on
            // are treated as files; they are copied down by one position before FileOpen.
            if (p_arrFile.Length >= 2)
            {
                string[] p_strEntry = new string[p_arrFile.Length];
                for (int i = 1; i < p_arrFile.Length; i++)
                {
                    p_strEntry[i - 1] = p_arrFile[i];
                }
                FileOpen(p_strEntry);
            }

            //シャッフルしているか
            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                // Once the startup files are added, the shuffle table is rebuilt so it includes
                // them.
                baseForm.playListForm.MakeShuffleTable();
            }
        }
        #endregion


        #region 起動時停止用ファンクションセットメソッド
        /// <summary>
        /// ウィザード中は起動しないように各機能を停止します
        /// </summary>
        /// <param name="flag"></param>
        public void FunctionEnabled(bool flag)
        {
            // Disabling forces SAPI off, voice 1 and bilingual off, then pushes the FS voice
            // values to vc. Enabling leaves the voice settings untouched, and in both cases the
            // settings form receives the flag. MainForm_Load calls this, so baseForm.settingsForm
            // must exist by then.
            if (!flag)
            {
                voice_setting.so_sapi = false;
                voice_setting.so_voice = 1;
                voice_setting.so_bilingual = false;
                vc.SetFSVoiceSettings(voice_setting.so_sex, voice_setting.so_voice, voice_setting.so_rate, voice_setting.so_speed, voice_setting.so_intonation, voice_setting.so_pitch, voice_setting.so_fast, voice_setting.so_basespeed);
                vc.bilingual = false;
            }

            baseForm.settingsForm.FunctionEnabled(flag);
        }
        #endregion


        //fs読み込みの速さ調整
        public void SpeedAdjustment()
        {
            // so_speed is fixed at 1, and so_fast is derived from so_basespeed in two linear
            // bands. For example, 5 gives 5*0.13+0.5 = 1.15, 9 gives 1.67, 10 gives 10*0.15+1 =
            // 2.5 and 20 gives 4.0.
            voice_setting.so_speed = 1;
            if (voice_setting.so_basespeed < 10)
            {
                //10以下
                voice_setting.so_fast = voice_setting.so_basespeed * 0.13 + 0.5;
            }
            else
            {
                //10以上20以下
                voice_setting.so_fast = voice_setting.so_basespeed * 0.15 + 1;
            }
        }

        //リピートボタンの表示切り替えメソッド
        private void ImageChangeRepeat()
        {
            // RepeatMode.One repeats one item and RepeatMode.All repeats all; any other value is
            // shown as off.
            if (app_setting.app_repeat == (int)RepeatMode.One)
            {
                buttonRepeat.Image = Resources.ImageRepeat1;
                ToolStripMenuItem_RepeatOff.Checked = false;
                ToolStripMenuItem_RepeatOne.Checked = true;
                ToolStripMenuItem_RepeatAll.Checked = false;
            }
            else if (app_setting.app_repeat == (int)RepeatMode.All)
            {
                buttonRepeat.Image = Resources.ImageRepeatAll;
                ToolStripMenuItem_RepeatOff.Checked = false;
                ToolStripMenuItem_RepeatOne.Checked = false;
                ToolStripMenuItem_RepeatAll.Checked = true;
            }
            else
            {
                buttonRepeat.Image = Resources.ImageRepeatOff;
                ToolStripMenuItem_RepeatOff.Checked = true;
                ToolStripMenuItem_RepeatOne.Checked = false;
                ToolStripMenuItem_RepeatAll.Checked = false;
            }
        }

        //シャッフルボタンの表示切り替えメソッド
        private void ImageChangeShuffle()
        {
            // Only ShuffleMode.Shuffle shows the button as on; any other value is shown as off,
            // keeping the button image and both menu checks in step.
            if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
            {
                buttonShuffle.Image = Resources.ImageShuffleOn;
                ToolStripMenuItem_ShuffleOff.Checked = false;
                ToolStripMenuItem_ShuffleOn.Checked = true;
            }
            else
            {
                buttonShuffle.Image = Resources.ImageShuffleOff;
                ToolStripMenuItem_ShuffleOff.Checked = true;
                ToolStripMenuItem_ShuffleOn.Checked = false;
            }
        }

        //リスト表示切り替えボタンの表示切り替えメソッド
        private void ImageChangeViewFileName()
        {
            // Switches which member of each DictionaryEntry item the list box shows: the key when
            // app_view_filename is set and the value otherwise, with the matching button image and
            // menu check.
            if (app_setting.app_view_filename)
            {
                buttonChangeListView.Image = Resources.ImagePlayListFile;
                ToolStripMenuItem_ViewFileNameOnPlayList.Checked = true;

                listBoxFile.DisplayMember = "key";
            }
            else
            {
                buttonChangeListView.Image = Resources.ImagePlayListTitle;
                ToolStripMenuItem_ViewFileNameOnPlayList.Checked = false;

                listBoxFile.DisplayMember = "value";
            }

        }

        #region 文字読み上げメソッド
        /*-------------------------------------------*/
        /* 文字列読み上げメソッド                    */
        /*-------------------------------------------*/
        public void VoiceOutput(string str,int pos,int textPos,int selection)
        {
           // selection 0 reads the whole text from the start and keeps textPos as the caret to
           // restore; PlayMode.Normal reads the selection once and stops; any higher value, such as
           // PlayMode.Loop, keeps reading while a selection continues.
           if (selection > 0)
           {
               //選択範囲読み上げの場合
               Encoding enc = Encoding.GetEncoding("unicode");

               //スライダーのゲージ用に文字数のカウントを行う
               progressBarTime.Maximum = enc.GetByteCount(str);
               // Encoding "unicode" is UTF-16, so the count is two bytes per character; a
               // 100-character text sets both the progress maximum and nProcessingTextSize to 200.
               playing.nProcessingTextSize = enc.GetByteCount(str);
               // For a selection, textPos is kept as the processing offset and nSelectionStart is
               // 0, which is where VoiceStop puts the caret afterwards.
               playing.nProcessingTextPosition = textPos;
               playing.nSelectionStart = 0;

               playing.bPlaySelected = true;
               if(selection == PlayMode.Normal)
               {
                   //選択範囲を読み上げてストップ
                   playing.bPlaySelectedLoop = false;
               }
               else
               {
                   //選択が続く限り停止しない
                   playing.bPlaySelectedLoop = true;
               }
           }
           else
           {
               //全て読み上げの場合
               Encoding enc = Encoding.GetEncoding("unicode");

               //スライダーのゲージ用に文字数のカウントを行う
               progressBarTime.Maximum = enc.GetByteCount(str);
               playing.nProcessingTextSize = enc.GetByteCount(str);
               playing.nProcessingTextPosition = 0;
               // For a whole read the offset starts at 0 and textPos is kept in nSelectionStart,
               // so VoiceStop returns the caret to where reading was started.
               playing.nSelectionStart = textPos;

               playing.bPlaySelected = false;
           }

            playing.playText = str;
            playing.nProcessingPosition = 0;

            // pos must lie between 0 and the new Maximum, or ProgressBar throws
            // ArgumentOutOfRangeException.
            progressBarTime.Value = pos;

            playing.nOldPosition = -1;    //旧ポジション記録用の初期化バリューセット

            int startIndex = 0;
            // The sentences are copied into vc.split_str, and vc.readingPosition is set, before
            // vc.Start(0) is called.
            System.Collections.ArrayList sentences = vc.SplitSentence(playing.playText);
            vc.split_str = new String[sentences.Count];
            int total = 0;
            for (int i = 0; i < sentences.Count; i++)
            {
                vc.split_str[i] = sentences[i].ToString();
                if (textPos > 0 && total <= textPos && selection == 0)
                {
                    total = total + sentences[i].ToString().Length;
                    // Example: sentences of 10, 8 and 12 characters with textPos 15 give running
                    // totals 10 and 18, so startIndex becomes 1, the second sentence. Once the running
                    // total passes textPos the search stops, also when that is the first sentence.
                    if (total > textPos)
                    {
                        startIndex = i;
                    }
                }
            }
            // Reading always starts at sentence startIndex; a selection or a start offset of 0
            // leaves startIndex at 0.
            vc.readingPosition = startIndex;

            vc.Start(0);//読み上げ開始

            // State becomes Playing only after vc.Start; nPause is cleared, and then the visible
            // forms update their enabled state and the text view stops taking focus.
            playing.nPlayingFlag = (int)PlayStatus.Playing;
            playing.nPause = false;

            ControlEnabledWhilePlaying();
            TextViewControlWhilePlaying(true);

            //Button側のImage切り替え
            ChangeControlsWhilePlaying(true);
            //プログレス用タイマー動作開始
            timerPlay.Start();
            //ストップウォッチにより文字送り
            sw.Reset();
            // Calling Reset before Start makes elapsed time count from this read instead of
            // carrying over from an earlier one.
            sw.Start();
        }

        /// <summary>
        /// true shows the pause image, tooltip and menu text, so the play button offers pausing;
        /// false restores the play versions.
        /// </summary>
        public void ChangeControlsWhilePlaying(bool flag)
        {
            if (flag)
            {
                //Button側のImage切り替え
                buttonPlay.Image = Resources.ImagePause;
                toolTip1.SetToolTip(buttonPlay, "一時停止");
                ToolStripMenuItem_Play.Text = "一時停止(&P)";
            }
            else
            {
                //Button側のImage切り替え
                buttonPlay.Image = Resources.ImagePlay;
                toolTip1.SetToolTip(buttonPlay, "再生");
                ToolStripMenuItem_Play.Text = "再生(&P)";
            }
        }

        /// <summary>
        /// While playing, focus is moved from the main text box to the title box before the text
        /// box stops accepting focus; false lets it take focus again.
        /// </summary>
        private void TextViewControlWhilePlaying(bool flag)
        {
            if (flag)
            {
                if (baseForm.textForm.richTextBoxMain.Focused)
                {
                    baseForm.textForm.textBoxTitle.Focus();
                }
                baseForm.textForm.richTextBoxMain.EnableFocus = false;
            }
            else
            {
                baseForm.textForm.richTextBoxMain.EnableFocus = true;
            }
        }
        #endregion

        #region 停止メソッド
        /*-------------------------------------------*/
        /* 再生停止メソッド                          */
        /*-------------------------------------------*/
        public void VoiceStop()
        {
            // The voice is stopped first, then state, progress, text view, buttons, timer and
            // stopwatch are reset. The stopwatch is stopped but not reset here; VoiceOutput resets
            // it at the next read.
            vc.Stop();//読み上げ停止
            //再生停止フラグをON
            playing.nPlayingFlag = (int)PlayStatus.Stop;
            //プログレスバーを00:00に戻す
            progressBarTime.Value = 0;
            //編集可へ
            TextViewControlWhilePlaying(false);
            //ボタンの表示状態変更
            ChangeControlsWhilePlaying(false);
            //プログレス用タイマー動作停止
            timerPlay.Stop();
            //ストップウォッチによる文字送り停止
            sw.Stop();

            // Selecting the whole text sets the background of all of it to GhostWhite, then the
            // caret goes back to nSelectionStart with nothing selected.
            baseForm.textForm.richTextBoxMain.SelectionStart = 0;
            baseForm.textForm.richTextBoxMain.SelectionLength = baseForm.textForm.richTextBoxMain.Text.Length;
            baseForm.textForm.richTextBoxMain.SelectionBackColor = Color.GhostWhite;
            baseForm.textForm.richTextBoxMain.Select(playing.nSelectionStart, 0);

            textBoxReadingText.Text = "";
        }
        #endregion

        #region 一時停止メソッド
        /*-------------------------------------------*/
        /* 一時停止メソッド                          */
        /*-------------------------------------------*/
        public void VoicePause()
        {
            // Unlike VoiceStop, nothing is reset: the progress value and caret stay as they are,
            // and the main text box still refuses focus, so VoiceResume can continue from here.
            vc.Pause();//読み上げ一時停止
            //プログレス用タイマー動作停止
            timerPlay.Stop();
            //ストップウォッチによる文字送り停止
            sw.Stop();
            //再生一時停止フラグをON
            playing.nPlayingFlag = (int)PlayStatus.Pause;
            playing.nPause = false;

            ChangeControlsWhilePlaying(false);
        }
        #endregion

        #region 再生メソッド
        /*-------------------------------------------*/
        /* 再生メソッド                              */
        /*-------------------------------------------*/
        public void VoiceResume()
        {
            // Restarts the voice, timerPlay and the stopwatch without touching progress or
            // position, continuing from where VoicePause left them.
            vc.Resume();//読み上げ再開

            timerPlay.Start();
            //ストップウォッチによる文字送り開始
            sw.Start();
                
            //再生状態フラグをON
            playing.nPlayingFlag = (int)PlayStatus.Playing;

            ChangeControlsWhilePlaying(true);
        }
        #endregion

        #region ドラッグ＆ドロップイベント
        /*-------------------------------------------*/
        /* ドラッグ＆ドロップイベント                */
        /*-------------------------------------------*/
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            // A drop of exactly one .jpl file is loaded as a playlist with mode 2 into the list
            // box for the current window mode. Anything else, including several files or folders,
            // goes to FileOpen.
            string[] p_arrFile = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (p_arrFile.Length == 1 && Path.GetExtension(p_arrFile[0]) == ".jpl")
            {
                if (app_setting.app_window == (int)WindowType.HalfWindow)
                {
                    Func.OpenPlayList(listBoxFile, 2, p_arrFile[0]);
                }
                else
                {
                    Func.OpenPlayList(baseForm.playListForm.listBoxFile, 2, p_arrFile[0]);
                }
            }
            else
            {
                FileOpen(p_arrFile);
            }


        }


        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //ドラッグされたファイル名の取得
                string[] p_arrDroppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (p_arrDroppedFiles.Length > 0)
                {
                    foreach (string p_strFileName in p_arrDroppedFiles)
                    {
                        // A folder and a single playlist are always accepted as a drop target. A file
                        // is accepted only when its extension exactly matches a listed one, so the
                        // case must match.
                        if (Directory.Exists(p_strFileName) || (p_arrDroppedFiles.Length == 1 && Path.GetExtension(p_strFileName) == ".jpl"))
                        {
                            e.Effect = DragDropEffects.Copy;
                            return;
                        }
                        foreach (string exts in AppDefines.ValidExtensions)
                        {
                            if (Path.GetExtension(p_strFileName) == exts)
                            {
                                e.Effect = DragDropEffects.Copy;
                                return;
                            }
                        }
                    }
                }
            }
            // Reached when there is no file-drop data, the list is empty or no entry qualifies, so
            // the drop is refused.
            e.Effect = DragDropEffects.None;
        }
        #endregion

        #region ファイルオープンメソッド
        /*-------------------------------------------*/
        /* ファイルオープンメソッド                  */
        /*-------------------------------------------*/
        public void FileOpen(string file)
        {
            // Wraps a single path in a one-element array for the array overload.
            string[] p_arrFile = new string[1];//配列のサイズを指定
            p_arrFile[0] = file;

            FileOpen(p_arrFile);
        }
        /// <summary>
        /// Builds a FileList from the given paths and shows the modal processing form while it
        /// works, then appends its entries to the list for the current window mode. Keys of items
        /// already in that list are passed to FileList first.
        /// </summary>
        public void FileOpen(string[] files)
        {
            ListBox p_ListTemp;
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                p_ListTemp = listBoxFile;
            }
            else
            {
                p_ListTemp = baseForm.playListForm.listBoxFile;
            }
            // The count before adding is kept so the first new item can be selected later; with 4
            // existing items, index 4 is selected.
            int p_iOldItemCount = p_ListTemp.Items.Count;

            using (FileList flist = new FileList(files))
            {
                flist.mainForm = this; 
                flist.baseForm = baseForm;

                foreach (DictionaryEntry ent in p_ListTemp.Items)
                {
                    flist.existsFiles.Add(ent.Key.ToString());

                }

                // The processing form is created here only when baseForm.processingForm is null;
                // otherwise the existing one is reused.
                if (baseForm.processingForm == null)
                {
                    baseForm.processingForm = new ProcessingForm();
                }

                // CreateList is called before the modal dialog is shown, and ShowDialog blocks
                // until it closes. The form's controls are disabled for that whole time, whether
                // it ends with OK or Cancel.
                flist.CreateList();

                //ボタンを無効にする
                SetFormEnabled(false,this);

                baseForm.processingForm.Owner = this;
                baseForm.processingForm.parentPoint = new Point(Left, Top);
                baseForm.processingForm.mode = ProcessingMode.FileOpen;
                // On Cancel the worker is asked to end, and the UI thread pumps messages with
                // DoEvents until fileopenThread is no longer alive, before the list is read below.
                if (baseForm.processingForm.ShowDialog() == DialogResult.Cancel)
                {
                    flist.KillProcess();
                    while (flist.fileopenThread.IsAlive)
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                }

                //ボタンを有効にする状態に戻す
                SetFormEnabled(true, this);
                
                //リストボックスアイテムの再セット
                int p_iAddedCount = 0;
                // Whatever GetList returns is appended, also after a cancel, and p_iAddedCount
                // counts those items.
                foreach (DictionaryEntry ent2 in flist.GetList())
                {
                    p_ListTemp.Items.Add(ent2);
                    p_iAddedCount++;
                }

                //シャッフルしているか
                if (app_setting.app_shuffle == (int)ShuffleMode.Shuffle)
                {
                    baseForm.playListForm.MakeShuffleTable();
                }
                //再生中でなかったら最初を選択しておく
                if (playing.nPlayingFlag == (int)PlayStatus.Stop)
                {
                    // The first new item is selected only when playback is stopped and something
                    // was added; during playback or pause the selection is left alone.
                    if (p_iAddedCount > 0)
                    {
                        p_ListTemp.SelectedItems.Clear();
                        p_ListTemp.SelectedIndex = p_iOldItemCount;
                    }
                }
            }

            
        }

        /// <summary>
        /// 処理ファイル名をプログレスフォームに出力
        /// </summary>
        /// <param name="fileName"></param>
        public void OutputProcessingDirectory(string fileName)
        {
            // Shows fileName on the processing form, shortened when its UTF-16 byte count is over
            // 60, which means over 30 characters.
            Encoding enc = Encoding.GetEncoding("unicode");

            int p_iFileNameByteCount = enc.GetByteCount(fileName);
            //15.0でフォームが横に拡張されたので30文字にする
            if (p_iFileNameByteCount > 60)
            {
                //全角チェック
                char[] p_chrTemp = fileName.ToCharArray();
                // The 60-unit budget is spent per character, 2 for a character Func.IsZenkaku
                // reports and 1 otherwise. The cut falls at the character that brings the budget
                // to zero or below, and that character is left out.
                int p_iMargin = 60;//残りの表示バイト数
                int p_iCutLength = p_chrTemp.Length;
                for(int i = 0;i<p_chrTemp.Length;i++)
                {
                    if (Func.IsZenkaku((p_chrTemp[i]).ToString()))
                    {
                        p_iMargin = p_iMargin - 2;
                    }
                    else
                    {
                        p_iMargin--;
                    }
                    // Example: 35 characters that each count 2 reach 0 at i = 29, so 29 characters
                    // are kept plus "...". 70 characters that each count 1 reach 0 at i = 59,
                    // keeping 59.
                    if (p_iMargin <= 0)
                    {
                        p_iCutLength = i;
                        break;
                    }
                }
                fileName = fileName.Substring(0, p_iCutLength) + "...";
            }
            // Requires baseForm.processingForm to exist, as FileOpen creates it.
            baseForm.processingForm.labelMain.Text = fileName;
        }

        #endregion

        #region 情報を出力する
        /// <summary>
        /// Fills playing from the open document and shows its title. For OpenXML documents it reads
        /// the title, the paragraph, sheet or slide count and the core properties from openxml;
        /// otherwise it sets only the body and clears the other fields. In both branches the body
        /// comes from the text form, the mode is whole read, the state is Stop and the progress
        /// maximum is the body's UTF-16 byte count.
        /// </summary>
        public void SetMainInformation()
        {
            //最初はタイトル部分を読ませる
            if (playing.bOpenXML)
            {
                // With bOpenXML set but no openxml object, the method returns before changing
                // playing or any control.
                if (openxml == null)
                {
                    return;
                }
                // An empty core Title falls back to GetFileName(1), the same value stored in
                // FileName below.
                if (openxml.GetCoreFileProperties(OpenXMLControl.Title).Length > 0)
                {
                    playing.Title                   = openxml.GetCoreFileProperties(OpenXMLControl.Title);
                }
                else
                {
                    playing.Title                   = openxml.GetFileName(1);
                }

                // Only the three listed file types set ParagraphCount; for any other fileType it
                // keeps its previous value.
                if (openxml.fileType == (int)OpenXMLControl.FILE_TYPE.WORD)
                {
                    playing.ParagraphCount          = openxml.GetParagraphCount();
                }
                else if (openxml.fileType == (int)OpenXMLControl.FILE_TYPE.EXCEL)
                {
                    playing.ParagraphCount          = openxml.GetSheetCountExcel();
                }
                else if (openxml.fileType == (int)OpenXMLControl.FILE_TYPE.POWERPOINT)
                {
                    playing.ParagraphCount          = openxml.GetSlideCountPPT();
                }

                playing.Body                        = baseForm.textForm.richTextBoxMain.Text;
                playing.ParagraphIndex              = 0;
                playing.ParagraphName               = "";
                playing.FileName                    = openxml.GetFileName(1);
                playing.FileNameWithPath            = openxml.GetFileName(0);
                playing.FileNameExtension           = Path.GetExtension(openxml.GetFileName(1));
                playing.Subject                     = openxml.GetCoreFileProperties(OpenXMLControl.Subject);
                playing.Creator                     = openxml.GetCoreFileProperties(OpenXMLControl.Creator);
                playing.Description                 = openxml.GetCoreFileProperties(OpenXMLControl.Description);
                playing.PlayMode                    = (int)TypeMode.wholeRead;
                playing.nPlayingFlag                = (int)PlayStatus.Stop;
                playing.nOldPosition                = -1;

                Encoding p_objEncoding = Encoding.GetEncoding("unicode");
                progressBarTime.Maximum             = p_objEncoding.GetByteCount(playing.Body);
                progressBarTime.Value               = 0;
                playing.nProcessingTextSize           = p_objEncoding.GetByteCount(playing.Body);

            }
            else
            {
                // Title and the file name fields are not assigned in this branch, so the display
                // below shows whatever playing.Title already holds.
                playing.Body                        = baseForm.textForm.richTextBoxMain.Text;
                playing.Subject                     = "";
                playing.Creator                     = "";
                playing.Description                 = "";
                playing.PlayMode                    = (int)TypeMode.wholeRead;
                playing.nPlayingFlag                = (int)PlayStatus.Stop;
                playing.ParagraphCount              = 0;
                playing.ParagraphIndex              = 0;
                playing.ParagraphName               = "";
                playing.nOldPosition                  = -1;

                Encoding p_objEncoding = Encoding.GetEncoding("unicode");
                progressBarTime.Maximum             = p_objEncoding.GetByteCount(playing.Body);
                progressBarTime.Value               = 0;
                playing.nProcessingTextSize           = p_objEncoding.GetByteCount(playing.Body);
            }

            // HalfWindow shows the information in this form's text boxes, with labelChapter as
            // index / count, which is 0 / count after this method. Otherwise the title is painted
            // into pictureBox1 at x 3, the same start value as titleX, and timerTitleWait is
            // started.
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                textBoxTitle.Text = playing.Title;
                textBoxParagraphName.Text = playing.ParagraphName;
                textBoxReadingText.Text = "";
                labelChapter.Text = playing.ParagraphIndex.ToString() + " / " + playing.ParagraphCount.ToString();
            }
            else
            {
                using (Graphics p_imageG = pictureBox1.CreateGraphics())
                using (SolidBrush backBrush = new SolidBrush(Color.FromArgb(200, 220, 227)), textBrush = new SolidBrush(Color.Black))
                {
                    p_imageG.FillRectangle(backBrush,0,0,pictureBox1.Width,pictureBox1.Height);
                    p_imageG.DrawString(playing.Title, Font, textBrush, new PointF(3, 3));
                }
                timerTitleWait.Start();
            }
            baseForm.textForm.textBoxTitle.Text = playing.Title;
        }

        /// <summary>
        /// playing.Clear runs first. Then the controls for the current window mode and the text
        /// form are emptied, and the text form's two modify buttons are disabled.
        /// </summary>
        public void ClearInformation()
        {
            //0.4.5cで内部の文字数とパラグラフ数を初期化する。
            playing.Clear();

            //変数
            if (app_setting.app_window == (int)WindowType.HalfWindow)
            {
                textBoxTitle.Text = "";
                textBoxParagraphName.Text = "";
                textBoxReadingText.Text = "";
                labelTime.Text = "00:00";
                labelChapter.Text = "0 / 0";
                listBoxParagraph.Items.Clear();
            }
            else
            {
                labelTime.Text = "00:00";
                baseForm.playListForm.listBoxParagraph.Items.Clear();
            }
            progressBarTime.Value = 0;
            baseForm.textForm.textBoxTitle.Text = "";
            baseForm.textForm.richTextBoxMain.Text = "";
            baseForm.textForm.buttonModifyDocx.Enabled = false;
            baseForm.textForm.buttonModifyText.Enabled = false;
        }

        /// <summary>
        /// Sets playing up to read one paragraph given as str. ParagraphIndex and ParagraphName are
        /// only read here, not set, and this form's text box and label are updated regardless of
        /// window mode.
        /// </summary>
        public void SetParagraphInformation(string str)
        {
            playing.Body = str;
            playing.PlayMode = (int)TypeMode.paragraphRead;
            playing.nPlayingFlag = (int)PlayStatus.Stop;

            Encoding p_objEncoding = Encoding.GetEncoding("unicode");
            progressBarTime.Maximum = p_objEncoding.GetByteCount(playing.Body);
            progressBarTime.Value = 0;
            playing.nProcessingTextSize = p_objEncoding.GetByteCount(playing.Body);
            textBoxParagraphName.Text = playing.ParagraphName;
            // The index is shown one-based: index 2 with 5 paragraphs shows "3 / 5".
            labelChapter.Text = (playing.ParagraphIndex + 1).ToString() + " / " + playing.ParagraphCount.ToString();

        }
        #endregion

        #region 再生中の挙動(他のフォームのコントロール)
        /// <summary>
        /// Only forms that are currently visible are told to refresh their enabled state; hidden
        /// ones are skipped.
        /// </summary>
        private void ControlEnabledWhilePlaying()
        {
            if (baseForm.settingsForm.Visible)
            {
                baseForm.settingsForm.UpdateEnabled();
            }
            if (baseForm.textForm.Visible)
            {
                baseForm.textForm.UpdateEnabled();
            }
        }

        #endregion

    }
}
