/*
 * Runs a firmware update over the serial link using the base form's worker. Initialize lets the
 * user pick a .tom file, remembers its folder and raises the timeout. DoWork then loads the file
 * into FirmData records, opens the port and drives a fixed command sequence through SendCommand:
 * an entry command, a version poll, then up to three passes. Each pass writes every record's
 * address and data and reads the data back for comparison. Progress follows the number of records
 * written. Every outcome becomes a message in e.Result, which the base completion handler shows.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.IO.Ports;
using System.IO;
using System.ComponentModel;
using System.Threading;

namespace LinkManager
{
    /// <devdoc>
    /// <para>ファームウェアの更新を行うフォームです。
    /// </para>
    /// </devdoc>
    public class FirmUpdateForm : CommForm
    {
        /// <devdoc>
        /// <para>デザイナーで使用します。</para>
        /// </devdoc>
        private System.ComponentModel.IContainer components;

        /// <devdoc>
        /// <para>デザイナーで使用するリソースをクリーンアップします。
        /// </para>
        /// </devdoc>
        protected override void Dispose(bool disposing)
        {

            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <devdoc>
        /// <para>デザイナーで使用します。
        /// </para>
        /// </devdoc>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmUpdateForm));
            this.SuspendLayout();
            // 
            // FirmUpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 157);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirmUpdateForm";
            this.Text = "FirmUpdateForm";
            this.ResumeLayout(false);

        }

        /// <devdoc>
        /// <para>フォームを作成します。
        /// </para>
        /// </devdoc>
        public FirmUpdateForm()
        {
            InitializeComponent();
        }

        /// <devdoc>
        /// <para>派生フォームをロードします。
        /// </para>
        /// </devdoc>
        public override bool Initialize()
        {
            //ファイルダイアログクラスの作成
            OpenFileDialog fdlg1 = new OpenFileDialog();

            fdlg1.Filter = "firmware files(*.tom)|*.tom";

            // Directory.Exists returns false for a null or missing PathName, so the first run
            // falls back to the program folder.
            if(Directory.Exists(PathName))
            {
                fdlg1.InitialDirectory = PathName;
            }
            else
            {
                fdlg1.InitialDirectory = Application.StartupPath;
            }

            fdlg1.RestoreDirectory = true;    //閉じる前のディレクトリを復元する
            fdlg1.CheckFileExists = true;     //指定したファイルが存在するか
            fdlg1.CheckPathExists = true;     //指定したパスが有効か

            // Show File Dialog
            if (fdlg1.ShowDialog() != DialogResult.OK) return false;

            // The chosen folder becomes PathName, which the base closing handler hands back to the
            // owner. The full path goes into label1, and DoWork later loads the file from there.
            PathName = System.IO.Path.GetDirectoryName(fdlg1.FileName);
            label1.Text = fdlg1.FileName;
            // Raises the read and write timeout to 9000 ms for the OpenPort call in DoWork.
            nTimeout = 9000;
            return true;
        }

        /// <devdoc>
        /// <para>ファームアップデートを行います。
        /// </para>
        /// </devdoc>
        protected override void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the BackgroundWorker that raised this event.
            BackgroundWorker worker = (BackgroundWorker)sender;
            // The failure message is set first, so any early return reports failure unless the
            // last record is reached. This includes running out of verify passes.
            e.Result = Message.MSG_003;

            FrameData response;
            // Every data block is sent and compared at the fixed BLOCK_LENGTH size.
            ushort buffSize = FirmData.BLOCK_LENGTH;

            try
            {
                response = new FrameData();
                FirmData firm_data = new FirmData();
                
                if (!firm_data.Create(label1.Text))
                {
                    e.Result += "\n(Firmware file error)";
                    return;
                }

                OpenPort();

                // entry
                SendCommand(response, 0xA0);

                // Polls the version command about once a second. A reply Data[1] of 3 moves on,
                // 0x0C ends the job as cancelled, 0 waits and asks again, and any other value
                // throws CommException with MSG_005.
                while (true)
                {
                    SendCommand(response, 0xA7, firm_data.Version, 3);

                    if (3 == response.Data[1])
                    {
                        Console.Write("Firm ver:" + firm_data.Version[0].ToString("X") + "." + firm_data.Version[1].ToString("X") + "." + firm_data.Version[2].ToString("X"));
                        Console.WriteLine(" Micom ver:" + response.Data[2].ToString("X") + "." + response.Data[3].ToString("X") + "." + response.Data[4].ToString("X"));
                        break;
                    }
                    else if (0xC == response.Data[1])
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (0 != response.Data[1]) throw new CommException(Message.MSG_005);
                    Thread.Sleep(1000);
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                }

                SendCommand(response, 0xA1);

                // Allows up to three passes. Each pass restarts from command 0xA2 and the first
                // record, and a failed read-back comparison breaks out to the next pass.
                for (int i = 0; i < 3; i++) // retry
                {
                    SendCommand(response, 0xA2);

                    // With no records, the inner loop does nothing, all three passes end, and the
                    // preset failure message stands.
                    for (int j = 0; j < firm_data.Records.Count; j++)
                    {
                        // Each record sends its address, then its data block, then 0xA5, whose
                        // reply data is compared with the block.
                        SendCommand(response, 0xA3, firm_data.Records[j].Address, FirmData.ADDRESS_LENGTH);

                        // last data skips receive.
                        if (j == firm_data.Records.Count - 1)
                        {
                            // The final block is sent without waiting for a reply and is not read
                            // back. Reaching it is what marks success with MSG_002.
                            SendCommand(response, 0xA4, firm_data.Records[j].Data, buffSize, true);
                            // Percentages use integer division: with 3 records, j=0 gives 33, j=1
                            // gives 66 and j=2 gives 100.
                            worker.ReportProgress((1 + j) * 100 / firm_data.Records.Count);
                            
                            e.Result = Message.MSG_002;  
                            // The port is closed here and again in finally, where ClosePort finds
                            // it already closed and does nothing.
                            ClosePort();
                            return;
                        }
                        else
                        {
                            SendCommand(response, 0xA4, firm_data.Records[j].Data, buffSize);
                        }

                        SendCommand(response, 0xA5);
                        if (!Utilities.CompareData(firm_data.Records[j].Data, response.Data, buffSize, 0, 1)) break;

                        worker.ReportProgress((1 + j) * 100 / firm_data.Records.Count);
                        // Cancellation is noticed only between records, after a block has been
                        // verified.
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            catch (CommException err)
            {
                // Covers failed receives from SendCommand and an unexpected version reply.
                e.Result = Message.MSG_003 + "\n" + err.Message;
                return;
            }
            catch (TimeoutException)
            {
                // A SerialPort Read or Write exceeded the 9000 ms timeout set in Initialize.
                e.Result = "The operation failed.\nTimeout\nPlease Retry.";
                return;
            }
            catch (IOException err)
            {
                // An I/O error also sets blRetry, so closing the form hands the retry flag and
                // port name to the owner. The port is closed first, with any error only logged.
                e.Result = Message.MSG_003 + "\n" + err.Message;
                try
                {
                    ClosePort();
                }
                catch (Exception E)
                {
                    Console.WriteLine(E.Message);
                }
                blRetry = true;
                return;
            }
            catch (Exception err)
            {
                // Any other exception reports its full text, including the stack trace.
                e.Result = Message.MSG_003 + "\n" + err.ToString();
                return;
            } 
            finally
            {
                // Port Close
                try
                {
                    // Runs on every exit from the try block, including cancellation returns, so
                    // the port is released after each outcome.
                    ClosePort();
                }
                catch (Exception E)
                {
                    Console.WriteLine(E.Message);
                }
            }
        }
    }
}
