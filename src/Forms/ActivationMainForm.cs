/*
 * Collects a serial split into two 8-character boxes, checks it, and on success encrypts a record
 * of today's date and the serial, then writes it both to a file under the common application data
 * folder and to the registry. It then enables features on `baseForm.mainForm`. The form is hidden
 * rather than disposed when the user closes it, so one instance can be shown again, and it sets
 * its owner to `baseForm` each time it appears. The second button runs `ActivationOnlineForm` and,
 * on OK, stores a fixed serial through the same write-and-enable steps.
 */
namespace JukeDoX.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using JukeDoX.Functions;
    using JukeDoX.Settings;

    public class ActivationMainForm : Form
    {
        private IContainer components;
        private Button buttonCancel;
        private Label labelDescription;
        private Button buttonAccessibility;
        private Button buttonInputSerialKey;
        public TextBox textBoxID;
        private Label label1;
        private Label label2;
        public TextBox textBoxSerial;
        public BaseForm baseForm;

        /// <summary>
        /// `_baseForm` must have a non-null `mainForm` before either activation path succeeds,
        /// because both handlers dereference `baseForm.mainForm`.
        /// </summary>
        public ActivationMainForm(BaseForm _baseForm)
        {
            this.InitializeComponent();
            this.baseForm = _baseForm;
        }

        /// <summary>
        /// Only `UserClosing` is cancelled and turned into a hide; other close reasons, such as
        /// application exit, let the form close and dispose normally.
        /// </summary>
        private void ActivationMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    e.Cancel = true;
                    this.Hide();
                    break;
            }
        }

        private void ActivationMainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // The owner is set on every show, so the dialog stays above `baseForm` and
                // minimizes with it.
                this.Owner = this.baseForm;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void buttonInputSerialKey_Click(object sender, EventArgs e)
        {
            // `MaxLength` is 8 on both boxes, so this mainly rejects short input. Only the ID box
            // is tested as numeric, while the serial box is uppercased as typed by
            // `CharacterCasing.Upper`.
            if ((this.textBoxSerial.Text.Length != 8) || (this.textBoxID.Text.Length != 8))
            {
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_FAILED_INPUT_SERIAL);
            }
            else if (!Func.IsNumeric(this.textBoxID.Text))
            {
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_FAILED_INPUT_SERIAL);
            }
            else if (!Func.CheckValidSerial(this.textBoxSerial.Text))
            {
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_FAILED_CHECK_SERIAL);
            }
            else if (!Func.CheckValidID(this.textBoxID.Text))
            {
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_FAILED_CHECK_SERIAL);
            }
            else
            {
                MessageBox.Show(this, "ユーザ認証を完了しました。\r\nここで入力したシリアルナンバーは、サポートやバージョンアップの際に\r\n必要となりますので、大切に保管してください。");
                // For example, serial ABCDEFGH and ID 12345678 give "<today>,ABCDEFGH-12345678".
                // It is encrypted once, and that same ciphertext goes to both the file and the
                // registry.
                string s = Func.GetToday() + "," + this.textBoxSerial.Text + "-" + this.textBoxID.Text;
                string str2 = Func.EncryptString(s, Defines.Application.EncodeKey);
                Func.WriteData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll, str2);
                Func.WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, str2);
                // These three main-form updates match those in `buttonOnline_Click`, so a change
                // to one path should be mirrored in the other.
                this.baseForm.mainForm.FunctionEnabled(true);
                this.baseForm.mainForm.ToolStripMenuItem_Activation.Enabled = false;
                this.baseForm.mainForm.bActivation = true;
                this.Hide();
            }
        }

        private void buttonOnline_Click(object sender, EventArgs e)
        {
            // Any result other than OK leaves both stores and the main form untouched.
            if (new ActivationOnlineForm().ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string s = Func.GetToday() + ",PHC2AE8A-00000000";
                string str2 = Func.EncryptString(s, Defines.Application.EncodeKey);
                Func.WriteData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll, str2);
                Func.WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, str2);
                this.baseForm.mainForm.FunctionEnabled(true);
                this.baseForm.mainForm.ToolStripMenuItem_Activation.Enabled = false;
                this.baseForm.mainForm.bActivation = true;
                this.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// `buttonAccessibility`'s Click is wired to `buttonOnline_Click`. Enter triggers the
        /// serial check through `AcceptButton`, and Esc hides the form through `CancelButton`.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ActivationMainForm));
            this.buttonCancel = new Button();
            this.labelDescription = new Label();
            this.buttonAccessibility = new Button();
            this.buttonInputSerialKey = new Button();
            this.textBoxID = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.textBoxSerial = new TextBox();
            base.SuspendLayout();
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new Point(10, 0xc0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x77, 0x17);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "後で認証する(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = SystemColors.ControlText;
            this.labelDescription.Location = new Point(12, 9);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(0x156, 0x24);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "以下のフォームにシリアルナンバーを入力し、ユーザ認証を行ってください。\r\nユーザ認証を行わない状態で30日間経過しますと、一部機能が\r\n使用不可能となります。\r\n";
            this.buttonAccessibility.Location = new Point(0xf4, 0xc0);
            this.buttonAccessibility.Name = "buttonAccessibility";
            this.buttonAccessibility.Size = new Size(0x69, 0x17);
            this.buttonAccessibility.TabIndex = 7;
            this.buttonAccessibility.Text = "アクセシビリティ(&A)";
            this.buttonAccessibility.UseVisualStyleBackColor = true;
            this.buttonAccessibility.Click += new EventHandler(this.buttonOnline_Click);
            this.buttonInputSerialKey.Location = new Point(0xfd, 0x6b);
            this.buttonInputSerialKey.Name = "buttonInputSerialKey";
            this.buttonInputSerialKey.Size = new Size(0x4e, 0x17);
            this.buttonInputSerialKey.TabIndex = 5;
            this.buttonInputSerialKey.Text = "認証する(&G)";
            this.buttonInputSerialKey.UseVisualStyleBackColor = true;
            this.buttonInputSerialKey.Click += new EventHandler(this.buttonInputSerialKey_Click);
            this.textBoxID.AccessibleName = "シリアルナンバー 後半8桁";
            this.textBoxID.ImeMode = ImeMode.Close;
            this.textBoxID.Location = new Point(0x97, 0x6d);
            this.textBoxID.MaxLength = 8;
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.Size = new Size(81, 0x13);
            this.textBoxID.TabIndex = 4;
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(8, 0x55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x150, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "ライセンス証書に記載されている16桁のシリアルキーを入力してください。";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x86, 112);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "-";
            this.textBoxSerial.AccessibleName = "シリアルナンバー 前半8桁";
            this.textBoxSerial.CharacterCasing = CharacterCasing.Upper;
            this.textBoxSerial.ImeMode = ImeMode.Close;
            this.textBoxSerial.Location = new Point(0x2f, 0x6d);
            this.textBoxSerial.MaxLength = 8;
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new Size(81, 0x13);
            this.textBoxSerial.TabIndex = 2;
            base.AcceptButton = this.buttonInputSerialKey;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.ClientSize = new Size(0x169, 0xe3);
            base.Controls.Add(this.textBoxID);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.textBoxSerial);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.labelDescription);
            base.Controls.Add(this.buttonAccessibility);
            base.Controls.Add(this.buttonInputSerialKey);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ActivationMainForm";
            this.Text = "JukeDoX ユーザ認証";
            base.VisibleChanged += new EventHandler(this.ActivationMainForm_VisibleChanged);
            base.FormClosing += new FormClosingEventHandler(this.ActivationMainForm_FormClosing);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
