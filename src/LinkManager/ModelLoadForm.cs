using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LinkManager
{
	/// <summary>
	/// Sends a parameter file chosen by the user to the unit, one function at a time.
	/// </summary>
	public class ModelLoadForm : CommForm
	{
		private String path;
		private ModelData model_data;
		private byte[] firm_ver;

		public ModelLoadForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must return true before the worker runs: it sets path and firm_ver, which DoWork uses.
		/// </summary>
		public override Boolean Initialize()
		{
			OpenFileDialog dlg = new OpenFileDialog();

			dlg.Filter = "model data files(*.mdl)|*.mdl";
			if ( Directory.Exists( PathName ) ) {
				dlg.InitialDirectory = PathName;
			} else {
				dlg.InitialDirectory = Application.StartupPath;
			}
			dlg.RestoreDirectory = true;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;

			if ( dlg.ShowDialog() != DialogResult.OK) {
				return false;
			}
			PathName = Path.GetDirectoryName(dlg.FileName);
			label1.Text = dlg.FileName;
			this.path = dlg.FileName;
			this.firm_ver = new byte[3];

			return true;
		}

		protected override void backgroundWorker1_DoWork( object sender, DoWorkEventArgs e )
		{
			BackgroundWorker bw = ( BackgroundWorker )sender;
			// Failure is the default; only a full pass sets MSG_002.
			e.Result = Message.MSG_003;
			try
			{
				FrameData cmd_data = new FrameData();
				this.model_data = new ModelData();
				OpenPort();

				LoadFile();
				// The version comes from the file header; a file whose first line does not match
				// leaves ver_a as it was.
				if ( this.model_data.ver_a < 3 ) {
					e.Result += "\n(version mismatch)";
					return;
				}
				this.firm_ver[0] = this.model_data.ver_a;
				this.firm_ver[1] = this.model_data.ver_b;
				// The third byte is always sent as 0.
				this.firm_ver[2] = 0;
				Boolean ready = false;
				do
				{
					// Reply byte 1: 3 means ready, 12 cancels, and 0 means not ready yet, so the
					// unit is asked again each second until cancelled. Anything else throws.
					SendCommand( cmd_data, 0xA7, this.firm_ver, 3, false );
					if ( 3 == cmd_data.Data[1] ) {
						Console.WriteLine( " Micom ver:" + cmd_data.Data[2].ToString( "X" ) + "." + cmd_data.Data[3].ToString( "X" ) + "." + cmd_data.Data[4].ToString( "X" ) );
						ready = true;
						break;
					} else if ( 12 == cmd_data.Data[1] ) {
						e.Cancel = true;
						return;
					} else if ( 0x00 != cmd_data.Data[1] ) {
						throw new CommException( Message.MSG_005 );
					}
					Thread.Sleep( 1000 );
				} while ( !bw.CancellationPending );
				if ( !ready ) {
					e.Cancel = true;
					return;
				}
				// Functions go out in ascending number up to the highest key. MODEL_NO is never
				// sent, and gaps are skipped but still count for progress.
				for ( UInt16 i = 0x01; i <= model_data.dictionary.Keys.Max(); i++ ) {
					if ( M12ModelRecord.MODEL_NO == i ) {
						// Invalid Function No.
						continue;
					}
					if ( model_data.dictionary.Keys.Contains( i ) ) {
						BaseModel.BaseParam data;
						model_data.dictionary.TryGetValue( i, out data );
						byte[] param = GetFuncParamBytes( data );
						SendCommand( cmd_data, 0xC0, param, (UInt16)param.Length, false );
					}
					bw.ReportProgress( ( 1 + i ) * 100 / ( model_data.dictionary.Keys.Max() ) );
					if ( bw.CancellationPending ) {
						e.Cancel = true;
						return;
					}
				}
				bw.ReportProgress( 100 );
				e.Result = Message.MSG_002;
			}
			catch (CommException ce)
			{
				e.Result = Message.MSG_003 + "\n" + ce.Message;
			}
			catch (TimeoutException)
			{
				e.Result = "The operation failed.\nTimeout\nPlease Retry.";
			}
			catch (IOException ie)
			{
				e.Result = Message.MSG_003 + "\n" + ie.Message;
				// ClosePort runs again in finally; a failure there is only printed, so e.Result
				// keeps the IO message.
				try
				{
					ClosePort();
				}
				catch (Exception ie1)
				{
					Console.WriteLine(ie1.Message);
				}
			}
			catch (Exception ex)
			{
				e.Result = Message.MSG_003 + "\n" + ex.ToString();
			}
			finally
			{
				try
				{
					ClosePort();
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
		}

		public void LoadFile()
		{
			model_data.ReadModelData(path);
		}

		public Byte[] GetFuncParamBytes(BaseModel.BaseParam func)
		{
			Byte[] ret;

			// Two bytes of function number, then func_size bytes of value; e.g. func_size 4 gives
			// 6 bytes.
			ret = new Byte[func.func_size + 2];
			Utilities.SetBytes(func.func_no, ret, 0);
			switch (func.func_type) {
				case ParamType.BYTE:
					((BaseModel.ModelParam<byte>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.SBYTE:
					((BaseModel.ModelParam<sbyte>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.SHORT:
					((BaseModel.ModelParam<Int16>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.USHORT:
					((BaseModel.ModelParam<UInt16>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.CHAR:
					((BaseModel.ModelParam<char>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.LONG:
					((BaseModel.ModelParam<Int32>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.ULONG:
					((BaseModel.ModelParam<UInt32>)func).GetParamBytes(ret, 2);
					break;
				case ParamType.EPERRDAT:
					((BaseModel.HistoryParam)func).GetParamBytes(ret, 2);
					break;
				default:
					// Types not listed, such as EPLAPDAT, give null.
					ret = null;
					break;
			}

			return ret;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ModelLoadForm ) );
			this.SuspendLayout();
			// 
			// ModelLoadForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 606, 157 );
			this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "ModelLoadForm";
			this.Text = "ModelLoadForm";
			this.ResumeLayout( false );
		}
		#endregion Windows Form Designer generated code
	}
}
