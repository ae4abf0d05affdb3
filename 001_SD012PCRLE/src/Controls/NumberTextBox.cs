using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SD012_PCR_LE.Controls {
	///<summary>
	///0から9の整数値のみを入力可能なテキスト ボックスを提供します。
	///</summary>
	public class NumberTextBox : TextBox {
		///<summary>
		///WM_PASTEメッセージ
		///</summary>
		private const Int32 WM_PASTE = 770;

		///<summary>
		///コンポーネントを格納するコンテナです。
		///</summary>
		private IContainer components = null;

		///<summary>
		///使用中のリソースをすべてクリーンアップします。
		///</summary>
		protected override void Dispose(Boolean disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		///<summary>
		///コンポーネントを初期化します。
		///</summary>
		private void InitializeComponent() {
			this.components = new Container();
		}

		///<summary>
		///ウィンドウ メッセージを自分で処理するには、派生クラスのこのメソッドをオーバーライドします。
		///</summary>
		///<param name="m">ウィンドウ プロシージャによって処理される、Windows メッセージ。</param>
		protected override void WndProc(ref Message m) {
			// Pastes are dropped entirely, so clipboard text, digits or not, can never reach the
			// box.
			if (m.Msg == WM_PASTE) {
				return;
			}

			base.WndProc(ref m);
		}

		///<summary>
		///<see cref="System.Windows.Forms.Control.KeyPress" />イベントを発生させます。
		///</summary>
		///<param name="e"><see cref="System.Windows.Forms.KeyPressEventArgs" />。</param>
		protected override void OnKeyPress(KeyPressEventArgs e) {
			// Only the characters '0' to '9' and backspace (code 8) get through. Every other typed
			// character is marked handled and discarded. Keys that raise no KeyPress, such as
			// Delete, are not affected.
			if ('0' > e.KeyChar || '9' < e.KeyChar) {
				if (e.KeyChar != 8) {
					e.Handled = true;
				}
			}

			base.OnKeyPress(e);
		}
	}
}
