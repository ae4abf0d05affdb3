/*
 * Base for bindable objects that raises PropertyChanged and reports IDataErrorInfo errors. The
 * SynchronizationContext present when a subclass is constructed is captured, and Send and Post run
 * work on it, or run it inline when there was none. RaisePropertyChanged goes through Send, so
 * handlers run synchronously on that context. Errors live in one dictionary keyed by trimmed
 * column name, with the empty key holding the class-level Error, and HasError is raised only when
 * it flips. Dispose clears handlers and errors and blocks new subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace Common
{
	/// <summary>
	/// PropertyChanged実装用
	/// </summary>
	public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged, IDataErrorInfo, IDisposable
	{
		
		/// <summary>
		/// Null when the object is built on a thread with no context, such as a plain worker
		/// thread; then Send and Post both run the action at once on the caller's thread.
		/// </summary>
		private readonly SynchronizationContext _context;

		private PropertyChangedEventHandler _handlers;

		/// <summary>
		/// Key "" holds the class-level error; other keys are trimmed column names, so " Age" and
		/// "Age" share one entry.
		/// </summary>
		private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

		private bool _isDisposed;



		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected NotifyPropertyChangedBase()
		{
			_context = SynchronizationContext.Current;
		}



		/// <summary>
		/// デストラクタ
		/// </summary>
		~NotifyPropertyChangedBase()
		{
			Dispose(false);
		}


		/// <summary>
		/// 同期実行
		/// </summary>
		/// <param name="action">実行したいデリゲート</param>
		protected void Send(Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			if (_context == null)
			{
				action.Invoke();
			}
			else
			{
				_context.Send(s => action(), null);
			}
		}

		/// <summary>
		/// 同期実行
		/// </summary>
		/// <typeparam name="T">引数の型</typeparam>
		/// <param name="action">実行したいデリゲート</param>
		/// <param name="state">引数</param>
		protected void Send<T>(Action<T> action, T state)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			if (_context == null)
			{
				action.Invoke(state);
			}
			else
			{
				_context.Send(s => action((T)s), state);
			}
		}


		/// <summary>
		/// 非同期実行
		/// </summary>
		/// <param name="action">実行したいデリゲート</param>
		protected void Post(Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			if (_context == null)
			{
				action.Invoke();
			}
			else
			{
				_context.Post(s => action(), null);
			}
		}

		/// <summary>
		/// 非同期実行
		/// </summary>
		/// <typeparam name="T">引数の型</typeparam>
		/// <param name="action">実行したいデリゲート</param>
		/// <param name="state">引数</param>
		protected void Post<T>(Action<T> action, T state)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			if (_context == null)
			{
				action.Invoke(state);
			}
			else
			{
				_context.Post(s => action((T)s), state);
			}
		}



		/// <summary>
		/// PropertyChangedイベントを（デリゲートの呼び出しリストに対して）同期的に通知
		/// </summary>
		/// <param name="propertyNames">プロパティ名一覧</param>
		protected void RaisePropertyChanged(params string[] propertyNames)
		{
			if (propertyNames == null)
			{
				throw new ArgumentNullException("propertyNames");
			}

			Send(RaisePropertyChangedImpl, propertyNames);
		}

		/// <summary>
		/// Every name is raised even if an earlier handler throws; all failures are gathered and
		/// thrown together at the end, which ExceptionEx.GetErrorString can turn into one message
		/// per line.
		/// </summary>
		private void RaisePropertyChangedImpl(string[] propertyNames)
		{
			var exceptions = new List<Exception>();
			foreach (var name in propertyNames)
			{
				try
				{
					RaisePropertyChangedImpl(name);
				}
				catch (Exception e)
				{
					exceptions.Add(e);
				}
			}

			if (exceptions.Count != 0)
			{
				// 例外が1件以上あればAggregateException例外としてスロー
				throw new AggregateException(exceptions);
			}
		}

		/// <summary>
		/// Because of Conditional, calls to this method are left out of builds where DEBUG is not
		/// defined.
		/// </summary>
		[Conditional("DEBUG")]
		private void CheckPropertyName(string propertyName)
		{
		}

		private void RaisePropertyChangedImpl(string propertyName)
		{
			CheckPropertyName(propertyName);
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}



		/// <summary>
		/// PropertyChangedイベントを発生させます。
		/// </summary>
		/// <param name='e'>
		/// PropertyChangedEventHandlerのデリゲート引数
		/// </param>
		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (_handlers != null)
			{
				_handlers(this, e);
			}
		}


		/// <summary>
		/// プロパティ値変更通知のイベント
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// Only adding is blocked after Dispose; removing still works, so late
				// unsubscribers don't throw.
				if (_isDisposed)
				{
					throw new ObjectDisposedException(GetType().FullName);
				}
				_handlers += value;
			}
			remove
			{
				_handlers -= value;
			}
		}


		/// <summary>
		/// クラスレベルのエラーをセットする
		/// </summary>
		/// <param name="error">エラーの説明</param>
		protected void SetError(string error)
		{
			SetErrorImpl("", error);
		}

		protected void SetColumnError(string columnName, string error)
		{
			if (string.IsNullOrWhiteSpace(columnName))
			{
				throw new ArgumentException("columnName");
			}

			SetErrorImpl(columnName.Trim(), error);
		}

		protected void ResetError()
		{
			SetErrorImpl("", null);
		}

		protected void ResetColumnError(string columnName)
		{
			if (string.IsNullOrWhiteSpace(columnName))
			{
				throw new ArgumentException("columnName");
			}

			SetErrorImpl(columnName.Trim(), null);
		}

		private void SetErrorImpl(string columnName, string error)
		{
			if (_isDisposed)
			{
				return;
			}

			// しかしよくよく考えたらHasErrorが変化してないとしたら、Errorも変化してないのでその場合も通知は要らない
			bool newHasError;
			// Read before the dictionary changes so it can be compared with the state after the
			// change.
			bool oldHasError = HasError;
			if (error != null)
			{
				// エラーが設定された
				newHasError = true;
				// Overwrites any message already stored for the same key; replacing one error with
				// another leaves HasError true and raises nothing.
				_errors[columnName] = error;
			}
			else
			{
				// 解除された
				// でも存在しなかったら通知する必要はないじゃん
				newHasError = _errors.Count > 1 || (_errors.Count == 1 && !_errors.ContainsKey(columnName));

				_errors.Remove(columnName);
			}

			// Only HasError is notified; a changed Error or column message on its own raises no
			// event.
			if (oldHasError != newHasError)
			{
				RaisePropertyChanged("HasError");
			}
		}

		private string GetErrorImpl(string columnName)
		{
			if (_isDisposed)
			{
				return null;
			}

			string error;
			if (!_errors.TryGetValue(columnName, out error))
			{
				return null;
			}

			return error;
		}

		public bool HasError
		{
			get { return _errors.Count > 0; }
		}

		public string Error
		{
			get { return GetErrorImpl(""); }
		}

		string IDataErrorInfo.this[string columnName]
		{
			get { return GetErrorImpl(columnName); }
		}


		/// <summary>
		/// 廃棄処理を実施します。
		/// </summary>
		/// <param name='disposing'>
		/// Managed objectを破棄する場合はtrue、それ以外（反ファイナライズ時）はfalse
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// disposing is false when called from the finalizer, and then nothing is touched.
			if (disposing)
			{
				_handlers = null;
				_errors.Clear();
			}
		}


		/// <summary>
		/// リソースを廃棄します
		/// </summary>
		public void Dispose()
		{
			if (_isDisposed)
			{
				return;
			}

			Dispose(true);
			// Set after Dispose(true), so a second Dispose call returns early and later
			// SetErrorImpl calls are ignored.
			_isDisposed = true;
			GC.SuppressFinalize(this);
		}
	}
}
