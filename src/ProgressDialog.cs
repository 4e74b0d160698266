using System;
using System.Threading;
using System.Windows.Forms;

namespace CSV_Handler
{
	///<summary>Shows Form2 on a thread of its own, so that it stays live while a run holds the main thread.</summary>
	public class ProgressDialog : IDisposable
	{
		private Form2 _Form2_;
		private Thread _Thread_;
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
			ManualResetEvent shown = new ManualResetEvent(false);
			_Thread_ = new Thread(delegate()
			{
				_Form2_ = new Form2();
				_Form2_.Shown += delegate { shown.Set(); };
				Application.Run(_Form2_);
			});
			_Thread_.SetApartmentState(ApartmentState.STA);
			_Thread_.IsBackground = true;
			_Thread_.Start();
			shown.WaitOne();
			Apply();
		}

		private void Apply()
		{
			if (_Form2_ == null)
			{
				return;
			}
			try
			{
				_Form2_.Invoke((MethodInvoker) delegate
				{
					_Form2_.Text = _Title_;
					_Form2_.ProgressBar1.Minimum = _Minimum_;
					_Form2_.ProgressBar1.Maximum = _Maximum_;
					_Form2_.ProgressBar1.Value = _Value_;
				});
			}
			catch (ObjectDisposedException) { }
			catch (InvalidOperationException) { }
		}

		public void Dispose()
		{
			if (_Form2_ == null)
			{
				return;
			}
			try
			{
				_Form2_.Invoke((MethodInvoker) delegate { _Form2_.Close(); });
			}
			catch (ObjectDisposedException) { }
			catch (InvalidOperationException) { }
			_Thread_.Join();
		}
	}
}
