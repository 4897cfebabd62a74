/*
 * Shows the main menu window. At startup it lists the serial port names in a combo box, and each
 * button opens one of four CommForm-derived dialogs with the chosen port and PathBk. A dialog is
 * shown only when its Initialize returns true, and it is disposed afterwards. If blRetry is true
 * once a dialog closes, OpenForm clears it, restores the port text from PortNameBk and opens a new
 * firmware update dialog.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LinkManager
{
    /// <devdoc>
    /// <para>メインメニューの画面です。ポートを選択し、各処理の画面を開きます。
    /// </para>
    /// </devdoc>
    public class MenuForm : Form
    {
        public string PathBk;
        public bool blRetry;
        public string PortNameBk;

        /// <devdoc>
        /// <para>デザイナーで使用します。</para>
        /// </devdoc>
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox comboBox1;
        private Button FirmUpdateButton;
        private Button ModelSaveButton;
        private Button ModelLoadButton;
        private Button LogSaveButton;

        /// <devdoc>
        /// <para>フォームを作成します。
        /// </para>
        /// </devdoc>
        public MenuForm()
        {
            InitializeComponent();
            comboBox1.Items.AddRange(SerialPort.GetPortNames());
            // With no ports found, nothing is selected, and the empty combo box text is what
            // OpenForm passes as the port name.
            if (comboBox1.Items.Count > 0) comboBox1.SelectedIndex = 0;
        }

        /// <devdoc>
        /// <para>処理の画面を開きます。ファームウェア更新の再試行が要求された場合は、再度開きます。
        /// </para>
        /// </devdoc>
        private void OpenForm(CommForm form)
        {
            // Text is read rather than the selected item, so it also carries a value typed into
            // the box or set from PortNameBk below.
            form.PortName = comboBox1.Text;
            form.PathName = PathBk;
            if (form.Initialize())
            {
                form.ShowDialog(this);
            }
            // Runs whether or not the dialog was shown, so a form whose Initialize failed is still
            // released.
            form.Dispose();

            if (blRetry)
            {
                // Cleared before the recursive call, so a retry repeats only if the new dialog
                // sets the flag again. Each repeat nests one more OpenForm call.
                blRetry = false;
                // Set before the recursive call, because OpenForm reads the port from
                // comboBox1.Text.
                comboBox1.Text = PortNameBk;
                OpenForm(new FirmUpdateForm());
            }
        }

        private void FirmUpdateButton_Click(object sender, EventArgs e)
        {
            OpenForm(new FirmUpdateForm());
        }

        private void ModelSaveButton_Click(object sender, EventArgs e)
        {
            OpenForm(new ModelSaveForm());
        }

        private void ModelLoadButton_Click(object sender, EventArgs e)
        {
            OpenForm(new ModelLoadForm());
        }

        private void LogSaveButton_Click(object sender, EventArgs e)
        {
            OpenForm(new LogSaveForm());
        }

        /// <devdoc>
        /// <para>デザイナーで使用するリソースをクリーンアップします。
        /// </para>
        /// </devdoc>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <devdoc>
        /// <para>デザイナーで使用します。
        /// </para>
        /// </devdoc>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.FirmUpdateButton = new System.Windows.Forms.Button();
            this.ModelSaveButton = new System.Windows.Forms.Button();
            this.ModelLoadButton = new System.Windows.Forms.Button();
            this.LogSaveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(37, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Port";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(103, 22);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(240, 20);
            this.comboBox1.TabIndex = 1;
            // 
            // FirmUpdateButton
            // 
            this.FirmUpdateButton.Location = new System.Drawing.Point(39, 61);
            this.FirmUpdateButton.Name = "FirmUpdateButton";
            this.FirmUpdateButton.Size = new System.Drawing.Size(304, 34);
            this.FirmUpdateButton.TabIndex = 2;
            this.FirmUpdateButton.Text = "Firmware Update";
            this.FirmUpdateButton.UseVisualStyleBackColor = true;
            this.FirmUpdateButton.Click += new System.EventHandler(this.FirmUpdateButton_Click);
            // 
            // ModelSaveButton
            // 
            this.ModelSaveButton.Location = new System.Drawing.Point(39, 105);
            this.ModelSaveButton.Name = "ModelSaveButton";
            this.ModelSaveButton.Size = new System.Drawing.Size(304, 34);
            this.ModelSaveButton.TabIndex = 3;
            this.ModelSaveButton.Text = "Model Save";
            this.ModelSaveButton.UseVisualStyleBackColor = true;
            this.ModelSaveButton.Click += new System.EventHandler(this.ModelSaveButton_Click);
            // 
            // ModelLoadButton
            // 
            this.ModelLoadButton.Location = new System.Drawing.Point(39, 149);
            this.ModelLoadButton.Name = "ModelLoadButton";
            this.ModelLoadButton.Size = new System.Drawing.Size(304, 34);
            this.ModelLoadButton.TabIndex = 4;
            this.ModelLoadButton.Text = "Model Load";
            this.ModelLoadButton.UseVisualStyleBackColor = true;
            this.ModelLoadButton.Click += new System.EventHandler(this.ModelLoadButton_Click);
            // 
            // LogSaveButton
            // 
            this.LogSaveButton.Location = new System.Drawing.Point(39, 193);
            this.LogSaveButton.Name = "LogSaveButton";
            this.LogSaveButton.Size = new System.Drawing.Size(304, 34);
            this.LogSaveButton.TabIndex = 5;
            this.LogSaveButton.Text = "Log Save";
            this.LogSaveButton.UseVisualStyleBackColor = true;
            this.LogSaveButton.Click += new System.EventHandler(this.LogSaveButton_Click);
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.FirmUpdateButton);
            this.Controls.Add(this.ModelSaveButton);
            this.Controls.Add(this.ModelLoadButton);
            this.Controls.Add(this.LogSaveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MenuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LinkManager";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
