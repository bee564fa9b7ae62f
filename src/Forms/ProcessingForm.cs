/*
 * Shows a progress dialog while files or folders load, before playback, or while files are
 * generated, and relays completion messages to the main form. Before showing it, the caller sets
 * mode, parentPoint and mainForm. ProcessingForm_Load then positions the form and rearranges its
 * controls for the mode. WndProc takes custom window messages: the done and fail messages set
 * flags on mainForm, and progress messages update the bar and a remaining-time estimate.
 * ProcessDone and the Cancel button set DialogResult and hide the form rather than closing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.ComponentModel;

using JukeDoX.Settings;

namespace JukeDoX.Forms
{
	public class ProcessingForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label labelMain;
		private System.Windows.Forms.Timer timerFinish;
		public System.Windows.Forms.Button buttonCancel;
		public System.Windows.Forms.ProgressBar progressBarPercentage;
		public System.Windows.Forms.Label labelPercentage;
		public System.Windows.Forms.PictureBox pictureBoxLoading;
		public System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Label labelFileName;

		/// <summary>
		/// Must be assigned before any done, fail or SAPI-done message arrives, because WndProc
		/// writes its flags directly.
		/// </summary>
		public MainForm mainForm;
		/// <summary>
		/// Read only in Load, so it must be set before the form is shown; the form opens 50 pixels
		/// right of and below it.
		/// </summary>
		public Point parentPoint;
		/// <summary>
		/// Last WParam received in a progress message; a repeated value is skipped without touching
		/// the controls.
		/// </summary>
		private int oldPercentage;
		/// <summary>
		/// Matched against ProcessingMode constants in Load; any other value keeps the designer
		/// layout and texts.
		/// </summary>
		public int mode;
		public delegate void ProcessDoneDelegate();
		#region Win Form Designer generated code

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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで書き換えないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessingForm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelMain = new System.Windows.Forms.Label();
			this.timerFinish = new System.Windows.Forms.Timer(this.components);
			this.progressBarPercentage = new System.Windows.Forms.ProgressBar();
			this.labelPercentage = new System.Windows.Forms.Label();
			this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.labelFileName = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.Transparent;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.ForeColor = System.Drawing.Color.Black;
			this.buttonCancel.Location = new System.Drawing.Point(172, 89);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelMain
			// 
			this.labelMain.AutoEllipsis = true;
			this.labelMain.AutoSize = true;
			this.labelMain.ForeColor = System.Drawing.Color.Black;
			this.labelMain.Location = new System.Drawing.Point(16, 47);
			this.labelMain.Name = "labelMain";
			this.labelMain.Size = new System.Drawing.Size(101, 12);
			this.labelMain.TabIndex = 4;
			this.labelMain.Text = "ファイル生成中です...";
			// 
			// timerFinish
			// 
			this.timerFinish.Interval = 500;
			this.timerFinish.Tick += new System.EventHandler(this.timerFinish_Tick);
			// 
			// progressBarPercentage
			// 
			this.progressBarPercentage.Location = new System.Drawing.Point(14, 62);
			this.progressBarPercentage.Name = "progressBarPercentage";
			this.progressBarPercentage.Size = new System.Drawing.Size(362, 20);
			this.progressBarPercentage.TabIndex = 5;
			this.progressBarPercentage.Visible = false;
			// 
			// labelPercentage
			// 
			this.labelPercentage.AutoSize = true;
			this.labelPercentage.ForeColor = System.Drawing.Color.Black;
			this.labelPercentage.Location = new System.Drawing.Point(389, 65);
			this.labelPercentage.Name = "labelPercentage";
			this.labelPercentage.Size = new System.Drawing.Size(17, 12);
			this.labelPercentage.TabIndex = 6;
			this.labelPercentage.Text = "0%";
			this.labelPercentage.Visible = false;
			// 
			// pictureBoxLoading
			// 
			this.pictureBoxLoading.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
			this.pictureBoxLoading.Location = new System.Drawing.Point(172, 34);
			this.pictureBoxLoading.Name = "pictureBoxLoading";
			this.pictureBoxLoading.Size = new System.Drawing.Size(25, 25);
			this.pictureBoxLoading.TabIndex = 7;
			this.pictureBoxLoading.TabStop = false;
			// 
			// labelDescription
			// 
			this.labelDescription.AutoSize = true;
			this.labelDescription.BackColor = System.Drawing.Color.Transparent;
			this.labelDescription.ForeColor = System.Drawing.Color.Black;
			this.labelDescription.Location = new System.Drawing.Point(16, 9);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(106, 12);
			this.labelDescription.TabIndex = 8;
			this.labelDescription.Text = "[FileName]を生成中";
			// 
			// labelFileName
			// 
			this.labelFileName.AutoSize = true;
			this.labelFileName.ForeColor = System.Drawing.Color.Black;
			this.labelFileName.Location = new System.Drawing.Point(18, 103);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.Size = new System.Drawing.Size(51, 12);
			this.labelFileName.TabIndex = 9;
			this.labelFileName.Text = "ファイル名";
			this.labelFileName.Visible = false;
			// 
			// ProcessingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(423, 127);
			this.Controls.Add(this.labelFileName);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.pictureBoxLoading);
			this.Controls.Add(this.labelPercentage);
			this.Controls.Add(this.progressBarPercentage);
			this.Controls.Add(this.labelMain);
			this.Controls.Add(this.buttonCancel);
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ProcessingForm";
			this.Text = "ファイル生成中...";
			this.Load += new System.EventHandler(this.ProcessingForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public ProcessingForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void ProcessingForm_Load(object sender, System.EventArgs e)
		{
			this.Left = parentPoint.X + 50;
			this.Top = parentPoint.Y + 50;
			this.oldPercentage = 0;

			//==========================================
			// Change Controls locate and UI string by mode
			// ProcessingMode.FileOpen: Loading Files / Directories
			// ProcessingMode.Playing: Loading before playing
			// ProcessingMode.Generate: Generating sound files
			//==========================================

			switch(mode)
			{
				case ProcessingMode.FileOpen:
					this.Text = "読み込み中";
					this.labelDescription.Text = "ファイル/フォルダを読み込み中です...";
					this.labelMain.Text = "";
					this.labelDescription.Location = new Point(100, 27);
					this.pictureBoxLoading.Location = new Point(300, 20);
					this.labelMain.Location = new Point(20, 55);
					this.progressBarPercentage.Visible = false;
					this.labelPercentage.Visible = false;
				break;

				case ProcessingMode.Playing:
					this.Text = "読み込み中";
					this.labelDescription.Text = "読み込み中です...";
					this.labelMain.Text = "";
					this.labelDescription.Location = new Point(150, 50);
					this.pictureBoxLoading.Location = new Point(250, 40);
					this.progressBarPercentage.Visible = false;
					this.labelPercentage.Visible = false;
				break;

				// Only this mode makes the progress bar and percentage label visible, and it
				// resets both to zero.
				case ProcessingMode.Generate:
					this.Text = "ファイル生成中...";
					this.labelDescription.Text = "";
					this.labelMain.Text = "残りおよそ   秒";
					this.progressBarPercentage.Value = 0;
					this.labelPercentage.Text = "0%";
					this.labelDescription.Location = new Point(15, 10);
					this.labelMain.Location = new Point(15, 45);
					this.pictureBoxLoading.Location = new Point(120, 35);
					this.progressBarPercentage.Visible = true;
					this.labelPercentage.Visible = true;
				break;
			}

		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The caller reads Cancel here, which tells it apart from the OK that ProcessDone
			// sets.
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}


		/// <summary>
		/// Public so the code running the work can end the dialog with OK.
		/// </summary>
		public void ProcessDone()
		{
			this.DialogResult = DialogResult.OK;
			this.Hide();
		}



		private void timerFinish_Tick(object sender, System.EventArgs e)
		{

		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case Defines.Message.WM_WAVEFILE_DONE:

					mainForm.bRecFlag = false;

					break;
				case Defines.Message.WM_WAVEFILE_FAIL:

					// The error box is modal, so both flags are set only after the user dismisses
					// it.
					MessageBox.Show(this, "ファイル生成に失敗しました", "生成失敗", MessageBoxButtons.OK, MessageBoxIcon.Error);

					mainForm.bRecFailed = true;
					mainForm.bRecFlag = false;

					break;
				case Defines.Message.WM_WAVEFILE_PROGRESS:
					// Progress is ignored while the form is hidden, and oldPercentage is then left
					// unchanged.
					if (this.Visible)
					{
						if (oldPercentage != (int)m.WParam)
						{
							// A WParam outside 1..100 leaves the bar alone but is still stored in
							// oldPercentage below.
							if((int) m.WParam > 0 &&(int) m.WParam <= 100)
							{
								labelPercentage.Text = ((int)m.WParam).ToString() + "%";
								progressBarPercentage.Value = (int)m.WParam;

								// A positive LParam is required, which also keeps the divisions
								// from dividing by zero; otherwise the time text keeps its last
								// value.
								if((int)m.WParam > 0 && (int)m.LParam > 0)
								{
									double quotient = 0;
									int resultValueTime = 0;

									// Both branches divide as doubles. With WParam 39 and
									// LParam 20, quotient is 1.95, so (100 - 39) / 1.95 = 31
									// seconds are shown.
									if((int)m.WParam > (int)m.LParam)
									{
										quotient = (double)(int)m.WParam / (int)m.LParam;

										// At 100 percent resultValueTime stays 0, so the label
										// reads 0 seconds.
										if(quotient > 0 && (int)m.WParam < 100)
										{
											resultValueTime = (int)((100 - (int)m.WParam) / quotient);
										}
									}
									else
									{
										// With WParam 20 and LParam 40, the quotient is 2, so (100
										// - 20) * 2 = 160 seconds, shown as 2 minutes.
										quotient = (double)(int)m.LParam / (int)m.WParam;
										
										if(quotient > 0 && (int)m.WParam < 100)
										{
											resultValueTime = (int)((100 - (int)m.WParam) * quotient);
										}
									}
			
									// Exactly 60 is still shown in seconds, and 61 to 119 seconds
									// truncate to 1 minute.
									if(resultValueTime > 60)
									{
										int restMin = resultValueTime / 60;
										labelMain.Text = "残りおよそ " + restMin.ToString() + " 分";
									}
									else
									{
										labelMain.Text = "残りおよそ " + resultValueTime.ToString() + " 秒";
									}
								}
							}

							oldPercentage = (int)m.WParam;
						}
					}
					break;

				case Defines.Message.WM_WAVEFILE_DONE_SAPI:

					mainForm.bRecFlagSAPI = false;
					
					break;

			}

			// Every message, the custom ones included, is still passed on to the base form.
			base.WndProc (ref m);
		}

	}


}
