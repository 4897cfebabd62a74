/*
 * Saves the device's log to a CSV file the user chooses. Initialize shows the save dialog, keeps
 * the chosen path in label1 and its folder in PathName, and must succeed before the background
 * work runs, because that work takes its target file from label1.Text. The work opens the port,
 * reads a lap record with 0xD2 and four name or unit fields with 0xB0 requests, then polls with
 * 0xD0 and writes each record it receives until the device reports the end.
 */
using LinkManager.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace LinkManager
{
    public partial class LogSaveForm : CommForm
    {

        private IContainer components = null;

        /// <summary>
        /// Hidden at start and made visible by the first progress report from the background work.
        /// </summary>
        private Label lblNowSave;

        // オブジェクト解放時の後始末処理
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Windows フォーム デザイナから生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogSaveForm));
            this.lblNowSave = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Visible = false;
            // 
            // lblNowSave
            // 
            this.lblNowSave.AutoSize = true;
            this.lblNowSave.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNowSave.Location = new System.Drawing.Point(239, 67);
            this.lblNowSave.Name = "lblNowSave";
            this.lblNowSave.Size = new System.Drawing.Size(120, 16);
            this.lblNowSave.TabIndex = 4;
            this.lblNowSave.Text = "Data saving now.";
            this.lblNowSave.Visible = false;
            // 
            // LogSaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 157);
            this.Controls.Add(this.lblNowSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogSaveForm";
            this.Text = "LogSaveForm";
            this.Controls.SetChildIndex(this.progressBar1, 0);
            this.Controls.SetChildIndex(this.lblNowSave, 0);
            this.Controls.SetChildIndex(this.StartButton, 0);
            this.Controls.SetChildIndex(this.button2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public LogSaveForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// デフォルトの初期設定を持つ SaveFileDialog オブジェクトを作成します。
        /// </summary>
        public override bool Initialize()
        {
            var sfd = new SaveFileDialog();
            sfd.Filter = "log data files(*.csv)|*.csv";
            // Directory.Exists gives false for a null, empty or missing path, so the first save
            // starts in the program's folder.
            if (Directory.Exists(PathName))             // もし前にセーブしたフォルダがあれば、それを開く
                sfd.InitialDirectory = PathName;
            else
                sfd.InitialDirectory = Application.StartupPath;          // ないなら実行フォルダ

            sfd.RestoreDirectory = true;
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() != DialogResult.OK)
                return false;

            PathName = Path.GetDirectoryName(sfd.FileName);
            // The full path is kept in the label text, and the background work reads it back as
            // the file to write.
            label1.Text = sfd.FileName;

            return true;
        }



        /// <summary>
        /// ファイルを保存
        /// </summary>
        ///  バックグラウンドでこのメソッドを実行
        protected override void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Preset to the failure text, so a return that sets no result of its own, such as on
            // cancellation, reports failure.
            e.Result = Message.MSG_003;         // "The operation failed."
            FrameData data;
            LogData   logdata;
            bool append = false;
            // Two-byte request buffer reused for every 0xB0 request; each request first passes it
            // to Utilities.SetBytes with a new code.
            byte[] reqlog = new byte[2];

            try
            {
                data = new FrameData();
                logdata = new LogData();
                OpenPort();
                SendCommand(data, 0xD2, false);
                logdata.SetLapData(data.Data, 1);
                // 温度切り替え
                Utilities.SetBytes(0xF1, reqlog);
                SendCommand(data, 0xB0, reqlog, (ushort)reqlog.Length);
                // The same frame object serves every command, so each field is copied out of its
                // reply before the next command is sent; names take 5 bytes and units 3, both from
                // offset 4.
                Array.Copy(data.Data,4,logdata.TempName1,0,5);
                // 温度単位切り替え
                Utilities.SetBytes(0xF2, reqlog);
                SendCommand(data, 0xB0, reqlog, (ushort)reqlog.Length);
                Array.Copy(data.Data, 4,logdata.UnitName1, 0, 3);
                // 温差切り替え
                Utilities.SetBytes(0xF7, reqlog);
                SendCommand(data, 0xB0, reqlog, (ushort)reqlog.Length);
                Array.Copy(data.Data, 4, logdata.TempName2, 0, 5);
                // 温度単位切り替え
                Utilities.SetBytes(0xF8, reqlog);
                SendCommand(data, 0xB0, reqlog, (ushort)reqlog.Length);
                Array.Copy(data.Data,4,logdata.UnitName2,0,3);

                while (true)
                {
                    if (worker.CancellationPending) { e.Cancel = true; return; }

                    SendCommand(data, 0xD0, false);

                    // A two-byte reply is a status: 0xD0 in its second byte ends the save, and
                    // 0xD1 means wait 100 ms and poll again. Other status bytes, and replies
                    // shorter than 20 bytes that are not two bytes long, are skipped and the loop
                    // polls again at once.
                    if (data.DataLength == 2)
                    {
                        if (data.Data[1] == 0xD0)
                        {
                            worker.ReportProgress(100);
                            e.Result = Message.MSG_002;  // "The operation was completed."
                            return;
                        }
                        else if (data.Data[1] == 0xD1)
                        {
                            Console.Write(".");
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    else if (data.DataLength >= 20)
                    {
                        logdata.SetData(data.Data,1);
                        // ファイルに保存
                        logdata.SaveLogData(label1.Text, append);
                        // The first record creates or overwrites the file and later ones are
                        // appended; with three records the calls pass false, true, true.
                        append = true;
                        // The value is not used by the progress handler; any report just shows the
                        // saving label.
                        worker.ReportProgress(1);
                    }
                }
            }
            catch (CommException f)
            {
                e.Result = Message.MSG_003 + "\n" + f.Message;          // "The operation failed."
                return;
            }
            catch (TimeoutException)
            {
                e.Result = "The operation failed.\nTimeout\nPlease Retry.";
                return;
            }
            catch (IOException f)
            {
                e.Result = Message.MSG_003 + "\n" + f.Message;          // "The operation failed."
                // The port is closed here and again in finally; a failure to close is only written
                // to the console.
                try{
                    ClosePort();
                }catch(Exception f1){
                    Console.WriteLine(f1.Message);
                }
                return;
            }
            catch (Exception f)
            {
                e.Result = Message.MSG_003 + "\n" + f.ToString();          // "The operation failed."
                return;
            }
            finally
            {
                try{ 
                    ClosePort(); 
                }catch(Exception f){
                    Console.WriteLine(f.Message);
                }
            }
        }

        /// <summary>
        /// 経過時間表示。
        /// ロギング中に.表示をするのをやめ「Data saving now」を表示するようにした。
        /// </summary>
        protected override void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblNowSave.Visible = true;
        }
    }
}
