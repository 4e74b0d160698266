using System;
using System.Threading;
using System.Windows.Forms;

namespace CSV_Handler
{
	///<summary>Shows Form2 on a thread of its own, so that it stays live while a run holds the main thread in Form1.Pause().
	///The thread handles window events only while the run waits for it (a change of the values, at most ten times a second, and a pause), so that it
	///never takes the X events of the run's own calls: Mono's clipboard loses its answer when another thread reads them.</summary>
	public class ProgressDialog : IDisposable
	{
		private Form2 _Form2_;
		private Thread _Thread_;
		private AutoResetEvent _Pump_ = new AutoResetEvent(false);
		private AutoResetEvent _Done_ = new AutoResetEvent(false);
		private bool _Closing_;
		private IWin32Window _Owner_;
		private int _Pumped_;
		private int _Minimum_;
		private int _Maximum_;
		private int _Value_;
		private string _Title_ = "";

		public int Minimum
		{
			get { return _Minimum_; }
			set { _Minimum_ = value; Apply(); }
		}

		public int Maximum
		{
			get { return _Maximum_; }
			set { _Maximum_ = value; Apply(); }
		}

		public int Value
		{
			get { return _Value_; }
			set { _Value_ = value; Apply(); }
		}

		public string Title
		{
			get { return _Title_; }
			set { _Title_ = value; Apply(); }
		}

		public bool Canceled
		{
			get { return _Form2_ != null && _Form2_.Canceled; }
		}

		public void Show(IWin32Window owner)
		{
			_Owner_ = owner;
			_Thread_ = new Thread(Loop);
			_Thread_.SetApartmentState(ApartmentState.STA);
			_Thread_.IsBackground = true;
			_Thread_.Start();
			_Done_.WaitOne();
		}

		private void Loop()
		{
			_Form2_ = new Form2();
			_Form2_.Show();
			while (!_Closing_)
			{
				if (!_Form2_.IsDisposed)
				{
					_Form2_.Text = _Title_;
					_Form2_.ProgressBar1.Minimum = _Minimum_;
					_Form2_.ProgressBar1.Maximum = _Maximum_;
					_Form2_.ProgressBar1.Value = _Value_;
				}
				Application.DoEvents();
				_Done_.Set();
				while (Form2._Form2Pause_)
				{
					Thread.Sleep(20);
					Application.DoEvents();
				}
				_Pump_.WaitOne();
			}
			if (!_Form2_.IsDisposed)
			{
				_Form2_.Close();
			}
			Application.DoEvents();
		}

		private void Apply()
		{
			if (_Thread_ == null || Environment.TickCount - _Pumped_ < 100)
			{
				return;
			}
			_Pump_.Set();
			_Done_.WaitOne();
			_Pumped_ = Environment.TickCount;
		}

		public void Dispose()
		{
			if (_Thread_ == null)
			{
				return;
			}
			_Closing_ = true;
			_Pump_.Set();
			_Thread_.Join();
			// Mono gives the keys to the progress window and does not give them back: the run's window takes them again.
			Form owner = (Form) _Owner_;
			Control c = owner.ActiveControl;
			owner.Focus();
			if (c != null)
			{
				c.Focus();
			}
		}
	}
}
