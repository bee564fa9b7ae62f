/*
 * Collects the program's fixed values as static members of nested sealed classes. Application
 * holds the version, product names, file names, registry and data-folder paths, trial texts and
 * accepted file extensions. Filter holds file-dialog filter strings, Setting holds default voice
 * values, Message holds custom window-message IDs, and ProcessResult reports the outcome of a text
 * conversion. None of these values change at run time. The only work done is the string joining
 * and folder lookups that happen when Application's static fields first initialize.
 */
using System;

namespace JukeDoX.Settings
{
    /// <summary>
    /// Defines holds only nested types and constants and has no instance state of its own.
    /// </summary>
    public class Defines
    {
        public Defines()
        {
        }

        // アプリケーションの設定
        public sealed class Application
        {
            public Application()
            { }

            // バージョン
            public static readonly int Version = 120;
            /// <summary>
            /// Static initializers run in the order they are written, so VersionString must stay
            /// above ProductName. If it were declared later, ProductName would read null and become
            /// "JukeDoX ver." followed directly by the suffix. Keep Version (120) and VersionString
            /// ("1.2.0") in step when changing either one.
            /// </summary>
            public static readonly string VersionString = "1.2.0";

            // 製品名
            public static readonly string ProductName = "JukeDoX ver." + VersionString + " <法人向け>";
            /// <summary>
            /// This is the same product name with the version left out.
            /// </summary>
            public static readonly string ProductNameShort = "JukeDoX <法人向け>";

            // リダイレクターファイル名
            public static readonly string Redirector = "JukeDoXext.exe";

            // プレイリストファイル名
            public static readonly string DefaultPlayList = "Default.jpl";
            /// <summary>
            /// This is a bare file name with no folder part.
            /// </summary>
            public static readonly string TemporaryFile = "JDXTemp2450333.txt";
            public static readonly string TemporaryName = "<貼り付け文書>";

            // シリアルナンバー
            public static readonly string[] ValidSerial = {
                "SERIAL01",
                "SERIAL02",
                "SERIAL03",
                "SERIAL04",
                "SERIAL05",
                "SERIAL06",
                "SERIAL07",
                "SERIAL08",
                "SERIAL09",
                "SERIAL10",
                "SERIAL11",
                "SERIAL12",
                "SERIAL13",
                "SERIAL14",
                "SERIAL15",
                "SERIAL16",
                "SERIAL17",
                "SERIAL18",
                "SERIAL19",
                "SERIAL20",
                "SERIAL21",
                "SERIAL22",
                "SERIAL23",
                "SERIAL24",
                "SERIAL25",
                "SERIAL26",
                "SERIAL27",
                "SERIAL28",
                "SERIAL29",
                "SERIAL30",
                "SERIAL31",
                "SERIAL32",
                "SERIAL33",
                "SERIAL34",
                "SERIAL35",
                "SERIAL36",
                "SERIAL37",
                "SERIAL38",
                "SERIAL39",
                "SERIAL40",
                "SERIAL41",
                "SERIAL42",
                "SERIAL43",
                "SERIAL44",
                "SERIAL45",
                "SERIAL46",
                "SERIAL47",
                "SERIAL48",
                "SERIAL49",
                "SERIAL50",
            };

            // プロテクト情報ファイル
            public static readonly string InfoDll = "info.dll";

            // 暗号化キー
            public static readonly string EncodeKey = "ENCODE_KEY_PLACEHOLDER";

            public static readonly int Rockey2UID = -84597799;
                
            // レジストリ
            public static readonly string RegKey = @"Software\Cydevex\JukeDoX";
            /// <summary>
            /// RegKey is a relative path with no hive, so the code that opens it decides which root
            /// key it sits under. RegName is the value name read under that key.
            /// </summary>
            public static readonly string RegName = @"Data";

            // アプリケーションデータ
            public static readonly string VoiceApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Cydevex\JukeDoX";
            /// <summary>
            /// Each path is resolved once, when the class initializes, by appending a fixed
            /// subfolder to the folder returned by GetFolderPath. AppDataPath points into the
            /// per-user ApplicationData folder.
            /// </summary>
            public static readonly string AppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Cydevex\JukeDoX";
            /// <summary>
            /// CommonAppDataPath is machine-wide and holds the same string as VoiceApplicationData.
            /// </summary>
            public static readonly string CommonAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Cydevex\JukeDoX";

