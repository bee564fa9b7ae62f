/*
 * Settings dialog that edits the speech and sound-saving options held in baseForm.mainForm's
 * voice_setting and save_setting. Each time the dialog becomes visible, UpdateSettings copies the
 * stored values into the controls, adds voices from the SAPI and Microsoft.Speech lists to the
 * SAPI voice combo, and rebuilds the WMA bitrate list. Any user edit enables the Apply button.
 * Apply, or OK while Apply is enabled, writes the control values back, persists both setting
 * objects, and pushes the new values into mainForm.vc and mainForm's speed slider. A close by the
 * user only hides the form, so one instance and its filled lists are reused across openings.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using JukeDoX.VoiceClasses;
using JukeDoX.Settings;

namespace JukeDoX.Forms
{
	/// <summary>
	/// Must be built with a non-null BaseForm, since nearly every handler reaches the settings
	/// through baseForm.mainForm.
	/// </summary>
	public class SettingsFormFS : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage FormatSetting;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelBitRate;
		private System.Windows.Forms.ComboBox comboBoxBitRate;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.Label labelkbps;
		private System.Windows.Forms.TabPage VoiceSetting;
		private System.Windows.Forms.RadioButton radioButtonSAPI;
		private System.Windows.Forms.GroupBox groupBoxSAPI;
		private System.Windows.Forms.CheckBox checkBoxSignMode;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label labelRate;
		public System.Windows.Forms.ComboBox comboBoxRate;
		private System.Windows.Forms.Label labelVoice;
		private System.Windows.Forms.ComboBox comboBoxVoice;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelIntonation;
		private System.Windows.Forms.Label labelPitch;
		private System.Windows.Forms.Label labelSpeed;
		private System.Windows.Forms.GroupBox groupBoxFS;
		private System.Windows.Forms.RadioButton radioButtonFS;
		private System.Windows.Forms.ComboBox comboBoxSAPIVoice;
		private System.Windows.Forms.Label labelSAPIVoice;
		private System.Windows.Forms.Label labelSAPISpeed;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Slider ranges set by the designer: speed 1 to 20, pitch 1 to 5, intonation 0 to 3,
		/// volume 0 to 9, SAPI speed -10 to 10 (10 being TrackBar's default Maximum) and SAPI
		/// volume 0 to 100.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarPitch;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TrackBar trackBarIntonation;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBoxParagraph;
		private System.Windows.Forms.Button buttonDefaultVoice;
		private System.Windows.Forms.Button buttonDefaultSave;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TrackBar trackBarSAPIVolume;
		private System.Windows.Forms.Label labelSAPIVolume;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackBarVolume;
		private System.Windows.Forms.Label labelVolume;
		private System.Windows.Forms.ToolTip toolTip1;
		public System.Windows.Forms.TrackBar trackBarSpeed;
		public System.Windows.Forms.TrackBar trackBarSAPISpeed;
		private System.Windows.Forms.CheckBox checkBoxBilingual;
		/// <summary>
		/// Reference used to reach mainForm's settings, voice controller and playing state; set
		/// once by the constructor.
		/// </summary>
		public BaseForm baseForm = null;

		/// <summary>
		/// Fallbacks used by UpdateSettings when a stored value is above a slider's Maximum, and by
		/// the voice default button.
		/// </summary>
		private readonly int SettingDefaultSpeed = 6;
		private readonly int SettingDefaultPitch = 3;
		private readonly int SettingDefaultIntonation = 3;
		private readonly int SettingDefaultVolume = 8;

		/// <summary>
		/// Number of names SAPIControl.GetVoices returned in the constructor, or 0 when it returned
		/// null; the SAPI branch of UpdateSettings runs only when this is above 0.
		/// </summary>
		int SAPIVoiceCount = 0;
		/// <summary>
		/// Counts every item added to comboBoxSAPIVoice from either voice source. It is never
		/// reset, and because existing Ids are skipped, later showings only add newly found voices;
		/// a count of zero disables the SAPI radio button and the bilingual check box.
		/// </summary>
		int SAPIEnglishVoiceCount = 0;
		/// <summary>
		/// SAPI voice names as strings, fetched once in the constructor, so voices installed while
		/// the form exists are not listed from this source.
		/// </summary>
		ArrayList voiceList;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsFormFS));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.VoiceSetting = new System.Windows.Forms.TabPage();
			this.buttonDefaultVoice = new System.Windows.Forms.Button();
			this.radioButtonFS = new System.Windows.Forms.RadioButton();
			this.radioButtonSAPI = new System.Windows.Forms.RadioButton();
			this.groupBoxSAPI = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.trackBarSAPIVolume = new System.Windows.Forms.TrackBar();
			this.labelSAPIVolume = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.trackBarSAPISpeed = new System.Windows.Forms.TrackBar();
			this.labelSAPISpeed = new System.Windows.Forms.Label();
			this.labelSAPIVoice = new System.Windows.Forms.Label();
			this.comboBoxSAPIVoice = new System.Windows.Forms.ComboBox();
			this.groupBoxFS = new System.Windows.Forms.GroupBox();
			this.checkBoxSignMode = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackBarVolume = new System.Windows.Forms.TrackBar();
			this.labelVolume = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.trackBarIntonation = new System.Windows.Forms.TrackBar();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.trackBarPitch = new System.Windows.Forms.TrackBar();
			this.label3 = new System.Windows.Forms.Label();
			this.labelIntonation = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.trackBarSpeed = new System.Windows.Forms.TrackBar();
			this.labelPitch = new System.Windows.Forms.Label();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelRate = new System.Windows.Forms.Label();
			this.comboBoxRate = new System.Windows.Forms.ComboBox();
			this.labelVoice = new System.Windows.Forms.Label();
			this.comboBoxVoice = new System.Windows.Forms.ComboBox();
			this.checkBoxBilingual = new System.Windows.Forms.CheckBox();
			this.FormatSetting = new System.Windows.Forms.TabPage();
			this.buttonDefaultSave = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBoxParagraph = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.labelkbps = new System.Windows.Forms.Label();
			this.comboBoxFormat = new System.Windows.Forms.ComboBox();
			this.labelBitRate = new System.Windows.Forms.Label();
			this.comboBoxBitRate = new System.Windows.Forms.ComboBox();
			this.labelFormat = new System.Windows.Forms.Label();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.VoiceSetting.SuspendLayout();
			this.groupBoxSAPI.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSAPIVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSAPISpeed)).BeginInit();
			this.groupBoxFS.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarIntonation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.FormatSetting.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.VoiceSetting);
			this.tabControl1.Controls.Add(this.FormatSetting);
			this.tabControl1.Location = new System.Drawing.Point(13, 13);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(487, 466);
			this.tabControl1.TabIndex = 0;
			// 
			// VoiceSetting
			// 
			this.VoiceSetting.BackColor = System.Drawing.Color.WhiteSmoke;
			this.VoiceSetting.Controls.Add(this.buttonDefaultVoice);
			this.VoiceSetting.Controls.Add(this.radioButtonFS);
			this.VoiceSetting.Controls.Add(this.radioButtonSAPI);
			this.VoiceSetting.Controls.Add(this.groupBoxSAPI);
			this.VoiceSetting.Controls.Add(this.groupBoxFS);
			this.VoiceSetting.Location = new System.Drawing.Point(4, 22);
			this.VoiceSetting.Name = "VoiceSetting";
			this.VoiceSetting.Padding = new System.Windows.Forms.Padding(3);
			this.VoiceSetting.Size = new System.Drawing.Size(479, 440);
			this.VoiceSetting.TabIndex = 0;
			this.VoiceSetting.Text = "音声";
			// 
			// buttonDefaultVoice
			// 
			this.buttonDefaultVoice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buttonDefaultVoice.Location = new System.Drawing.Point(344, 405);
			this.buttonDefaultVoice.Name = "buttonDefaultVoice";
			this.buttonDefaultVoice.Size = new System.Drawing.Size(114, 23);
			this.buttonDefaultVoice.TabIndex = 4;
			this.buttonDefaultVoice.Text = "初期設定に戻す(&D)";
			this.toolTip1.SetToolTip(this.buttonDefaultVoice, "音声タブの設定を初期状態に戻します。");
			this.buttonDefaultVoice.UseVisualStyleBackColor = false;
			this.buttonDefaultVoice.Click += new System.EventHandler(this.buttonDefaultVoice_Click);
			// 
			// radioButtonFS
			// 
			this.radioButtonFS.AutoSize = true;
			this.radioButtonFS.Checked = true;
			this.radioButtonFS.Location = new System.Drawing.Point(26, 13);
			this.radioButtonFS.Name = "radioButtonFS";
			this.radioButtonFS.Size = new System.Drawing.Size(86, 16);
			this.radioButtonFS.TabIndex = 0;
			this.radioButtonFS.TabStop = true;
			this.radioButtonFS.Text = "標準音声(&F)";
			this.toolTip1.SetToolTip(this.radioButtonFS, "JukeDoX標準搭載の音声");
			this.radioButtonFS.UseVisualStyleBackColor = true;
			this.radioButtonFS.CheckedChanged += new System.EventHandler(this.radioButtonFS_CheckedChanged);
			// 
			// radioButtonSAPI
			// 
			this.radioButtonSAPI.AutoSize = true;
			this.radioButtonSAPI.Location = new System.Drawing.Point(26, 271);
			this.radioButtonSAPI.Name = "radioButtonSAPI";
			this.radioButtonSAPI.Size = new System.Drawing.Size(88, 16);
			this.radioButtonSAPI.TabIndex = 2;
			this.radioButtonSAPI.Text = "SAPI音声(&A)";
			this.toolTip1.SetToolTip(this.radioButtonSAPI, "SAPI音声");
			this.radioButtonSAPI.UseVisualStyleBackColor = true;
			this.radioButtonSAPI.CheckedChanged += new System.EventHandler(this.radioButtonSAPI_CheckedChanged);
			// 
			// groupBoxSAPI
			// 
			this.groupBoxSAPI.Controls.Add(this.label12);
			this.groupBoxSAPI.Controls.Add(this.label13);
			this.groupBoxSAPI.Controls.Add(this.trackBarSAPIVolume);
			this.groupBoxSAPI.Controls.Add(this.labelSAPIVolume);
			this.groupBoxSAPI.Controls.Add(this.label9);
			this.groupBoxSAPI.Controls.Add(this.label10);
			this.groupBoxSAPI.Controls.Add(this.trackBarSAPISpeed);
			this.groupBoxSAPI.Controls.Add(this.labelSAPISpeed);
			this.groupBoxSAPI.Controls.Add(this.labelSAPIVoice);
			this.groupBoxSAPI.Controls.Add(this.comboBoxSAPIVoice);
			this.groupBoxSAPI.Location = new System.Drawing.Point(19, 274);
			this.groupBoxSAPI.Name = "groupBoxSAPI";
			this.groupBoxSAPI.Size = new System.Drawing.Size(439, 105);
			this.groupBoxSAPI.TabIndex = 3;
			this.groupBoxSAPI.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(102, 72);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(35, 12);
			this.label12.TabIndex = 8;
			this.label12.Text = "小さい";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(374, 72);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(36, 12);
			this.label13.TabIndex = 9;
			this.label13.Text = "大きい";
			// 
			// trackBarSAPIVolume
			// 
			this.trackBarSAPIVolume.AutoSize = false;
			this.trackBarSAPIVolume.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarSAPIVolume.LargeChange = 1;
			this.trackBarSAPIVolume.Location = new System.Drawing.Point(143, 67);
			this.trackBarSAPIVolume.Maximum = 100;
			this.trackBarSAPIVolume.Name = "trackBarSAPIVolume";
			this.trackBarSAPIVolume.Size = new System.Drawing.Size(230, 25);
			this.trackBarSAPIVolume.TabIndex = 7;
			this.trackBarSAPIVolume.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarSAPIVolume.Value = 50;
			this.trackBarSAPIVolume.Scroll += new System.EventHandler(this.trackBars_Scroll);
			// 
			// labelSAPIVolume
			// 
			this.labelSAPIVolume.AutoSize = true;
			this.labelSAPIVolume.Location = new System.Drawing.Point(20, 71);
			this.labelSAPIVolume.Name = "labelSAPIVolume";
			this.labelSAPIVolume.Size = new System.Drawing.Size(47, 12);
			this.labelSAPIVolume.TabIndex = 6;
			this.labelSAPIVolume.Text = "音量(&B):";
			this.toolTip1.SetToolTip(this.labelSAPIVolume, "SAPI音声の音量");
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(112, 44);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(27, 12);
			this.label9.TabIndex = 4;
			this.label9.Text = "遅い";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(374, 44);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(27, 12);
			this.label10.TabIndex = 5;
			this.label10.Text = "速い";
			// 
			// trackBarSAPISpeed
			// 
			this.trackBarSAPISpeed.AutoSize = false;
			this.trackBarSAPISpeed.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarSAPISpeed.LargeChange = 1;
			this.trackBarSAPISpeed.Location = new System.Drawing.Point(143, 39);
			this.trackBarSAPISpeed.Minimum = -10;
			this.trackBarSAPISpeed.Name = "trackBarSAPISpeed";
			this.trackBarSAPISpeed.Size = new System.Drawing.Size(230, 25);
			this.trackBarSAPISpeed.TabIndex = 3;
			this.trackBarSAPISpeed.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarSAPISpeed.Scroll += new System.EventHandler(this.trackBars_Scroll);
			// 
			// labelSAPISpeed
			// 
			this.labelSAPISpeed.AutoSize = true;
			this.labelSAPISpeed.Location = new System.Drawing.Point(20, 43);
			this.labelSAPISpeed.Name = "labelSAPISpeed";
			this.labelSAPISpeed.Size = new System.Drawing.Size(46, 12);
			this.labelSAPISpeed.TabIndex = 2;
			this.labelSAPISpeed.Text = "速度(&E):";
			this.toolTip1.SetToolTip(this.labelSAPISpeed, "SAPI音声の速度");
			// 
			// labelSAPIVoice
			// 
			this.labelSAPIVoice.AutoSize = true;
			this.labelSAPIVoice.Location = new System.Drawing.Point(20, 16);
			this.labelSAPIVoice.Name = "labelSAPIVoice";
			this.labelSAPIVoice.Size = new System.Drawing.Size(46, 12);
			this.labelSAPIVoice.TabIndex = 0;
			this.labelSAPIVoice.Text = "種類(&Y):";
			this.toolTip1.SetToolTip(this.labelSAPIVoice, "SAPI音声の種類");
			// 
			// comboBoxSAPIVoice
			// 
			this.comboBoxSAPIVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSAPIVoice.DropDownWidth = 500;
			this.comboBoxSAPIVoice.FormattingEnabled = true;
			this.comboBoxSAPIVoice.Location = new System.Drawing.Point(114, 13);
			this.comboBoxSAPIVoice.Name = "comboBoxSAPIVoice";
			this.comboBoxSAPIVoice.Size = new System.Drawing.Size(300, 20);
			this.comboBoxSAPIVoice.TabIndex = 1;
			this.comboBoxSAPIVoice.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			// 
			// groupBoxFS
			// 
			this.groupBoxFS.Controls.Add(this.checkBoxSignMode);
			this.groupBoxFS.Controls.Add(this.groupBox1);
			this.groupBoxFS.Controls.Add(this.groupBox2);
			this.groupBoxFS.Controls.Add(this.checkBoxBilingual);
			this.groupBoxFS.Location = new System.Drawing.Point(20, 17);
			this.groupBoxFS.Name = "groupBoxFS";
			this.groupBoxFS.Size = new System.Drawing.Size(438, 248);
			this.groupBoxFS.TabIndex = 1;
			this.groupBoxFS.TabStop = false;
			// 
			// checkBoxSignMode
			// 
			this.checkBoxSignMode.AutoSize = true;
			this.checkBoxSignMode.Location = new System.Drawing.Point(17, 197);
			this.checkBoxSignMode.Name = "checkBoxSignMode";
			this.checkBoxSignMode.Size = new System.Drawing.Size(146, 16);
			this.checkBoxSignMode.TabIndex = 2;
			this.checkBoxSignMode.Text = "記号の読み上げを行う(&K)";
			this.toolTip1.SetToolTip(this.checkBoxSignMode, "「、。_-=」などの記号の読み上げを行います。");
			this.checkBoxSignMode.UseVisualStyleBackColor = true;
			this.checkBoxSignMode.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.trackBarVolume);
			this.groupBox1.Controls.Add(this.labelVolume);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.trackBarIntonation);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.trackBarPitch);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.labelIntonation);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.trackBarSpeed);
			this.groupBox1.Controls.Add(this.labelPitch);
			this.groupBox1.Controls.Add(this.labelSpeed);
			this.groupBox1.Location = new System.Drawing.Point(9, 18);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(408, 128);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "音声設定";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(90, 99);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 14;
			this.label1.Text = "小さい";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(360, 99);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 12);
			this.label2.TabIndex = 15;
			this.label2.Text = "大きい";
			// 
			// trackBarVolume
			// 
			this.trackBarVolume.AutoSize = false;
			this.trackBarVolume.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarVolume.LargeChange = 1;
			this.trackBarVolume.Location = new System.Drawing.Point(129, 94);
			this.trackBarVolume.Maximum = 9;
			this.trackBarVolume.Name = "trackBarVolume";
			this.trackBarVolume.Size = new System.Drawing.Size(230, 25);
			this.trackBarVolume.TabIndex = 13;
			this.trackBarVolume.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarVolume.Value = 3;
			this.trackBarVolume.Scroll += new System.EventHandler(this.trackBars_Scroll);
			// 
			// labelVolume
			// 
			this.labelVolume.AutoSize = true;
			this.labelVolume.Location = new System.Drawing.Point(6, 98);
			this.labelVolume.Name = "labelVolume";
			this.labelVolume.Size = new System.Drawing.Size(47, 12);
			this.labelVolume.TabIndex = 12;
			this.labelVolume.Text = "音量(&V):";
			this.toolTip1.SetToolTip(this.labelVolume, "音量");
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(98, 70);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(27, 12);
			this.label7.TabIndex = 10;
			this.label7.Text = "低い";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(360, 70);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(27, 12);
			this.label8.TabIndex = 11;
			this.label8.Text = "高い";
			// 
			// trackBarIntonation
			// 
			this.trackBarIntonation.AutoSize = false;
			this.trackBarIntonation.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarIntonation.LargeChange = 1;
			this.trackBarIntonation.Location = new System.Drawing.Point(129, 65);
			this.trackBarIntonation.Maximum = 3;
			this.trackBarIntonation.Name = "trackBarIntonation";
			this.trackBarIntonation.Size = new System.Drawing.Size(230, 25);
			this.trackBarIntonation.TabIndex = 9;
			this.trackBarIntonation.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarIntonation.Value = 3;
			this.trackBarIntonation.Scroll += new System.EventHandler(this.trackBars_Scroll);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(98, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(27, 12);
			this.label5.TabIndex = 6;
			this.label5.Text = "低い";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(360, 43);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(27, 12);
			this.label6.TabIndex = 7;
			this.label6.Text = "高い";
			// 
			// trackBarPitch
			// 
			this.trackBarPitch.AutoSize = false;
			this.trackBarPitch.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarPitch.LargeChange = 1;
			this.trackBarPitch.Location = new System.Drawing.Point(129, 38);
			this.trackBarPitch.Maximum = 5;
			this.trackBarPitch.Minimum = 1;
			this.trackBarPitch.Name = "trackBarPitch";
			this.trackBarPitch.Size = new System.Drawing.Size(230, 25);
			this.trackBarPitch.TabIndex = 5;
			this.trackBarPitch.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarPitch.Value = 3;
			this.trackBarPitch.Scroll += new System.EventHandler(this.trackBars_Scroll);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(98, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "遅い";
			// 
			// labelIntonation
			// 
			this.labelIntonation.AutoSize = true;
			this.labelIntonation.Location = new System.Drawing.Point(6, 69);
			this.labelIntonation.Name = "labelIntonation";
			this.labelIntonation.Size = new System.Drawing.Size(89, 12);
			this.labelIntonation.TabIndex = 8;
			this.labelIntonation.Text = "イントネーション(&I):";
			this.toolTip1.SetToolTip(this.labelIntonation, "音声のイントネーション");
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(360, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "速い";
			// 
			// trackBarSpeed
			// 
			this.trackBarSpeed.AutoSize = false;
			this.trackBarSpeed.BackColor = System.Drawing.Color.WhiteSmoke;
			this.trackBarSpeed.LargeChange = 1;
			this.trackBarSpeed.Location = new System.Drawing.Point(129, 10);
			this.trackBarSpeed.Maximum = 20;
			this.trackBarSpeed.Minimum = 1;
			this.trackBarSpeed.Name = "trackBarSpeed";
			this.trackBarSpeed.Size = new System.Drawing.Size(230, 25);
			this.trackBarSpeed.TabIndex = 1;
			this.trackBarSpeed.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBarSpeed.Value = 6;
			this.trackBarSpeed.Scroll += new System.EventHandler(this.trackBars_Scroll);
			// 
			// labelPitch
			// 
			this.labelPitch.AutoSize = true;
			this.labelPitch.Location = new System.Drawing.Point(6, 42);
			this.labelPitch.Name = "labelPitch";
			this.labelPitch.Size = new System.Drawing.Size(42, 12);
			this.labelPitch.TabIndex = 4;
			this.labelPitch.Text = "高さ(&P):";
			this.toolTip1.SetToolTip(this.labelPitch, "音声の高さ");
			// 
			// labelSpeed
			// 
			this.labelSpeed.AutoSize = true;
			this.labelSpeed.Location = new System.Drawing.Point(6, 15);
			this.labelSpeed.Name = "labelSpeed";
			this.labelSpeed.Size = new System.Drawing.Size(46, 12);
			this.labelSpeed.TabIndex = 0;
			this.labelSpeed.Text = "速度(&S):";
			this.toolTip1.SetToolTip(this.labelSpeed, "音声の速度");
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.labelRate);
			this.groupBox2.Controls.Add(this.comboBoxRate);
			this.groupBox2.Controls.Add(this.labelVoice);
			this.groupBox2.Controls.Add(this.comboBoxVoice);
			this.groupBox2.Location = new System.Drawing.Point(9, 152);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(408, 39);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "声質設定";
			// 
			// labelRate
			// 
			this.labelRate.AutoSize = true;
			this.labelRate.Location = new System.Drawing.Point(223, 15);
			this.labelRate.Name = "labelRate";
			this.labelRate.Size = new System.Drawing.Size(47, 12);
			this.labelRate.TabIndex = 2;
			this.labelRate.Text = "音質(&R):";
			// 
			// comboBoxRate
			// 
			this.comboBoxRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRate.FormattingEnabled = true;
			this.comboBoxRate.Items.AddRange(new object[] {
            "リッチ",
            "ノーマル",
            "ライト"});
			this.comboBoxRate.Location = new System.Drawing.Point(274, 12);
			this.comboBoxRate.Name = "comboBoxRate";
			this.comboBoxRate.Size = new System.Drawing.Size(123, 20);
			this.comboBoxRate.TabIndex = 3;
			this.comboBoxRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			// 
			// labelVoice
			// 
			this.labelVoice.AutoSize = true;
			this.labelVoice.Location = new System.Drawing.Point(6, 15);
			this.labelVoice.Name = "labelVoice";
			this.labelVoice.Size = new System.Drawing.Size(46, 12);
			this.labelVoice.TabIndex = 0;
			this.labelVoice.Text = "種類(&T):";
			this.toolTip1.SetToolTip(this.labelVoice, "音声の種類");
			// 
			// comboBoxVoice
			// 
			this.comboBoxVoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxVoice.FormattingEnabled = true;
			this.comboBoxVoice.Items.AddRange(new object[] {
            "男性",
            "女性",
            "女性(喜び)",
            "女性(怒り)",
            "女性(悲しい)",
            "女性(冷たい)",
            "子供"});
			this.comboBoxVoice.Location = new System.Drawing.Point(58, 12);
			this.comboBoxVoice.Name = "comboBoxVoice";
			this.comboBoxVoice.Size = new System.Drawing.Size(123, 20);
			this.comboBoxVoice.TabIndex = 1;
			this.comboBoxVoice.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			// 
			// checkBoxBilingual
			// 
			this.checkBoxBilingual.AutoSize = true;
			this.checkBoxBilingual.Location = new System.Drawing.Point(17, 219);
			this.checkBoxBilingual.Name = "checkBoxBilingual";
			this.checkBoxBilingual.Size = new System.Drawing.Size(255, 16);
			this.checkBoxBilingual.TabIndex = 3;
			this.checkBoxBilingual.Text = "日本語と英語の音声を切り替えて読み上げる(&C)";
			this.toolTip1.SetToolTip(this.checkBoxBilingual, "英文は、SAPI音声を使用して読み上げます。");
			this.checkBoxBilingual.UseVisualStyleBackColor = true;
			this.checkBoxBilingual.CheckedChanged += new System.EventHandler(this.checkBoxes_CheckedChanged);
			// 
			// FormatSetting
			// 
			this.FormatSetting.BackColor = System.Drawing.Color.WhiteSmoke;
			this.FormatSetting.Controls.Add(this.buttonDefaultSave);
			this.FormatSetting.Controls.Add(this.groupBox4);
			this.FormatSetting.Controls.Add(this.groupBox3);
			this.FormatSetting.Location = new System.Drawing.Point(4, 22);
			this.FormatSetting.Name = "FormatSetting";
			this.FormatSetting.Padding = new System.Windows.Forms.Padding(3);
			this.FormatSetting.Size = new System.Drawing.Size(479, 440);
			this.FormatSetting.TabIndex = 1;
			this.FormatSetting.Text = "保存";
			// 
			// buttonDefaultSave
			// 
			this.buttonDefaultSave.Location = new System.Drawing.Point(344, 405);
			this.buttonDefaultSave.Name = "buttonDefaultSave";
			this.buttonDefaultSave.Size = new System.Drawing.Size(114, 23);
			this.buttonDefaultSave.TabIndex = 2;
			this.buttonDefaultSave.Text = "初期設定に戻す(&D)";
			this.toolTip1.SetToolTip(this.buttonDefaultSave, "保存タブの設定を初期状態に戻します。");
			this.buttonDefaultSave.UseVisualStyleBackColor = true;
			this.buttonDefaultSave.Click += new System.EventHandler(this.buttonDefaultSave_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.checkBoxParagraph);
			this.groupBox4.Location = new System.Drawing.Point(20, 17);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(438, 49);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "全般設定";
			// 
			// checkBoxParagraph
			// 
			this.checkBoxParagraph.AutoSize = true;
			this.checkBoxParagraph.Location = new System.Drawing.Point(14, 18);
			this.checkBoxParagraph.Name = "checkBoxParagraph";
			this.checkBoxParagraph.Size = new System.Drawing.Size(183, 16);
			this.checkBoxParagraph.TabIndex = 0;
			this.checkBoxParagraph.Text = "見出しごとに分割して保存する(&P)";
			this.toolTip1.SetToolTip(this.checkBoxParagraph, "見出しを含むファイルを保存する場合、見出しごとに分割して保存します。");
			this.checkBoxParagraph.UseVisualStyleBackColor = true;
			this.checkBoxParagraph.CheckedChanged += new System.EventHandler(this.checkBoxParagraph_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.labelkbps);
			this.groupBox3.Controls.Add(this.comboBoxFormat);
			this.groupBox3.Controls.Add(this.labelBitRate);
			this.groupBox3.Controls.Add(this.comboBoxBitRate);
			this.groupBox3.Controls.Add(this.labelFormat);
			this.groupBox3.Location = new System.Drawing.Point(20, 83);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(438, 86);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "音質設定";
			this.groupBox3.Visible = false;
			// 
			// labelkbps
			// 
			this.labelkbps.AutoSize = true;
			this.labelkbps.Location = new System.Drawing.Point(230, 53);
			this.labelkbps.Name = "labelkbps";
			this.labelkbps.Size = new System.Drawing.Size(29, 12);
			this.labelkbps.TabIndex = 4;
			this.labelkbps.Text = "kbps";
			this.labelkbps.Visible = false;
			// 
			// comboBoxFormat
			// 
			this.comboBoxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFormat.FormattingEnabled = true;
			this.comboBoxFormat.Items.AddRange(new object[] {
            "WAV"});
			this.comboBoxFormat.Location = new System.Drawing.Point(135, 18);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new System.Drawing.Size(89, 20);
			this.comboBoxFormat.TabIndex = 1;
			this.comboBoxFormat.Visible = false;
			this.comboBoxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			// 
			// labelBitRate
			// 
			this.labelBitRate.AutoSize = true;
			this.labelBitRate.Location = new System.Drawing.Point(12, 53);
			this.labelBitRate.Name = "labelBitRate";
			this.labelBitRate.Size = new System.Drawing.Size(71, 12);
			this.labelBitRate.TabIndex = 2;
			this.labelBitRate.Text = "WMA音質(&R)";
			this.toolTip1.SetToolTip(this.labelBitRate, "WMA型式で保存する場合の音質");
			this.labelBitRate.Visible = false;
			// 
			// comboBoxBitRate
			// 
			this.comboBoxBitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBitRate.FormattingEnabled = true;
			this.comboBoxBitRate.Location = new System.Drawing.Point(135, 50);
			this.comboBoxBitRate.Name = "comboBoxBitRate";
			this.comboBoxBitRate.Size = new System.Drawing.Size(89, 20);
			this.comboBoxBitRate.TabIndex = 3;
			this.comboBoxBitRate.Visible = false;
			this.comboBoxBitRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxes_SelectedIndexChanged);
			// 
			// labelFormat
			// 
			this.labelFormat.AutoSize = true;
			this.labelFormat.Location = new System.Drawing.Point(12, 21);
			this.labelFormat.Name = "labelFormat";
			this.labelFormat.Size = new System.Drawing.Size(92, 12);
			this.labelFormat.TabIndex = 0;
			this.labelFormat.Text = "基本保存形式(&F)";
			this.toolTip1.SetToolTip(this.labelFormat, "複数録音する際の保存型式");
			this.labelFormat.Visible = false;
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buttonApply.Enabled = false;
			this.buttonApply.Location = new System.Drawing.Point(421, 490);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(75, 23);
			this.buttonApply.TabIndex = 3;
			this.buttonApply.Text = "適用(&A)";
			this.buttonApply.UseVisualStyleBackColor = false;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(340, 490);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buttonOK.Location = new System.Drawing.Point(259, 490);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(18, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(155, 16);
			this.checkBox1.TabIndex = 8;
			this.checkBox1.Text = "最初にタイトルを読み上げる";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// SettingsFormFS
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(108)))), ((int)(((byte)(162)))));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(520, 525);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsFormFS";
			this.ShowInTaskbar = false;
			this.Text = "設定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			this.VisibleChanged += new System.EventHandler(this.SettingsForm_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SettingsForm_KeyDown);
			this.tabControl1.ResumeLayout(false);
			this.VoiceSetting.ResumeLayout(false);
			this.VoiceSetting.PerformLayout();
			this.groupBoxSAPI.ResumeLayout(false);
			this.groupBoxSAPI.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSAPIVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSAPISpeed)).EndInit();
			this.groupBoxFS.ResumeLayout(false);
			this.groupBoxFS.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarIntonation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarPitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSpeed)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.FormatSetting.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public SettingsFormFS(BaseForm _baseForm)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			baseForm = _baseForm;

			// The SAPI list is read only here, while the Microsoft.Speech list is read again on
			// every UpdateSettings.
			voiceList = SAPIControl.GetVoices();
			if (voiceList == null)
				SAPIVoiceCount = 0;
			else
				SAPIVoiceCount = voiceList.Count;
		}

		private void SettingsForm_Load(object sender, System.EventArgs e)
		{
		}

		//ボタン等の有効化
		public void UpdateEnabled()
		{

			//録音中はコンボボックスを使えなくする
            if (baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
			{
				// Playback states above Stop lock the quality combo and the voice default button;
				// otherwise both are unlocked.
				comboBoxRate.Enabled = false;
				buttonDefaultVoice.Enabled = false;
			}
			else
			{
				comboBoxRate.Enabled = true;

				buttonDefaultVoice.Enabled = true;
			}
		}

		//表示の切り替え
		private void SettingsForm_VisibleChanged(object sender, System.EventArgs e)
		{
			// Once shown, the dialog is owned by baseForm so it stays above it. VisibleChanged
			// also fires on hide, which UpdateSettings ignores.
			if (this.Visible)
				Owner = baseForm;

			// Because the dialog is hidden rather than closed, this reload on each showing
			// replaces any edits left unapplied when it was last hidden.
			UpdateSettings();
		}

        /// <summary>
        /// Enables or disables the SAPI radio button, voice-type combo, bilingual check box and
        /// SAPI group as one set. Passing true re-enables the radio button and check box even when
        /// UpdateSettings disabled them for lack of voices.
        /// </summary>
        public void FunctionEnabled(bool flag)
        {
            radioButtonSAPI.Enabled = flag;
            comboBoxVoice.Enabled = flag;
            checkBoxBilingual.Enabled = flag;

            groupBoxSAPI.Enabled = flag;
        }

		//Volume等の更新
		private void UpdateSettings()
		{
			// Stored values are mapped to control positions. so_voice is 1-based, so so_voice 3
			// selects index 2. so_rate runs opposite to the list, so so_rate 2 selects index 0 and
			// so_rate 0 selects index 2. Slider values above Maximum fall back to the defaults,
			// and combo values above the item count fall back to index 0.
			if (!Visible)
				return;

			//音声設定の適用
			//ラジオボタン
			if (baseForm.mainForm.voice_setting.so_sapi)
				radioButtonSAPI.Checked = true;
			else
				radioButtonFS.Checked = true;
			//速度
            if (trackBarSpeed.Maximum < baseForm.mainForm.voice_setting.so_basespeed)
				trackBarSpeed.Value = SettingDefaultSpeed;
			else
                trackBarSpeed.Value = baseForm.mainForm.voice_setting.so_basespeed;
			//高さ
            if (trackBarPitch.Maximum < baseForm.mainForm.voice_setting.so_pitch)
				trackBarPitch.Value = SettingDefaultPitch;
			else
                trackBarPitch.Value = (int)baseForm.mainForm.voice_setting.so_pitch;
			//イントネーション
            if (trackBarIntonation.Maximum < baseForm.mainForm.voice_setting.so_intonation)
				trackBarIntonation.Value = SettingDefaultIntonation;
			else
                trackBarIntonation.Value = (int)baseForm.mainForm.voice_setting.so_intonation;
			//ボリューム
            if (trackBarVolume.Maximum < baseForm.mainForm.voice_setting.so_volume)
				trackBarVolume.Value = SettingDefaultVolume;
			else
                trackBarVolume.Value = (int)baseForm.mainForm.voice_setting.so_volume;
			//声の種類
            if (comboBoxVoice.Items.Count < baseForm.mainForm.voice_setting.so_voice)
				comboBoxVoice.SelectedIndex = 0;
			else
                comboBoxVoice.SelectedIndex = (int)baseForm.mainForm.voice_setting.so_voice - 1;
			//声の質
            if (comboBoxRate.Items.Count < baseForm.mainForm.voice_setting.so_rate)
				comboBoxRate.SelectedIndex = 0;
			else
                comboBoxRate.SelectedIndex = 2 - (int)baseForm.mainForm.voice_setting.so_rate;
			//記号の読み上げ
            if (baseForm.mainForm.voice_setting.rd_symbol == 1)
				checkBoxSignMode.Checked = true;
			else
				checkBoxSignMode.Checked = false;

			//言語切り替えの設定
			//SAPI
			if (voiceList != null && SAPIVoiceCount > 0)
			{
				// Adds each SAPI voice whose name is not yet an item Id and that
				// IsNotJapaneseVoice accepts, using the name as both Id and text. The Id check
				// keeps repeated showings from duplicating entries, since Items survive hiding.
				foreach (string voice in voiceList)
				{
					bool found = false;
					foreach (ComboBoxItem item in comboBoxSAPIVoice.Items)
					{
						if (item.Id == voice)
						{
							found = true;
							break;
						}
					}
					if(found == false && SAPIControl.IsNotJapaneseVoice(voice))
					{
						ComboBoxItem item = new ComboBoxItem(voice, voice);
						comboBoxSAPIVoice.Items.Add(item);
						SAPIEnglishVoiceCount++;
					}
				}

				//選択
				int index = 0;
				// Selects the item whose Id equals the stored so_spvoice; when none matches and
				// nothing is selected yet, the check after the loop picks the first item.
				foreach (ComboBoxItem item in comboBoxSAPIVoice.Items)
				{
                    if (item.Id == baseForm.mainForm.voice_setting.so_spvoice)
					{
						comboBoxSAPIVoice.SelectedIndex = index;
						break;
					}
					index++;
				}
				if (comboBoxSAPIVoice.Items.Count > 0 && comboBoxSAPIVoice.SelectedIndex < 0)
					comboBoxSAPIVoice.SelectedIndex = 0;
			}

			//Microsoft.Speech.Synthesizer
			ArrayList msspVoiceList = JukeDoX.VoiceClasses.MSSPControl.GetVoices();

			if (msspVoiceList != null)
			{
				if (msspVoiceList.Count > 0)
				{
					// Microsoft.Speech voices are keyed by VoiceInfo.Name but shown by their
					// culture's display name, so two voices of one culture appear with the same
					// text. Only names IsVoiceMSSP accepts are added, with the same Id
					// de-duplication as above.
					foreach (Microsoft.Speech.Synthesis.InstalledVoice voice in msspVoiceList)
					{
						string name = voice.VoiceInfo.Name.ToString();
						string text = voice.VoiceInfo.Culture.DisplayName.ToString();
						bool found = false;
						foreach (ComboBoxItem item in comboBoxSAPIVoice.Items)
						{
							if (item.Id == name)
							{
								found = true;
								break;
							}
						}
						if (found == false && JukeDoX.VoiceClasses.MSSPControl.IsVoiceMSSP(name))
						{
							ComboBoxItem item = new ComboBoxItem(name, text);
							comboBoxSAPIVoice.Items.Add(item);
							SAPIEnglishVoiceCount++;
						}
					}

					//選択
					int index = 0;
					// The selection is repeated over the combined list so that a stored
					// Microsoft.Speech voice can be found too.
					foreach (ComboBoxItem item in comboBoxSAPIVoice.Items)
					{
                        if (item.Id == baseForm.mainForm.voice_setting.so_spvoice)
						{
							comboBoxSAPIVoice.SelectedIndex = index;
							break;
						}
						index++;
					}
					if (comboBoxSAPIVoice.Items.Count > 0 && comboBoxSAPIVoice.SelectedIndex < 0)
						comboBoxSAPIVoice.SelectedIndex = 0;
				}
			}

			// Nothing in this method re-enables these two controls when the count is above zero.
			if (SAPIEnglishVoiceCount == 0)
			{
				radioButtonSAPI.Enabled = false;
				checkBoxBilingual.Enabled = false;
			}

			//速度
            trackBarSAPISpeed.Value = baseForm.mainForm.voice_setting.so_sprate;
			//ボリューム
            trackBarSAPIVolume.Value = baseForm.mainForm.voice_setting.so_spvolume;

			//言語切り替え
            if (baseForm.mainForm.voice_setting.so_bilingual)
				checkBoxBilingual.Checked = true;
			else
				checkBoxBilingual.Checked = false;

			//サウンド保存設定の適用
			//音質
			SetBitRate();

			//見出しごとに保存
            checkBoxParagraph.Checked = baseForm.mainForm.save_setting.sv_paragraph;

			//保存形式
            if (comboBoxFormat.Items.Count <= baseForm.mainForm.save_setting.fmt_type)
				comboBoxFormat.SelectedIndex = 0;
			else
                comboBoxFormat.SelectedIndex = baseForm.mainForm.save_setting.fmt_type;

			//ビットレート
			bool foundBitRate = false;
			// Bitrate items are ints in kbps put there by SetBitRate. The stored fmt_bitrate is
			// matched exactly; otherwise the first, and highest, rate is picked.
			for (int i = 0; i < comboBoxBitRate.Items.Count; i++)
			{
                if ((int)comboBoxBitRate.Items[i] == baseForm.mainForm.save_setting.fmt_bitrate)
				{
					comboBoxBitRate.SelectedIndex = i;
					foundBitRate = true;
					break;
				}
			}
			if (foundBitRate == false && comboBoxBitRate.Items.Count > 0)
				comboBoxBitRate.SelectedIndex = 0;

			// An empty bitrate list leaves the combo disabled, and Apply then keeps fmt_bitrate
			// unchanged.
			if (comboBoxBitRate.Items.Count > 0)
				comboBoxBitRate.Enabled = true;
			else
				comboBoxBitRate.Enabled = false;

			// The tooltips below are set here because a slider's Scroll event, which refreshes
			// them, fires on user moves and not on the assignments above.
			UpdateEnabled();

            //トラックバー
            toolTip1.SetToolTip(trackBarSpeed, trackBarSpeed.Value.ToString());
            toolTip1.SetToolTip(trackBarPitch, trackBarPitch.Value.ToString());
            toolTip1.SetToolTip(trackBarIntonation, trackBarIntonation.Value.ToString());
            toolTip1.SetToolTip(trackBarVolume, trackBarVolume.Value.ToString());
            toolTip1.SetToolTip(trackBarSAPISpeed, trackBarSAPISpeed.Value.ToString());
            toolTip1.SetToolTip(trackBarSAPIVolume, trackBarSAPIVolume.Value.ToString());


			// Loading the controls above can fire the CheckedChanged and SelectedIndexChanged
			// handlers, and SetBitRate always enables Apply. Clearing it last means a freshly
			// shown dialog counts as unchanged.
			buttonApply.Enabled = false;
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written back; the controls keep their edits until the next showing
			// reloads them.
			Hide();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Apply is enabled only after an edit, so OK writes the settings only when something
			// changed; PerformClick runs buttonApply_Click before the hide.
			if (buttonApply.Enabled)
				buttonApply.PerformClick();
			Hide();
		}

		private void buttonApply_Click(object sender, System.EventArgs e)
		{
            //音声設定
            baseForm.mainForm.voice_setting.so_basespeed = trackBarSpeed.Value;
            baseForm.mainForm.voice_setting.so_pitch = (uint)trackBarPitch.Value;
            baseForm.mainForm.voice_setting.so_intonation = (uint)trackBarIntonation.Value;
            baseForm.mainForm.voice_setting.so_volume = (uint)trackBarVolume.Value;
            // Inverse of the loading map: voice index 0 stores so_voice 1, and rate index 0 stores
            // so_rate 2.
            baseForm.mainForm.voice_setting.so_voice = (uint)(comboBoxVoice.SelectedIndex + 1);
            baseForm.mainForm.voice_setting.so_rate = (uint)(2 - comboBoxRate.SelectedIndex);
            if (checkBoxSignMode.Checked)
                baseForm.mainForm.voice_setting.rd_symbol = 1;
            else
                baseForm.mainForm.voice_setting.rd_symbol = 0;

            if (radioButtonFS.Checked)
                baseForm.mainForm.voice_setting.so_sapi = false;
            else
                baseForm.mainForm.voice_setting.so_sapi = true;

            // The same selected SAPI Id is written to so_spvoice here and to so_englishvoice
            // below; with no selection, both get an empty string.
            if (comboBoxSAPIVoice.SelectedIndex >= 0)
            {
                ComboBoxItem item = ((ComboBoxItem)comboBoxSAPIVoice.SelectedItem);
                if (item != null)
                    baseForm.mainForm.voice_setting.so_spvoice = item.Id;
                else
                    baseForm.mainForm.voice_setting.so_spvoice = "";
            }
            else
                baseForm.mainForm.voice_setting.so_spvoice = "";

            baseForm.mainForm.voice_setting.so_sprate = trackBarSAPISpeed.Value;

            baseForm.mainForm.voice_setting.so_spvolume = trackBarSAPIVolume.Value;

            if (checkBoxBilingual.Checked)
                baseForm.mainForm.voice_setting.so_bilingual = true;
            else
                baseForm.mainForm.voice_setting.so_bilingual = false;

            if (comboBoxSAPIVoice.SelectedIndex >= 0)
            {
                ComboBoxItem item = ((ComboBoxItem)comboBoxSAPIVoice.SelectedItem);
                if (item != null)
                    baseForm.mainForm.voice_setting.so_englishvoice = item.Id;
                else
                    baseForm.mainForm.voice_setting.so_englishvoice = "";
            }
            else
                baseForm.mainForm.voice_setting.so_englishvoice = "";

            // Voice settings are persisted first, then the save settings; mainForm's speed
            // adjustment and the voice controller are updated only after both.
            baseForm.mainForm.voice_setting.SettingSave();

            //サウンド保存設定
            baseForm.mainForm.save_setting.sv_paragraph = checkBoxParagraph.Checked;
            baseForm.mainForm.save_setting.fmt_type = comboBoxFormat.SelectedIndex;
            // When the combo is disabled, the stored bitrate stays as it was.
            if (comboBoxBitRate.Enabled)
                baseForm.mainForm.save_setting.fmt_bitrate = (int)comboBoxBitRate.Items[comboBoxBitRate.SelectedIndex];
            baseForm.mainForm.save_setting.SettingSave();

            baseForm.mainForm.SpeedAdjustment();

            // so_sex, so_speed and so_fast are passed through from the stored setting; this dialog
            // has no control for them.
            baseForm.mainForm.vc.SetFSVoiceSettings(
                baseForm.mainForm.voice_setting.so_sex,
                baseForm.mainForm.voice_setting.so_voice,
                baseForm.mainForm.voice_setting.so_rate,
                baseForm.mainForm.voice_setting.so_speed,
                baseForm.mainForm.voice_setting.so_intonation,
                baseForm.mainForm.voice_setting.so_pitch,
                baseForm.mainForm.voice_setting.so_fast,
                baseForm.mainForm.voice_setting.so_basespeed);

            baseForm.mainForm.vc.SetFSVoiceVolume(baseForm.mainForm.voice_setting.so_volume);
            baseForm.mainForm.vc.SetFSSignMode(baseForm.mainForm.voice_setting.rd_symbol);
            baseForm.mainForm.vc.SetSAPIVoiceName(baseForm.mainForm.voice_setting.so_spvoice);
            baseForm.mainForm.vc.SetSAPIVoiceRate(baseForm.mainForm.voice_setting.so_sprate);
            baseForm.mainForm.vc.SetSAPIVoiceVolume(baseForm.mainForm.voice_setting.so_spvolume);

            // englishvoice receives so_spvoice, which at this point holds the same Id as
            // so_englishvoice.
            baseForm.mainForm.vc.englishvoice = baseForm.mainForm.voice_setting.so_spvoice;
            // playMode is Vocaloid for the built-in voice and Sapi for SAPI. It becomes Mssp when the
            // chosen voice is one IsVoiceMSSP recognises.
            if (baseForm.mainForm.voice_setting.so_sapi)
            {
                baseForm.mainForm.vc.playMode = (int)VoiceControl.PlayMode.Sapi;

                if (JukeDoX.VoiceClasses.MSSPControl.IsVoiceMSSP(baseForm.mainForm.voice_setting.so_englishvoice))
                    baseForm.mainForm.vc.playMode = (int)VoiceControl.PlayMode.Mssp;
            }
            else
                baseForm.mainForm.vc.playMode = (int)VoiceControl.PlayMode.Vocaloid;
            baseForm.mainForm.vc.bilingual = baseForm.mainForm.voice_setting.so_bilingual;
            
            //あまり早口にならないように
            if (baseForm.mainForm.voice_setting.so_sapi)
            {
                // mainForm's speed slider takes the active engine's range, -10 to 10 for SAPI and
                // 1 to 20 for the built-in voice, along with that engine's speed from this form.
                // The range is set before Value so the new value lies within it.
                baseForm.mainForm.trackBarSpeed.Minimum = -10;
                baseForm.mainForm.trackBarSpeed.Maximum = 10;
                baseForm.mainForm.trackBarSpeed.Value = trackBarSAPISpeed.Value;
            }
            else
            {
                baseForm.mainForm.trackBarSpeed.Minimum = 1;
                baseForm.mainForm.trackBarSpeed.Maximum = 20;
                baseForm.mainForm.trackBarSpeed.Value = trackBarSpeed.Value;
            }
            // Cleared so that an OK right after Apply does not apply again.
            buttonApply.Enabled = false;
		}

		/// <summary>
		/// Shared by the voice, quality, SAPI voice, format and bitrate combos; any index change
		/// marks the dialog as changed.
		/// </summary>
		private void comboBoxes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
		}

		/// <summary>
		/// Rebuilds the bitrate list from the WMA codec formats. Each format's rate is
		/// nAvgBytesPerSec * 8 / 1000 kbps. Rates under 48 are dropped, and the rest are kept only
		/// for 44 kHz stereo formats, once per rate, then sorted highest first. With no codecs the
		/// list is left as it was, but Apply is still enabled.
		/// </summary>
		private void SetBitRate()
		{
			//WMAデータ数
			uint codecCount = Voice.WMA_GetCodecInfoCount2();

			if (codecCount > 0)
			{
				ArrayList dataList = new ArrayList();

				for (uint i = 0; i < codecCount; i++)
				{
					//WMAの情報を取得
					Voice.WAVEFORMATEX format = Voice.WMA_GetCodecInfo2(i);

					//44.1kHz 2chだった場合も 48kHz 2chが選択可能のため、48kbps以下はUPして表示しています。
					//44.1kHz 2chのデータは38kbpsのデータしか作れませんでした。
					//また、2つ以上の表示はしないようにしています。
					//とはいえ、もともと無いのもありましたが・・・
                    if ((format.nAvgBytesPerSec * 8 / 1000) >= 48)
					{
						// Example: 44100 Hz, 2 channels and 16000 bytes per second gives 128 kbps
						// and is kept. The same rate at 48000 Hz gives 48 for the sample check,
						// not 44, so it is skipped.
						bool skip = !((format.nSamplesPerSec / 1000 == 44) && (format.nChannels == 2));
						for (int j = 0; j < dataList.Count; j++)
						{
							// The kbps value is integer-divided, so 6000 bytes per second gives 48
							// kbps. A 44 kHz stereo format (44100 / 1000 = 44) is added only if its
							// rate is not listed yet; any other format is skipped before this loop.
							if ((int)dataList[j] == (format.nAvgBytesPerSec * 8 / 1000))
							{
								skip = true;
								break;
							}
						}
						if(!skip)
							dataList.Add(((int)(format.nAvgBytesPerSec * 8)) / 1000);
					}
				}

				IntInverseSorter sorter = new IntInverseSorter();
				dataList.Sort(sorter);

				// Clearing the items drops the selection, so UpdateSettings reselects the stored
				// rate afterwards.
				comboBoxBitRate.Items.Clear();
				foreach (int bitRate in dataList)
					comboBoxBitRate.Items.Add(bitRate);

				if (comboBoxBitRate.Items.Count > 0 && comboBoxBitRate.SelectedIndex < 0)
					comboBoxBitRate.SelectedIndex = 0;

				comboBoxBitRate.Enabled = true;
			}
			buttonApply.Enabled = true;
		}

		/// <summary>
		/// Shared by the sign-reading and bilingual check boxes.
		/// </summary>
		private void checkBoxes_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
		}

		/// <summary>
		/// Orders boxed ints from largest to smallest: Compare(64, 128) returns 64, so 64 sorts
		/// after 128. An element that is not a boxed int makes the cast throw.
		/// </summary>
		public class IntInverseSorter : IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
				return (int)y - (int)x;
			}
		}

		/// <summary>
		/// A close started by the user is turned into a hide so the instance survives; closes for
		/// any other reason, such as application exit, go ahead.
		/// </summary>
		private void SettingsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			switch (e.CloseReason)
			{
				case CloseReason.UserClosing:
					e.Cancel = true;
					Hide();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Switching the choice fires both this and the SAPI handler, once for the button losing
		/// its check and once for the button gaining it.
		/// </summary>
		private void radioButtonFS_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
		}

		private void radioButtonSAPI_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
		}

		/// <summary>
		/// Shared by all six sliders; it refreshes every tooltip rather than only the sender's.
		/// </summary>
		private void trackBars_Scroll(object sender, System.EventArgs e)
		{
			toolTip1.SetToolTip(trackBarSpeed, trackBarSpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarPitch, trackBarPitch.Value.ToString());
			toolTip1.SetToolTip(trackBarIntonation, trackBarIntonation.Value.ToString());
            toolTip1.SetToolTip(trackBarVolume, trackBarVolume.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPISpeed, trackBarSAPISpeed.Value.ToString());
            toolTip1.SetToolTip(trackBarSAPIVolume, trackBarSAPIVolume.Value.ToString());

			buttonApply.Enabled = true;
		}

		private void checkBoxParagraph_CheckedChanged(object sender, System.EventArgs e)
		{
			buttonApply.Enabled = true;
		}

		private void buttonDefaultVoice_Click(object sender, System.EventArgs e)
		{
			// The SAPI volume of 50 matches the designer value.
			radioButtonFS.Checked = true;
			// Only the controls change; nothing is stored until Apply or OK. Rate index 0 becomes
			// so_rate 2 when applied, and SAPI speed 0 is the middle of its -10 to 10 range.
			trackBarSpeed.Value = SettingDefaultSpeed;
			trackBarPitch.Value = SettingDefaultPitch;
			trackBarIntonation.Value = SettingDefaultIntonation;
			trackBarVolume.Value = SettingDefaultVolume;
			comboBoxVoice.SelectedIndex = 0;
			comboBoxRate.SelectedIndex = 0;
			checkBoxSignMode.Checked = false;

			radioButtonSAPI.Checked = false;
			if (comboBoxSAPIVoice.Items.Count > 0)
				comboBoxSAPIVoice.SelectedIndex = 0;
			trackBarSAPISpeed.Value = 0;
			trackBarSAPIVolume.Value = 50;
			checkBoxBilingual.Checked = false;
			if (comboBoxSAPIVoice.Items.Count > 0)
				comboBoxSAPIVoice.SelectedIndex = 0;
			
			buttonApply.Enabled = true;
		}

		private void buttonDefaultSave_Click(object sender, System.EventArgs e)
		{
			// Unlike the voice default, this does not enable Apply directly; the check box and
			// combo handlers do so when a value actually changes. The bitrate returns to the
			// stored fmt_bitrate, not a fixed value, or to the first item if that rate is absent.
			checkBoxParagraph.Checked = false;
			comboBoxFormat.SelectedIndex = 0;
			bool foundBitRate = false;
			for (int i = 0; i < comboBoxBitRate.Items.Count; i++)
			{
				if ((int)comboBoxBitRate.Items[i] == baseForm.mainForm.save_setting.fmt_bitrate)
				{
					comboBoxBitRate.SelectedIndex = i;
					foundBitRate = true;
					break;
				}
			}
			if (foundBitRate == false && comboBoxBitRate.Items.Count > 0)
				comboBoxBitRate.SelectedIndex = 0;
		}

		private void SettingsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // KeyPreview is on, so F6 reaches this handler even while a child control has focus;
            // it passes focus handling to mainForm with this window's id.
            if (e.KeyCode == Keys.F6)
				baseForm.mainForm.ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_SETTINGS);
		}

		//コンボボックスに用いる構造体
		private class ComboBoxItem
		{
			/// <summary>
			/// Pairs a stored Id with the displayed text. The combo shows ToString, which returns
			/// the text, while lookups and Apply use Id.
			/// </summary>
			private string m_id = "";
			private string m_text = "";

			public ComboBoxItem(string id, string text)
			{
				m_id = id;
				m_text = text;
			}

			public string Id { get { return m_id; } }
			public string Text { get { return m_text; } }

			public override string ToString()
			{
				return m_text;
			}
		}
	}
}
