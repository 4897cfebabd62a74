/*
 * Runs one serial-port job per dialog on a BackgroundWorker. Start launches DoWork, which derived
 * forms override; progress reports move the progress bar, and completion shows a message and
 * closes the form. Worker code calls OpenPort, then SendCommand for each command. SendCommand
 * writes an encoded FrameData and, unless told to skip, reads the reply through RecvResponse;
 * failures surface as CommException or as SerialPort timeouts. PortName and nTimeout must be set
 * before OpenPort. On closing, a running job is cancelled and waited for, then PathName and the
 * retry flag are copied to the owning MenuForm.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;
using System.Threading;

namespace LinkManager
{
    /// <devdoc>
    /// <para>画面表示を行うためのクラスです。
    /// </para>
    /// </devdoc>
    public class CommForm : Form
    {
        /// <summary>
        /// Serial port name used by OpenPort; it is also handed to the owning MenuForm on close
        /// when blRetry is set.
        /// </summary>
        public string PortName;
        /// <summary>
        /// Set by derived forms after an I/O failure; FormClosing passes it to the owner and clears
        /// it.
        /// </summary>
        protected bool blRetry;
        /// <summary>
        /// Directory last used for file selection; copied to the owner's PathBk on every close.
        /// </summary>
        public string PathName;
        /// <summary>
        /// Read and write timeout in milliseconds for the next OpenPort; 500 by default.
        /// </summary>
        protected int nTimeout;

        /// <devdoc>
        /// <para>デザイナーで使用します。</para>
        /// </devdoc>
		private System.ComponentModel.IContainer components;
		protected ProgressBar progressBar1;
		protected Button button2;
        protected SerialPort serialPort1;
        protected BackgroundWorker backgroundWorker1;
        protected Button StartButton;
        protected Label label1;

        /// <devdoc>
        /// <para>フォームを作成します。
        /// </para>
        /// </devdoc>
        public CommForm()
        {
            InitializeComponent();
            blRetry = false;
            nTimeout = 500;
        }

        /// <devdoc>
        /// <para>開始ボタンを押下した際の処理です。このボタンを押すと別スレッドで、ROM書込みが開始されます。
        /// </para>
        /// </devdoc>
        private void StartButton_Click(System.Object sender, System.EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the worker is already running, so
            // a click while busy is ignored.
            if (backgroundWorker1.IsBusy) return;

            // Start the asynchronous operation.
            backgroundWorker1.RunWorkerAsync();
            // Start button is disabled.
            StartButton.Enabled = false;
        }

        /// <devdoc>
        /// <para>キャンセルボタンを押下した際の処理です。このボタンを押すと別スレッドがキャンセルされます。
        /// </para>
        /// </devdoc>
        private void CancelButton_Click(System.Object sender, System.EventArgs e)
        {
            // Cancel the asynchronous operation.
            if(backgroundWorker1.IsBusy) backgroundWorker1.CancelAsync();
        }

        /// <devdoc>
        /// <para>フォームを閉じる際の処理です。別スレッドがキャンセルされ、前の画面のメンバを
        /// 変更して画面を閉じます。
        /// </para>
        /// </devdoc>
        private void CommForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel the asynchronous operation.
            if (backgroundWorker1.IsBusy)
            {
                backgroundWorker1.CancelAsync();
                // CancelAsync only sets CancellationPending, and DoWork must notice it. Pumping
                // messages lets the worker's completion, which is delivered through the UI thread,
                // run so that IsBusy can turn false; waiting without DoEvents would keep it true.
                while(backgroundWorker1.IsBusy)
                {
                     Application.DoEvents();
                }
            }

            ((MenuForm)Owner).PathBk = PathName;
            // The owner must be a MenuForm. The retry flag and port name are handed over only
            // after a failure that set blRetry, and the flag is then reset so it is not reported
            // twice.
            if(blRetry)
            {
                ((MenuForm)Owner).blRetry = true;
                ((MenuForm)Owner).PortNameBk = PortName;
                blRetry = false;
            }
        }

        /// <devdoc>
        /// <para>フォームを閉じた後の処理です。ポートを閉じます。
        /// </para>
        /// </devdoc>
        private void CommForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Port Close
            try
            {
                // Closing errors are only logged, so the form still finishes closing.
                ClosePort();
            }
            catch (Exception err)
            {
                Console.WriteLine(err.Message);
            }
        }

        /// <devdoc>
        /// <para>派生フォームをロードします。
        /// </para>
        /// </devdoc>
        public virtual bool Initialize()
        {
            // The base form needs no setup and reports ready. An override returns false when the
            // user backs out, as FirmUpdateForm does when its file dialog is dismissed.
            return true;
        }

        /// <devdoc>
        /// <para>派生先でオーバーライドするためのメソッドです。
        /// </para>
        /// </devdoc>
        protected virtual void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <devdoc>
        /// <para>プログレスバーの変更です。
        /// </para>
        /// </devdoc>
        protected virtual void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. The bar keeps its default 0–100 range, so a percentage
            // outside it would throw ArgumentOutOfRangeException.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <devdoc>
        /// <para>別スレッドの処理が終了した際の処理です。結果を表示して画面を閉じます。
        /// </para>
        /// </devdoc>
        protected virtual void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is tested first because reading Result after a cancelled run throws. On
            // cancel the form stays open. Otherwise any result text is shown and Close runs, which
            // raises FormClosing and FormClosed.
            if (e.Cancelled)
            {
                MessageBox.Show(Message.MSG_004);
                return;
            }
            else if(e.Result != null) MessageBox.Show(e.Result.ToString());
            
            Close();
        }

        /// <devdoc>
        /// <para>ポートを開け、フレーム受信用バッファをクリアします。</para>
        /// </devdoc>
        public void OpenPort()
        {
            // Closing first lets a changed PortName or timeout take effect, because SerialPort
            // rejects a PortName change while the port is open.
            ClosePort();

            serialPort1.PortName = PortName;
            // Fixed line settings: 57600 baud, 8 data bits, no parity, one stop bit.
            serialPort1.BaudRate = 57600;
            serialPort1.Parity = Parity.None;
            serialPort1.DataBits = 8;
            serialPort1.StopBits = StopBits.One;
            
            serialPort1.WriteTimeout = nTimeout;
            serialPort1.ReadTimeout = nTimeout;

            serialPort1.Open();
            Console.WriteLine("PortOpen.");
            // Bytes left over from before the open are dropped, so the first reply is read from a
            // clean buffer.
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();
        }

        /// <devdoc>
        /// <para>ポートを閉じます。
        /// </para>
        /// </devdoc>
        public void ClosePort()
        {
            // The IsOpen check lets this run repeatedly, as OpenPort, the closing handler and
            // worker code do.
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                Console.WriteLine("PortClose.");
            }
        }

        /// <devdoc>
        /// <para>コマンドフレームを送信し、応答フレームを受信します。
        /// </para>
        /// </devdoc>
        /// <param name="response">受信フレーム</param>
        /// <param name="id">コマンドID</param>
        /// <param name="skip">受信をしない場合はtrue</param>
        /// <returns>コマンドの成功可否</returns>
        public bool SendCommand(FrameData response, byte id, bool skip = false)
        {
            // A command with no payload still carries one zero data byte, with length 1.
            byte[] data = new byte[1] { 0 };
            return SendCommand(response, id, data, 1, skip);
        }

        /// <devdoc>
        /// <para>コマンドフレームを送信し、応答フレームを受信します。
        /// </para>
        /// </devdoc>
        /// <param name="response">受信フレーム</param>
        /// <param name="id">コマンドID</param>
        /// <param name="data">コマンドデータ</param>
        /// <param name="length">コマンドデータ長</param>
        /// <param name="skip">受信をしない場合はtrue</param>
        /// <returns>コマンドの成功可否</returns>
        public bool SendCommand(FrameData response, byte id, byte[] data, ushort length, bool skip = false)
        {
            // Stale input is discarded so that an earlier reply is not read as the response to
            // this command.
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();

            FrameData command = new FrameData();
            command.CreateCommandFrame(id, data, length);
            serialPort1.Write(command.Frame, 0, command.FrameLength);

            // With skip set, no reply is read and the method returns right after the write.
            if (skip)
            {
                return true;
            }

            // The method does not return false. A failed receive throws CommException carrying the
            // reason RecvResponse stored, and SerialPort timeouts propagate as TimeoutException.
            if (!RecvResponse(response, id))
            {
                throw new CommException(response.err_message);
            }
            return true;
        }

        /// <devdoc>
        /// <para>応答フレームを受信します。
        /// </para>
        /// </devdoc>
        /// <param name="response">受信フレーム</param>
        /// <param name="id">コマンドID</param>
        /// <returns>命令のデータ成功可否</returns>
        public bool RecvResponse(FrameData response, byte id)
        {
            int length = 0;
            int recvlen = 0;

            // Clearing the buffers and the message ensures that nothing from an earlier response
            // survives a partial or failed read.
            Array.Clear(response.Frame, 0, response.FrameLength);
            Array.Clear(response.Data, 0, response.DataLength);
            response.err_message = "";

            // 1st command receive
            for (int i=0; i<  100; i++)
            {
                // Polls up to 100 times at 10 ms, about one second, for a full header to be
                // buffered. If it never arrives, the reads below still try.
                if (serialPort1.BytesToRead >= FrameData.HEADER_LENGTH) break;
                Thread.Sleep(10);
            }

            for (int i = 0; i < 3; i++)
            {
                // Read may return fewer bytes than asked for, so recvlen is both the running total
                // and the write offset. Up to three reads complete the header, and a Read that
                // gets no byte within ReadTimeout throws TimeoutException.
                recvlen += serialPort1.Read(response.Frame, recvlen, FrameData.HEADER_LENGTH - recvlen);

                if (recvlen >= FrameData.HEADER_LENGTH) break;

                Console.WriteLine(".");
                Thread.Sleep(10);
            }
            if (recvlen < FrameData.HEADER_LENGTH)
            {
                response.err_message = "Timeout\nPlease Retry.";
                return false;
            }

            // decode command.
            FrameData.Decode(response.Frame, 0, FrameData.HEADER_LENGTH);
            // After the header is passed through FrameData.Decode, the payload length is read as a
            // ushort at offset 2.
            length = Utilities.ToUShort(response.Frame, 2);

            // length check
            if (length >= FrameData.DATA_LENGTH)
            {
                // A length of DATA_LENGTH or more is rejected before any payload is read, so the
                // read below stays under DATA_LENGTH bytes.
                Console.Write("Size overflow:");
                Console.WriteLine(length);

                response.err_message = "DataSize Over.";
                return false;
            }

            // 2nd data receive
            for (int i = 0; i < 100; i++)
            {
                // Uses the same wait-then-read pattern as the header, now for length payload
                // bytes.
                if (serialPort1.BytesToRead >= length)  break;
                Thread.Sleep(10);
            }
            recvlen = 0;

            for (int i = 0; i < 3; i++)
            {
                recvlen += serialPort1.Read(response.Data, recvlen, length - recvlen);

                if (recvlen >= length) break;

                Console.WriteLine(".");
                Thread.Sleep(10);
            }

            if (recvlen < length)
            {
                response.err_message = "Timeout\nPlease Retry.";
                return false;
            }

            //decode data
            FrameData.Decode(response.Data, 0, length);

            //copy to frame
            response.FrameLength = FrameData.HEADER_LENGTH + length;
            response.DataLength = length - 2;   // except recv sum-code
            // The decoded payload is also placed after the header, so Frame holds the whole frame
            // when CheckResponseFrame decides the result against the command id.
            Array.Copy(response.Data, 0, response.Frame, FrameData.HEADER_LENGTH, length);

            return response.CheckResponseFrame(id);
        }

        /// <devdoc>
        /// <para>デザイナーで使用するリソースをクリーンアップします。
        /// </para>
        /// </devdoc>
        protected override void Dispose(bool disposing)
        {

            // Releases designer components, including serialPort1, which was created inside the
            // components container.
            if(disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommForm));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.StartButton = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(39, 61);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(531, 22);
            this.progressBar1.TabIndex = 0;
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point(346, 111);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(115, 34);
            this.StartButton.TabIndex = 1;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(479, 111);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(115, 34);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(37, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(533, 27);
            this.label1.TabIndex = 3;
            this.label1.UseMnemonic = false;
            // 
            // CommForm
            // 
            this.AcceptButton = this.StartButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(606, 157);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CommForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommForm_FormClosed);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