            // 体験版
            public static readonly string TrialMessage_E = "This file was created by Juke DoX. ";
            /// <summary>
            /// The Japanese trial message is the counterpart of TrialMessage_E.
            /// </summary>
            public static readonly string TrialMessage_J = "これは、ジュークドックスで作成された音声です。。。";
            /// <summary>
            /// The three limit texts all state a 30-character and a five-item limit. They differ
            /// only in the unit counted: chapters here, cells in TrialLimit2 and divisions in
            /// TrialLimit3. These limits are only text here and are not enforced by this class.
            /// </summary>
            public static readonly string TrialLimit1 = "体験版では、先頭から30文字のみ録音され、チャプターの録音は5個までとなります。";
            public static readonly string TrialLimit2 = "体験版では、先頭から30文字のみ録音され、セルの録音は5個までとなります。";
            public static readonly string TrialLimit3 = "体験版では、先頭から30文字のみ録音され、分割数は5個までとなります。";

            /// <summary>
            /// The entries are lower-case and include the leading dot. An exact lookup such as
            /// Array.IndexOf would miss ".DOCX", so an extension must be lower-cased before it is
            /// compared against this list.
            /// </summary>
            public static readonly string[] ValidExtensions ={
                ".docx",
                ".docm",

                ".xlsx",
                ".xlsm",

                ".pptx",
                ".pptm",

                ".doc",
                ".xls",
                ".ppt",

                ".txt",
                ".rtf",

                ".sxw",
                ".sxc",
                ".sxi",
                ".sxd",

                ".odt",
                ".ods",
                ".odp",
                ".odg",

                ".jaw",
                ".jtw",
                ".jbw",
                ".juw",
                ".jfw",
                ".jvw",
                ".jtd",
                ".jtt",

                ".oas",
                ".oa2",
                ".oa3",

                ".bun",

                ".wj2",
                ".wj3",
                ".wk3",
                ".wk4",
                ".123",

                ".wri",

                ".pdf",

                ".mht",
                ".htm",
                ".html",

                ".eml",
            };

            // 隠し機能用のLabelコントロール最大文字数（日本語時）
            public static readonly int MaxSentenceWordsOfRecText = 256;
            // 英語名解析時削除文字制御
            public static readonly string ExplodeWordOnEnglishStringCheck = "’|　|！|？";
        }

		// ファイルフィルタの定義
		public sealed class Filter
		{
            public Filter()
            {
            }

			// すべて
			public static readonly string All = "すべてのファイル(*.*)|*.*";

			// Microsoft Office 2007
			public static readonly string Word2007 = "Word2007文書(*.docx;*.docm)|*.docx;*.docm";
			/// <summary>
			/// Each filter is a "description|patterns" pair in the form the WinForms file dialogs
			/// expect, with multiple patterns joined by semicolons. Pairs can be chained with
			/// another "|": for example, Text + "|" + All gives a dialog with two entries.
			/// </summary>
			public static readonly string Excel2007 = "Excel2007文書(*.xlsx;*.xlsm)|*.xlsx;*.xlsm";
            public static readonly string PPT2007 = "PopwerPoint2007文書(*.pptx;*.pptm)|*.pptx;*.pptm";
			/// <summary>
			/// This filter is the union of the Word, Excel and PowerPoint 2007 patterns above it.
			/// </summary>
			public static readonly string Office2007 = "Microsoft Office 2007(*.docx;*.docm;*.xlsx;*.xlsm;*.pptx;*.pptm)|*.docx;*.docm;*.xlsx;*.xlsm;*.pptx;*.pptm";

			// Microsoft Office
			public static readonly string Office = "Microsoft Office(*.doc;*.xls;*.ppt)|*.doc;*.xls;*.ppt";

			// その他
			public static readonly string Text = "テキスト文書(*.txt)|*.txt";
			public static readonly string RichText = "リッチテキスト(*.rtf)|*.rtf";
			public static readonly string PDF = "PDF(*.pdf)|*.pdf";
			public static readonly string Web = "Webファイル(*.html;*.mht)|*.html;*.mht";
			public static readonly string Outlook = "Outlook Express(*.eml)|*.eml";
			public static readonly string OpenOffice = "OpenOffice.org(*.sxw;*.sxc;*.sxi;*.sxd)|*.sxw;*.sxc;*.sxi;*.sxd";
			/// <summary>
			/// These patterns match the same four extensions listed for OpenDocument in
			/// Application.ValidExtensions.
			/// </summary>
			public static readonly string OpenDocument = "Open Document(*.odt;*.ods;*.odp;*.odg)|*.odt;*.ods;*.odp;*.odg";

