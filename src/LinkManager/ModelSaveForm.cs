/*
 * Reads the model parameters from the device and saves them to a .mdl file the user chooses.
 * Initialize shows the save dialog, stores the path in label1 and allocates firm_ver, so it must
 * run before the background work and SaveFile, which both use them. The work opens the port and
 * sends the 0xA7 version request once a second until the device answers. It refuses versions whose
 * first byte is below 3, then fetches each function number in model_data with an 0xB0 request,
 * converts each reply with SetBytesToFunc and writes the result with SaveFile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LinkManager.Properties;

namespace LinkManager
{
    public partial class ModelSaveForm : CommForm
    {
        private IContainer components = null;

        //モデルデータ
        private ModelData model_data = null;
        //ファームウェアのバージョンデータ
        private byte[] firm_ver;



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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelSaveForm));
            this.SuspendLayout();
            // 
            // ModelSaveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 157);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModelSaveForm";
            this.Text = "ModelSaveForm";
            this.ResumeLayout(false);
        }


        public ModelSaveForm()
        {
            InitializeComponent();
        }



        /// <summary>
        /// 保存ファイルのパスを決める。
        /// </summary>
        public override bool Initialize()
        {
            var sfd = new SaveFileDialog();
            sfd.Filter = "model data files(*.mdl)|*.mdl";
            if (Directory.Exists(PathName))            // もし前にセーブしたフォルダがあれば、それを開く
                sfd.InitialDirectory = PathName;
            else
                sfd.InitialDirectory = Application.StartupPath;          // ないなら実行フォルダ

            sfd.RestoreDirectory = true;
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() != DialogResult.OK)
                return false;

            PathName = Path.GetDirectoryName(sfd.FileName);
            label1.Text = sfd.FileName;

            // Allocated here because the background work sends it as the three-byte 0xA7 payload
            // and fills it from the reply, and SaveFile writes it into the header.
            firm_ver = new byte[3] { 0, 0, 0 };

            return true;
        }



        /// <summary>
        /// ファイルを保存
        /// </summary>
        ///  バックグラウンドでこのメソッドを実行
        protected override void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            e.Result = Message.MSG_003;

            FrameData data;                             // シリアル通信フレーム
            BaseModel.BaseParam rec;          // サーバからレコードを受信したときの格納先
            byte[] sendpara = new byte[2];

            try
            {
                data = new FrameData();
                model_data = new ModelData();
                OpenPort();

                // Reset to zeros on each run, so the version request in this method always carries
                // a zero payload.
                for (int i = 0; i < 3; i++) firm_ver[i] = 0;
                
                // ファームウェアのバージョンを確認
                ushort func_no;
                do {
                    SendCommand(data, 0xA7, firm_ver, 3);
                    // Second byte 0x03 means the reply carries the version in bytes 2 to 4. A 0x00
                    // means not ready, so the loop waits 1 s and asks again, and any value other
                    // than 0x03, 0x0C or 0x00 throws.
                    if(data.Data[1] == 0x03)
                    {
                        Array.Copy(data.Data, 2, firm_ver, 0, 3);

                        Console.WriteLine(" Micom ver:" + data.Data[2].ToString("X") +
                            "." + data.Data[3].ToString("X") +
                            "." + data.Data[4].ToString("X"));

						// バージョンがLM3より前であればメッセージを付加
						if ( firm_ver[0] < 3 )
                        {
                            // Appends to the preset failure text, so the result reads as failure
                            // plus the mismatch note, and nothing is saved.
                            e.Result += "\n(version mismatch)";
                            return;
                        }

                        // Walks every number from 1 up to the largest key and skips numbers with
                        // no entry; with an empty dictionary Max would throw and the general catch
                        // would report failure.
                        for (func_no = 1; func_no <= model_data.dictionary.Keys.Max(); func_no++)
                        {
                            if (model_data.dictionary.Keys.Contains(func_no))
                            {
                                model_data.dictionary.TryGetValue(func_no, out rec);

                                // The record's function number is the request payload. The reply
                                // echoes it at offset 1, and only a matching reply is stored, with
                                // the value taken from offset 4 over DataLength minus 4 bytes.
                                Utilities.SetBytes(rec.func_no, sendpara);
                                SendCommand(data, 0xB0, sendpara, (ushort)sendpara.Length);
                                // 機能番号が一致すれば値を格納
                                if (rec.func_no.Equals(Utilities.ToUShort(data.Data, 1)))
                                    SetBytesToFunc(ref rec, data.Data, data.DataLength - 4, 4);

                                // Integer percentage over the keys: with a largest key of 99,
                                // function 1 gives 2*100/100 = 2 and function 99 gives 100.
                                worker.ReportProgress((1 + func_no) * 100 / (model_data.dictionary.Keys.Max() + 1));

                                // Cancellation is checked after each parameter that has an entry,
                                // before any file is written.
                                if (worker.CancellationPending) { e.Cancel = true; return; }
                            }
                        }

                        // ファイルに保存
                        SaveFile(label1.Text);

                        worker.ReportProgress(100);

                        e.Result = Message.MSG_002;  // "The operation was completed."
                        return;

                    }
                    else if (data.Data[1] == 0x0C)
                    {
                        // Status 0x0C from the device ends the run as cancelled, with no file
                        // written.
                        e.Cancel = true;
                        return;
                    }
                    else if (data.Data[1] != 0x00)
                        throw new CommException(Message.MSG_005);         // "Unknown Data."

                    Thread.Sleep(1000);       // 1000ms待つ

                } while (!worker.CancellationPending);

                // Reached only when cancellation was requested while waiting for the version.
                e.Cancel = true;
            }
            catch (CommException f)
            {
                e.Result = Message.MSG_003 + "\n" + f.Message;
                return;
            }
            catch (TimeoutException)
            {
                e.Result = "The operation failed.\nTimeout\nPlease Retry.";
                return;
            }
            catch (IOException f)
            {
                e.Result = Message.MSG_003 + "\n" + f.Message;
                try
                {
                    ClosePort();
                }
                catch (Exception f1)
                {
                    Console.WriteLine(f1.Message);
                }
                return;
            }
            catch (Exception f)
            {
                e.Result = Message.MSG_003 + "\n" + f.ToString();
                return;
            }
            finally
            {
                try
                {
                    ClosePort();
                }
                catch (Exception f)
                {
                    Console.WriteLine(f.Message);
                }
            }
        }



        #region モデルパラメータの値を適切な型にして格納

        /// <summary>
        /// 各パラメータを値を="適切"にセットしていきます。
        /// 基本的にはbyte[]のままでよいのですが、型ごとに深さを合わせるためにキャストを挟みます。
        /// </summary>
        /// <param name="func">変換するパラメータへの参照</param>
        /// <param name="bytes">変換するbyte[]</param>
        /// <param name="length">変換するバイト列の長さ</param>
        /// <param name="offset">変換するバイト列のオフセット</param>
        public void SetBytesToFunc(ref BaseModel.BaseParam func, byte[] bytes, int length, int offset = 0)
        {

            // Chooses the typed parameter class that matches func_type and lets it parse the
            // bytes; a record whose object is not that class throws InvalidCastException. CHAR,
            // EPLAPDAT and any type not listed leave the record unchanged.
            switch (func.func_type)
            {
                // byte
                case ParamType.BYTE:
                    ((BaseModel.ModelParam<byte>)func).SetParam(bytes, length, offset);
                    break;
                // sbyte
                case ParamType.SBYTE:
                    ((BaseModel.ModelParam<sbyte>)func).SetParam(bytes, length, offset);
                    break;
                // int16
                case ParamType.SHORT:
                    ((BaseModel.ModelParam<Int16>)func).SetParam(bytes, length, offset);
                    break;
                // uint16
                case ParamType.USHORT:
                    ((BaseModel.ModelParam<UInt16>)func).SetParam(bytes, length, offset);
                    break;
                // int
                case ParamType.LONG:
                    ((BaseModel.ModelParam<Int32>)func).SetParam(bytes, length, offset);
                    break;
                // uint
                case ParamType.ULONG:
                    ((BaseModel.ModelParam<UInt32>)func).SetParam(bytes, length, offset);
                    break;
                // History
                case ParamType.EPERRDAT:

                    ((BaseModel.HistoryParam)func).SetParam(bytes, length, offset);

                    break;
                case ParamType.CHAR:
                case ParamType.EPLAPDAT:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 指定されたパスにモデルデータをCSV形式で保存する
        /// </summary>
        /// <param name="path"></param>
        public void SaveFile(String path)
        {
            List<string> data_list = new List<string>();
            // Returns without creating a file when no background work has set model_data.
            if (model_data == null) return;
            model_data.CreateSaveLines(ref data_list);

            // Passing false overwrites any existing file at the path.
            using (StreamWriter sw = new StreamWriter(path, false))
            {
                // 容器種別No.
                BaseModel.BaseParam param;
                model_data.dictionary.TryGetValue(M12ModelRecord.MODEL_NO, out param);
                BaseModel.ModelParam<byte> model_no = (BaseModel.ModelParam<byte>)param;
                // Only the first two version bytes are written: firm_ver {3, 1, 5} gives "LM3
                // firmware Ver.,3.1,".
                string data_string = "LM3 firmware Ver." + "," + Convert.ToString(firm_ver[0]) + "." + Convert.ToString(firm_ver[1]) + ",\r\n";
                // The stored model number is shown one higher, so a stored 0 is written as 1.
                data_string += "MODEL No." + "," + Convert.ToString(model_no.func_param + 1) + ",\r\n";
                // WriteLine adds its own line break after the embedded one, leaving a blank line
                // before the column header.
                sw.WriteLine(data_string);

                // Serial flash.P-003　参照
                sw.WriteLine("Func No.,Parameter,");		// ファンクション番号,設定値

                for (int index = 0; index < data_list.Count; index++)
                {
                    // index counts positions in data_list, so this skips the line at position 0xC3
                    // (195), whatever function number that line holds.
                    if (index == 0xC3)        // 取りあえず0xC3の機能番号のみ決められない
                        continue;
                    else
                        sw.WriteLine(data_list[index]);
                }
            }
        }

    }
}
