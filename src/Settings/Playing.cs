/*
 * Holds the mutable state of the document being read, along with the enums and constant classes
 * that give meaning to its integer fields and to other forms' mode values. Playing exposes plain
 * public fields. Clear resets the texts, counts and positions, but leaves nPlayingFlag, PlayMode,
 * fileType, nPause and the other bool flags as they are, so code loading a new document must set
 * those itself.
 */
namespace JukeDoX.Settings
{
    /// <summary>
    /// The state of the document being read: its information, its text and the reading position.
    /// </summary>
    public class Playing
    {
        public int nPlayingFlag;            // PlayStatus
        public int nProcessingTextSize;
        public int nProcessingTextPosition;
        public int nProcessingPosition;
        public int nSelectionStart;
        public int nOldPosition;            // -1:なし
        public int ParagraphIndex;
        public int ParagraphCount;
        public int PlayMode;                // TypeMode
        /// <summary>
        /// Starts at -1 from its initializer. Clear does not reset it, so it keeps the previous
        /// file's type across Clear calls.
        /// </summary>
        public int fileType = -1;           // OpenXMLControl.FILE_TYPE (-1:その他)
        public bool nPause;
        public bool bOpenXML;
        public bool bPlaySelected;
        public bool bPlaySelectedLoop;
        public string strOldProcessingText;
        public string playText;
        public string Body;
        public string Title;
        public string Subject;
        public string Creator;
        public string Description;
        public string FileName;
        public string FileNameWithPath;
        public string FileNameExtension;
        public string ParagraphName;

        public Playing()
        {
            // Clear sets all eleven string fields to "", so no string field is null after
            // construction.
            Clear();
        }

        /// <summary>
        /// 文字列を空に、文字数・位置・見出し数を 0 に、旧ポジションをなしに戻す（再生状態はそのまま）
        /// </summary>
        public void Clear()
        {
            nProcessingTextSize = 0;
            nProcessingTextPosition = 0;
            nProcessingPosition = 0;
            nSelectionStart = 0;
            // -1 rather than 0, because 0 is a real position.
            nOldPosition = -1;
            ParagraphIndex = 0;
            ParagraphCount = 0;
            strOldProcessingText = "";
            playText = "";
            Body = "";
            Title = "";
            Subject = "";
            Creator = "";
            Description = "";
            FileName = "";
            FileNameWithPath = "";
            FileNameExtension = "";
            ParagraphName = "";
        }
    }

    // 再生状態 (Playing.nPlayingFlag)
    public enum PlayStatus { Stop = 0, Playing = 1, Pause = 2 }

    // 全体読み上げ／見出し読み上げ (Playing.PlayMode)
    public enum TypeMode { wholeRead = 0, paragraphRead = 1 }

    public enum CursorType { Standard = 0, Wait = 1 }

    // 0:プレイリストをメイン画面に表示 1:ミニ画面 (app_window)
    public enum WindowType { HalfWindow = 0, MiniWindow = 1 }

    public enum ShuffleMode { Normal = 0, Shuffle = 1 }

    public enum RepeatMode { Normal = 0, One = 1, All = 2 }

    // ProcessingForm.mode
    public class ProcessingMode
    {
        public const int FileOpen = 0;
        public const int Playing = 1;
        public const int Generate = 2;
    }

    // MainForm.VoiceOutput の selection (選択範囲の読み上げ)
    public class PlayMode
    {
        /// <summary>
        /// Within VoiceControl, the unqualified name PlayMode refers to VoiceControl's nested enum,
        /// which hides this class.
        /// </summary>
        public const int Normal = 1;
        public const int Loop = 2;
    }
}