			// 日本語ワープロ
			public static readonly string Ichitaro = "一太郎(*.jaw;*.jtw;*.jbw;*.juw;*.jfw;*.jvw;*.jtd;*.jtt)|*.jaw;*.jtw;*.jbw;*.juw;*.jfw;*.jvw;*.jtd;*.jtt";
			public static readonly string OASYS = "OASYS(*.oas;*.oa2;*.oa3)|*.oas;*.oa2;*.oa3";
			public static readonly string Matsu = "新松(*.bun)|*.bun";
            public static readonly string Lotus123 = "Lotus 123(*.wj2;*.wj3;*.wk3;*.wk4;*.123)|*.wj2;*.wj3;*.wk3;*.wk4;*.123";
            public static readonly string Writer = "Windows Write(*.wri)|*.wri";

			// 全対応ファイル
			public static readonly string AllSupport = "すべての対応形式|*.docx;*.docm;*.xlsx;*.xlsm;*.pptx;*.pptm;*.doc;*.xls;*.ppt;*.txt;*.rtf;*.pdf;*.html;*.mht;*.eml;*.sxw;*.sxc;*.sxi;*.sxd;*.odt;*.ods;*.odp;*.odg;*.jaw;*.jtw;*.jbw;*.juw;*.jfw;*.jvw;*.jtd;*.jtt;*.oas;*.oa2;*.oa3;*.bun;*.wj2;*.wj3;*.wk3;*.wk4;*.123;*.wri";

            // ファイルセット
            public static readonly string PlayList = "プレイリスト形式(*.jpl)|*.jpl";
            /// <summary>
            /// Each of these filters has a single pattern, so a dialog using one of them alone
            /// offers exactly one file type.
            /// </summary>
            public static readonly string Wave = "Waveファイル(*.wav)|*.wav";
            public static readonly string WMA = "WMAファイル(*.wma)|*.wma";
            public static readonly string CSV = "CSVデータ(*.csv)|*.csv";
            /// <summary>
            /// Unlike Word2007, this filter offers only .docx, so .docm is not one of the choices.
            /// </summary>
            public static readonly string Word2007Save = "Word2007文書(*.docx)|*.docx";
        }

        // 音声の設定
        public sealed class Setting
        {
            // 速度
            public static readonly int Speed = 6;

            // 声の高さ
            public static readonly int Pitch = 5;

            // 抑揚
            public static readonly int Intonation = 5;

            // 音量
            public static readonly int Volume = 8;
        }

        // カスタムウィンドウメッセージ
        public sealed class Message
        {
            /// <summary>
            /// All of these IDs lie in the 0x8000–0xBFFF WM_APP range that Windows leaves for
            /// application-private messages. Because they are const, their values are compiled into
            /// the calling code, so changing one means rebuilding every caller. The value 0x8FF1 is
            /// not assigned.
            /// </summary>
            public const int WM_SPEECH_DONE = 0x8FF0;		// 読み上げ完了
            public const int WM_WAVEFILE_DONE = 0x8FF2;		// Wave録音完了
            public const int WM_WAVEFILE_FAIL = 0x8FF3;		// Wave録音失敗
            public const int WM_WAVEFILE_PROGRESS = 0x8FF4;	// Wave録音進捗表示
            public const int WM_SPEECH_START = 0x8FF5;		// 読み上げ開始
            /// <summary>
            /// This ID is distinct from WM_WAVEFILE_DONE, so a receiver can handle the two
            /// completion messages separately.
            /// </summary>
            public const int WM_WAVEFILE_DONE_SAPI = 0x8FF6;	// Wave録音完了(SAPI)

            public Message() { }
        }

        // テキスト変換の処理結果
        public enum ProcessResult
        {
            /// <summary>
            /// The explicit values make the int form stable: for example, (int)ProcessResult.CANCEL
            /// is always 2.
            /// </summary>
            OK = 0,		// 成功
            FAIL = 1,	// 失敗
            CANCEL = 2,	// キャンセル
        }
    }
}
