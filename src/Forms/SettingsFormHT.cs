/*
 * Edits the voice and save settings in a tool-window dialog that is hidden instead of closed, so
 * one instance lasts for the whole run. Each time the form becomes visible, UpdateSettings copies
 * baseForm.mainForm.voice_setting and save_setting into the controls and fills the SAPI voice list
 * from SAPIControl and MSSPControl and the bit-rate list from the WMA codec table. After that,
 * every control event only enables Apply. buttonApply_Click writes the controls back into both
 * setting objects, saves them, and pushes the values into mainForm.vc and mainForm.trackBarSpeed.
 * OK applies pending changes and hides; Cancel and the close box hide without writing, so the next
 * showing reloads the stored values.
 */
using JukeDoX.Forms;
using static JukeDoX.Settings.Defines;
using JukeDoX.VoiceClasses;
using JukeDoX.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Speech.Synthesis;

namespace JukeDoX.Forms
{
	public partial class SettingsFormHT : Form
	{
		/// <summary>
		/// The SAPI voice list is read once, here. UpdateSettings uses voiceList and
		/// SAPIVoiceCount, so a null list is recorded as a count of 0 and UpdateSettings then skips
		/// its SAPI branch.
		/// </summary>
		public SettingsFormHT(BaseForm _baseForm)
		{
			InitializeComponent();
			baseForm = _baseForm;
			voiceList = SAPIControl.GetVoices();
			if (voiceList != null)
			{
				SAPIVoiceCount = voiceList.Count;
			}
			else
			{
				SAPIVoiceCount = 0;
			}
		}
		/// <summary>
		/// Entry of comboBoxSAPIVoice. Id is the voice identifier compared with so_spvoice and
		/// written back on Apply. Text is what the list shows, through ToString.
		/// </summary>
		class ComboBoxItem
		{
			private string m_id = "";
			private string m_text = "";

			public ComboBoxItem(string id, string text)
			{
				this.m_id = id;
				this.m_text = text;
			}
			public string Id
			{
				get { return m_id; }
			}
			public string Text
			{
				get { return m_text; }
			}
			public override string ToString()
			{
				return m_text;
			}
		}
		/// <summary>
		/// Orders boxed ints from largest to smallest for ArrayList.Sort; both arguments must be
		/// boxed int or the cast throws. Example: Compare(64, 128) returns 64, a positive result,
		/// so 128 sorts ahead of 64.
		/// </summary>
		public class IntInverseSorter : IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
				return ((int)y - (int)x);
			}
		}
		public BaseForm baseForm;		//	呼び出し元のフォーム

		private void SettingsForm_Load(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// Locks the sound-quality combo box and the voice-default button while the playing flag is
		/// above Stop, and unlocks them otherwise. UpdateSettings calls it when the form is shown,
		/// so the lock reflects the playback state at that moment.
		/// </summary>
		public void UpdateEnabled()
		{
			if (baseForm.mainForm.playing.nPlayingFlag > (int)PlayStatus.Stop)
			{
				this.comboBoxRate.Enabled = false;
				this.buttonDefaultVoice.Enabled = false;
			}
			else
			{
				this.comboBoxRate.Enabled = true;
				this.buttonDefaultVoice.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on both show and hide. UpdateSettings returns at once while hidden, so only a
		/// showing reloads the controls.
		/// </summary>
		private void SettingsForm_VisibleChanged(object sender, EventArgs e)
		{
			if (this.Visible == true)
			{
				// The owner is set when the form is shown, so it stays above the base form. It is
				// kept while hidden: under Mono a form whose owner is cleared never shows again.
				this.Owner = baseForm;
			}
			UpdateSettings();
		}

		/// <summary>
		/// Enables or disables the SAPI radio button, the emotion/effect combo, the bilingual check
		/// box and the whole SAPI group together without changing their values.
		/// </summary>
		public void FunctionEnabled(Boolean flag)
		{
			this.radioButtonSAPI.Enabled = flag;
			this.comboBoxVoice.Enabled = flag;
			this.checkBoxBilingual.Enabled = flag;
			this.groupBoxSAPI.Enabled = flag;
		}

		/// <summary>
		/// Reloads every control from the stored settings. Setting these values raises the change
		/// handlers, which enable Apply, so Apply is cleared as the last step.
		/// </summary>
		private void UpdateSettings()
		{
			if (this.Visible == false)
			{
				return;
			}
			if (baseForm.mainForm.voice_setting.so_sapi == true)
			{
				this.radioButtonSAPI.Checked = true;
			}
			else
			{
				this.radioButtonFS.Checked = true;
			}
			// Each track bar takes the stored value unless it is above the bar's Maximum, in which
			// case the Setting default is used. Example: so_basespeed 25 against Maximum 20 loads
			// Setting.Speed.
			if (this.trackBarSpeed.Maximum < baseForm.mainForm.voice_setting.so_basespeed)
			{
				this.trackBarSpeed.Value = Setting.Speed;
			}
			else
			{
				this.trackBarSpeed.Value = baseForm.mainForm.voice_setting.so_basespeed;
			}
			if (this.trackBarPitch.Maximum < (int)baseForm.mainForm.voice_setting.so_pitch)
			{
				this.trackBarPitch.Value = Setting.Pitch;
			}
			else
			{
				this.trackBarPitch.Value = (int)baseForm.mainForm.voice_setting.so_pitch;
			}
			if (this.trackBarIntonation.Maximum < (int)baseForm.mainForm.voice_setting.so_intonation)
			{
				this.trackBarIntonation.Value = Setting.Intonation;
			}
			else
			{
				this.trackBarIntonation.Value = (int)baseForm.mainForm.voice_setting.so_intonation;
			}
			if (this.trackBarVolume.Maximum < (int)baseForm.mainForm.voice_setting.so_volume)
			{
				this.trackBarVolume.Value = Setting.Volume;
			}
			else
			{
				this.trackBarVolume.Value = (int)baseForm.mainForm.voice_setting.so_volume;
			}
			// so_sex holds the codes 0, 1, 25 and 35, shown as list positions 0 to 3.
			// buttonApply_Click maps them back, and any other code is shown as position 0.
			switch (baseForm.mainForm.voice_setting.so_sex)
			{
				case 0:
					comboBoxSex.SelectedIndex = 0;
					break;
				case 1:
					comboBoxSex.SelectedIndex = 1;
					break;
				case 25:
					comboBoxSex.SelectedIndex = 2;
					break;
				case 35:
					comboBoxSex.SelectedIndex = 3;
					break;
				default:
					//	0と決め打
					comboBoxSex.SelectedIndex = 0;
					break;

			}
			// An out-of-range stored value, Items.Count or more, falls back to the first entry
			// instead of throwing.
			if (this.comboBoxVoice.Items.Count <= (int)baseForm.mainForm.voice_setting.so_voice)
			{
				this.comboBoxVoice.SelectedIndex = 0;
			}
			else
			{
				this.comboBoxVoice.SelectedIndex = (int)baseForm.mainForm.voice_setting.so_voice;
			}
			// so_rate is stored in reverse order to the list, so index = 2 - so_rate. Example:
			// so_rate 2 selects index 0 and so_rate 0 selects index 2. buttonApply_Click applies
			// the same formula in reverse.
			if (this.comboBoxRate.Items.Count < (int)baseForm.mainForm.voice_setting.so_rate)
			{
				this.comboBoxRate.SelectedIndex = 0;
			}
			else
			{
				this.comboBoxRate.SelectedIndex = 2 - (int)baseForm.mainForm.voice_setting.so_rate;
			}
			// Only rd_symbol 1 checks the box; every other value clears it.
			if (baseForm.mainForm.voice_setting.rd_symbol == 1)
			{
				this.checkBoxSignMode.Checked = true;
			}
			else
			{
				this.checkBoxSignMode.Checked = false;
			}
			// Adds each SAPI voice id that is not already listed and that IsNotJapaneseVoice
			// accepts. The duplicate check keeps the list from growing on later showings, and
			// SAPIEnglishVoiceCount rises only for entries actually added.
			if (voiceList != null && SAPIVoiceCount > 0)
			{
				foreach (string id in voiceList){
					Boolean found = false;
					foreach (ComboBoxItem item in comboBoxSAPIVoice.Items){
						if (item.Id == id){
							found = true;
							break;
						}
					}
					if (found == false && SAPIControl.IsNotJapaneseVoice(id ))
					{
						ComboBoxItem item = new ComboBoxItem(id, id);
						comboBoxSAPIVoice.Items.Add(item);
						SAPIEnglishVoiceCount++;
					}
				}
				// Selects the entry whose Id equals the stored so_spvoice. When nothing matches,
				// the first entry is selected instead.
				int i = 0;
				foreach (ComboBoxItem item in comboBoxSAPIVoice.Items){
					if (item.Id == baseForm.mainForm.voice_setting.so_spvoice){
						comboBoxSAPIVoice.SelectedIndex = i;
						break;
					}
					i++;
				}
				if (comboBoxSAPIVoice.Items.Count > 0 && comboBoxSAPIVoice.SelectedIndex < 0){
					comboBoxSAPIVoice.SelectedIndex = 0;
				}
			}
			//MSSP対応:
			ArrayList MSSP_voiceList = MSSPControl.GetVoices();
			// MSSP voices are added the same way, but only when IsVoiceMSSP accepts the id, and
			// they are shown by their culture display name rather than the id. SAPIVoiceCount is
			// overwritten here with the MSSP count.
			if (MSSP_voiceList != null)
			{
				SAPIVoiceCount = MSSP_voiceList.Count;
				if (SAPIVoiceCount > 0)
				{
					foreach (InstalledVoice voice in MSSP_voiceList)
					{
						string id = voice.VoiceInfo.Name.ToString();
						string name = voice.VoiceInfo.Culture.DisplayName.ToString();
						Boolean found = false;
						foreach (ComboBoxItem item in comboBoxSAPIVoice.Items)
						{
							if (item.Id == id)
							{
								found = true; break;
							}
						}
						if (!found && MSSPControl.IsVoiceMSSP(id))
						{
							ComboBoxItem item = new ComboBoxItem(id, name);
							comboBoxSAPIVoice.Items.Add(item);
							SAPIEnglishVoiceCount++;
						}
					}
					// The selection is repeated after the MSSP entries are added, so a stored MSSP
					// voice can now be matched.
					int i = 0;
					foreach (ComboBoxItem item in comboBoxSAPIVoice.Items)
					{
						if (item.Id == baseForm.mainForm.voice_setting.so_spvoice)
						{
							comboBoxSAPIVoice.SelectedIndex = i; break;
						}
						i++;
					}
					if (comboBoxSAPIVoice.Items.Count > 0 && comboBoxSAPIVoice.SelectedIndex < 0)
					{
						comboBoxSAPIVoice.SelectedIndex = 0;
					}
				}
			}
			// SAPIEnglishVoiceCount is never reset in this class. SAPI mode and bilingual reading
			// are therefore disabled only while no voice has been added on any showing.
			if (SAPIEnglishVoiceCount == 0){
				this.radioButtonSAPI.Enabled = false;
				this.checkBoxBilingual.Enabled = false;
			}
			trackBarSAPISpeed.Value = baseForm.mainForm.voice_setting.so_sprate;
			trackBarSAPIVolume.Value = baseForm.mainForm.voice_setting.so_spvolume;
			if (baseForm.mainForm.voice_setting.so_bilingual == true)
			{
				checkBoxBilingual.Checked = true;
			}
			else
			{
				checkBoxBilingual.Checked = false;
			}


			// SetBitRate rebuilds the bit-rate list first, because the stored bit rate is looked
			// up in that list below.
			this.SetBitRate();

			this.checkBoxParagraph.Checked = baseForm.mainForm.save_setting.sv_paragraph;

			// A stored format index of Items.Count or more falls back to the first entry.
			if (this.comboBoxFormat.Items.Count <= baseForm.mainForm.save_setting.fmt_type)
			{
				this.comboBoxFormat.SelectedIndex = 0;
			}
			else
			{
				this.comboBoxFormat.SelectedIndex = baseForm.mainForm.save_setting.fmt_type;
			}

			// Selects the entry equal to the stored fmt_bitrate in kbps. If none matches, the
			// first entry is selected, which is the highest rate because the list is sorted
			// descending.
			Boolean foundFlag = false;
			for (int i = 0; i < comboBoxBitRate.Items.Count; i++)
			{
				if ((int)comboBoxBitRate.Items[i] == baseForm.mainForm.save_setting.fmt_bitrate)
				{
					comboBoxBitRate.SelectedIndex = i;
					foundFlag = true;
					break;
				}
			}
			if (!foundFlag && comboBoxBitRate.Items.Count > 0)
			{
				comboBoxBitRate.SelectedIndex = 0;
			}
			// When the list is empty the combo is disabled, and buttonApply_Click then leaves
			// fmt_bitrate unchanged.
			if (comboBoxBitRate.Items.Count > 0)
			{
				comboBoxBitRate.Enabled = true;
			}
			else
			{
				comboBoxBitRate.Enabled = false;
			}

			UpdateEnabled();

			// Each track bar's tooltip shows its current numeric value; trackBars_Scroll keeps
			// these up to date.
			toolTip1.SetToolTip(trackBarSpeed, this.trackBarSpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarPitch, this.trackBarPitch.Value.ToString());
			toolTip1.SetToolTip(trackBarIntonation, this.trackBarIntonation.Value.ToString());
			toolTip1.SetToolTip(trackBarVolume, this.trackBarVolume.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPISpeed, this.trackBarSAPISpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPIVolume, this.trackBarSAPIVolume.Value.ToString());

			this.buttonApply.Enabled = false;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Hide();
		}

		/// <summary>
		/// Applies only when changes are pending, then hides. PerformClick runs buttonApply_Click
		/// before Hide is reached.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (this.buttonApply.Enabled == true)
			{
				this.buttonApply.PerformClick();
			}
			this.Hide();
		}

		/// <summary>
		/// The voice_setting fields are assigned before the vc calls below, because those calls
		/// read their arguments back from voice_setting.
		/// </summary>
		private void buttonApply_Click(object sender, EventArgs e)
		{
			uint sex;
			//	性別ダイアログ処理
			sex = (uint)this.comboBoxSex.SelectedIndex;
			// Reverse of the mapping in UpdateSettings: list positions 2 and 3 store the codes 25
			// and 35, positions 0 and 1 store themselves.
			switch (sex)
			{
				case 2:
					sex = 25;
					break;
				case 3:
					sex = 35;
					break;
				case 1:
					sex = 1;
					break;
				case 0:
					sex = 0;
					break;
				default:
					sex = 0;		//	なににもマッチしなかったら、とりあえず、0でリセットする
					break;
			}
			//	ユーザ変更処理
			if (baseForm.mainForm.playing.nPlayingFlag == (int)PlayStatus.Playing)
			{
				// Only a change of voice type during playback triggers the wait cursor.
				if (baseForm.mainForm.voice_setting.so_sex != sex)
				{
					baseForm.mainForm.CursorChange((int)CursorType.Wait);		//	現在カーソル位置の音声に切り替える
				}
			}
			baseForm.mainForm.voice_setting.so_basespeed = this.trackBarSpeed.Value;
			baseForm.mainForm.voice_setting.so_pitch = (uint)this.trackBarPitch.Value;
			baseForm.mainForm.voice_setting.so_intonation = (uint)this.trackBarIntonation.Value;
			baseForm.mainForm.voice_setting.so_volume = (uint)this.trackBarVolume.Value;
			baseForm.mainForm.voice_setting.so_sex = sex;
			baseForm.mainForm.voice_setting.so_voice = (uint)this.comboBoxVoice.SelectedIndex;
			// Example: quality index 0 stores so_rate 2, matching the reverse mapping in
			// UpdateSettings.
			baseForm.mainForm.voice_setting.so_rate = 2 - (uint)this.comboBoxRate.SelectedIndex;

			if (this.checkBoxSignMode.Checked == true)
			{
				baseForm.mainForm.voice_setting.rd_symbol = 1;
			}
			else
			{
				baseForm.mainForm.voice_setting.rd_symbol = 0;
			}
			if (this.radioButtonFS.Checked == true)
			{
				baseForm.mainForm.voice_setting.so_sapi = false;
			}
			else
			{
				baseForm.mainForm.voice_setting.so_sapi = true;
			}

			// so_spvoice receives the Id of the selected entry, or an empty string when nothing is
			// selected.
			if (this.comboBoxSAPIVoice.SelectedIndex >= 0)
			{
				SettingsFormHT.ComboBoxItem item = (SettingsFormHT.ComboBoxItem)this.comboBoxSAPIVoice.SelectedItem;
				if (item != null)
				{
					baseForm.mainForm.voice_setting.so_spvoice = item.Id;
				}
				else
				{
					baseForm.mainForm.voice_setting.so_spvoice = "";
				}
			}
			else
			{
				baseForm.mainForm.voice_setting.so_spvoice = "";
			}
			baseForm.mainForm.voice_setting.so_sprate = this.trackBarSAPISpeed.Value;
			baseForm.mainForm.voice_setting.so_spvolume = this.trackBarSAPIVolume.Value;
			if (checkBoxBilingual.Checked == true)
			{
				baseForm.mainForm.voice_setting.so_bilingual = true;
			}
			else
			{
				baseForm.mainForm.voice_setting.so_bilingual = false;
			}
			// so_englishvoice receives the same Id as so_spvoice. The play-mode check further down
			// tests this field.
			if (this.comboBoxSAPIVoice.SelectedIndex >= 0)
			{
				SettingsFormHT.ComboBoxItem item = (SettingsFormHT.ComboBoxItem)this.comboBoxSAPIVoice.SelectedItem;
				if (item != null)
				{
					baseForm.mainForm.voice_setting.so_englishvoice = item.Id;
				}
				else
				{
					baseForm.mainForm.voice_setting.so_englishvoice = "";
				}
			}
			else
			{
				baseForm.mainForm.voice_setting.so_englishvoice = "";
			}
			baseForm.mainForm.voice_setting.SettingSave();
			
			baseForm.mainForm.save_setting.sv_paragraph = this.checkBoxParagraph.Checked;
			baseForm.mainForm.save_setting.fmt_type = this.comboBoxFormat.SelectedIndex;
			// The bit rate is copied only while the combo is enabled, which happens only when it
			// has entries and one of them is selected.
			if (this.comboBoxBitRate.Enabled)
			{
				baseForm.mainForm.save_setting.fmt_bitrate = (int)this.comboBoxBitRate.Items[this.comboBoxBitRate.SelectedIndex];
			}
			baseForm.mainForm.save_setting.SettingSave();
			baseForm.mainForm.SpeedAdjustment();

			baseForm.mainForm.vc.SetFSVoiceSettings(
				baseForm.mainForm.voice_setting.so_sex,
				baseForm.mainForm.voice_setting.so_voice,
				baseForm.mainForm.voice_setting.so_rate,
				baseForm.mainForm.voice_setting.so_speed,
				baseForm.mainForm.voice_setting.so_intonation,
				baseForm.mainForm.voice_setting.so_pitch,
				baseForm.mainForm.voice_setting.so_fast,
				baseForm.mainForm.voice_setting.so_basespeed);
			baseForm.mainForm.vc.SetFSVoiceVolume(
				baseForm.mainForm.voice_setting.so_volume);				//	ボリュームの設定
			baseForm.mainForm.vc.SetFSSignMode(
				baseForm.mainForm.voice_setting.rd_symbol);
			baseForm.mainForm.vc.SetSAPIVoiceName(
				baseForm.mainForm.voice_setting.so_spvoice);			//	英語
			baseForm.mainForm.vc.SetSAPIVoiceRate(
				baseForm.mainForm.voice_setting.so_sprate);				//	英語
			baseForm.mainForm.vc.SetSAPIVoiceVolume(
				baseForm.mainForm.voice_setting.so_spvolume);			//	英語
			baseForm.mainForm.vc.englishvoice = baseForm.mainForm.voice_setting.so_spvoice;
			//	ラジオボタン
			if (baseForm.mainForm.voice_setting.so_sapi == true)
			{
				// In SAPI mode the Mssp mode replaces Sapi when IsVoiceMSSP accepts the selected
				// voice id.
				baseForm.mainForm.vc.playMode = (int)VoiceControl.PlayMode.Sapi;			//	文全体を SpVoiceで再生
				//MSSPを利用する場合は、SAPI5ではなく、MSSPを利用する。
				if (MSSPControl.IsVoiceMSSP(baseForm.mainForm.voice_setting.so_englishvoice))
				{
					baseForm.mainForm.vc.playMode = (int)VoiceControl.PlayMode.Mssp;			//	文全体を MSSPで再生
				}
			}
			else
			{
				baseForm.mainForm.vc.playMode = (int)VoiceControl.PlayMode.Vocaloid;				//　標準音声で再生
			}


			baseForm.mainForm.vc.bilingual = baseForm.mainForm.voice_setting.so_bilingual;		//	英文は SAPIボイスを利用

			// The main window's speed bar is set to the active engine's range, the same range as
			// this form's matching speed bar: -10 to 10 for SAPI, where the TrackBar default
			// Maximum of 10 applies, or 1 to 20 for the standard voice. Minimum and Maximum are
			// set before Value so the copied value fits the new range.
			if (baseForm.mainForm.voice_setting.so_sapi == true)
			{
				baseForm.mainForm.trackBarSpeed.Minimum = -10;
				baseForm.mainForm.trackBarSpeed.Maximum = 10;
				baseForm.mainForm.trackBarSpeed.Value = this.trackBarSAPISpeed.Value;
			}
			else
			{
				baseForm.mainForm.trackBarSpeed.Minimum = 1;
				baseForm.mainForm.trackBarSpeed.Maximum = 20;
				baseForm.mainForm.trackBarSpeed.Value = this.trackBarSpeed.Value;
			}


			this.buttonApply.Enabled = false;
		}

		private void comboBoxes_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.buttonApply.Enabled = true;
		}

		/// <summary>
		/// Builds the distinct kbps rates offered by the WMA codec entries. An entry is kept only
		/// if its bytes per second * 8 / 1000 is at least 48, it runs at 44 kHz and it has two
		/// channels. When the codec count is 0 the old items stay. Apply is always enabled at the
		/// end, and UpdateSettings clears it again afterwards.
		/// </summary>
		private void SetBitRate()
		{
			{
				uint infoCount = Voice.WMA_GetCodecInfoCount2();
				if (infoCount > 0)
				{
					ArrayList bitRateList = new ArrayList();
					for (uint i = 0; i < infoCount; i++)
					{
						Voice.WAVEFORMATEX waveformatex = Voice.WMA_GetCodecInfo2(i);
							// Integer division. Example: nAvgBytesPerSec 16000 gives 128000 / 1000
							// = 128 kbps. A sample rate of 44100 gives 44 and passes the next
							// test; 48000 gives 48 and is skipped.
							if (waveformatex.nAvgBytesPerSec * 8 / 1000 >= 48)
							{
								Boolean skip = waveformatex.nSamplesPerSec / 1000 != 44 || waveformatex.nChannels != 2;
									for (int j = 0; j < bitRateList.Count; j++)
									{
										// A format is kept only if it is 44 kHz stereo, tested
										// before this loop, and its rate is not already listed.
										if ((int)bitRateList[j] == (int)(waveformatex.nAvgBytesPerSec * 8 / 1000))
										{
											skip = true;
											break;
										}
									}
								if (skip == false)
								{
									bitRateList.Add((int)(waveformatex.nAvgBytesPerSec * 8) / 1000);
								}
							}	
					}
					// Sorted descending, so index 0 always holds the highest listed rate.
					IntInverseSorter sorter = new IntInverseSorter();
					bitRateList.Sort(sorter);
					// The list is cleared before refilling, so repeated showings do not add
					// duplicates.
					this.comboBoxBitRate.Items.Clear();
					foreach (int bitRate in bitRateList)
					{
						this.comboBoxBitRate.Items.Add(bitRate);
					}
					if (this.comboBoxBitRate.Items.Count > 0 && this.comboBoxBitRate.SelectedIndex < 0)
					{
						this.comboBoxBitRate.SelectedIndex = 0;
					}
					this.comboBoxBitRate.Enabled = true;
				}
			}
			this.buttonApply.Enabled = true;	
		}

		private void checkBoxes_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonApply.Enabled = true;
		}

		/// <summary>
		/// A user close is turned into Hide, so the instance, its voice list and its counters
		/// survive. Closes for any other reason go ahead normally.
		/// </summary>
		private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			switch (e.CloseReason)
			{
				case CloseReason.UserClosing:
					e.Cancel = true;
					this.Hide();
					break;
				default:
					break;
			}
		}

		private void radioButtonFS_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonApply.Enabled = true;
		}

		private void radioButtonSAPI_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonApply.Enabled = true;
		}

		/// <summary>
		/// One handler serves all six track bars and refreshes every tooltip, not only the bar that
		/// moved.
		/// </summary>
		private void trackBars_Scroll(object sender, EventArgs e)
		{
			toolTip1.SetToolTip(trackBarSpeed, this.trackBarSpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarPitch, this.trackBarPitch.Value.ToString());
			toolTip1.SetToolTip(trackBarIntonation, this.trackBarIntonation.Value.ToString());
			toolTip1.SetToolTip(trackBarVolume, this.trackBarVolume.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPISpeed, this.trackBarSAPISpeed.Value.ToString());
			toolTip1.SetToolTip(trackBarSAPIVolume, this.trackBarSAPIVolume.Value.ToString());
			this.buttonApply.Enabled = true;
		}
		private void checkBoxParagraph_CheckedChanged(object sender, EventArgs e)
		{
			this.buttonApply.Enabled = true;
		}

		/// <summary>
		/// Resets only the voice-tab controls; nothing is stored until Apply runs. Quality index 0
		/// is stored by Apply as so_rate 2. The SAPI speed of 0 and volume of 50 match the
		/// designer's starting values.
		/// </summary>
		private void buttonDefaultVoice_Click(object sender, EventArgs e)
		{
			this.radioButtonFS.Checked = true;
			this.trackBarSpeed.Value = Setting.Speed;
			this.trackBarPitch.Value = Setting.Pitch;
			this.trackBarIntonation.Value = Setting.Intonation;
			this.trackBarVolume.Value = Setting.Volume;
			this.comboBoxVoice.SelectedIndex = 0;
			this.comboBoxRate.SelectedIndex = 0;
			this.checkBoxSignMode.Checked = false;
			this.radioButtonSAPI.Checked = false;
			if (this.comboBoxSAPIVoice.Items.Count > 0)
			{
				this.comboBoxSAPIVoice.SelectedIndex = 0;
			}
			this.trackBarSAPISpeed.Value = 0;
			this.trackBarSAPIVolume.Value = 50;
			this.checkBoxBilingual.Checked = false;
			if (this.comboBoxSAPIVoice.Items.Count > 0)
			{
				this.comboBoxSAPIVoice.SelectedIndex = 0;
			}
			this.buttonApply.Enabled = true;
		}

		/// <summary>
		/// Resets paragraph splitting and the format. The bit rate returns to the stored
		/// fmt_bitrate if it is listed, otherwise to the highest rate. Apply is enabled here only
		/// through the change handlers, so it is not enabled when no value actually changes.
		/// </summary>
		private void buttonDefaultSave_Click(object sender, EventArgs e)
		{
			this.checkBoxParagraph.Checked = false;
			this.comboBoxFormat.SelectedIndex = 0;
			Boolean foundFlag = false;
			for (int i = 0; i < comboBoxBitRate.Items.Count; i++)
			{
				if ((int)comboBoxBitRate.Items[i] == baseForm.mainForm.save_setting.fmt_bitrate)
				{
					comboBoxBitRate.SelectedIndex = i;
					foundFlag = true;
					break;
				}
			}
			if (!foundFlag && comboBoxBitRate.Items.Count > 0)
			{
				comboBoxBitRate.SelectedIndex = 0;
			}
		}

		private void SettingsForm_KeyDown(object sender, KeyEventArgs e)
		{
			// F6 moves focus on to the next visible window, starting with the user dictionary.
			if (e.KeyCode == Keys.F6)
			{
				baseForm.mainForm.ChangeWindowFocus((int)BaseForm.WINDOW_NO.FORM_SETTINGS);
			}
		}
	}
}
