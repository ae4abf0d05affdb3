using System;
using System.Windows.Forms;

namespace SD012_PCR_LE.Controls {
	///<summary>
	///符号付きの小数（例: -21.55）のみを入力可能なテキスト ボックスを提供します。
	///</summary>
	public class MyTextBox : TextBox {
		///<summary>
		///WM_PASTEメッセージ
		///</summary>
		private const Int32 WM_PASTE = 770;

		///<summary>
		///ウィンドウ メッセージを自分で処理するには、派生クラスのこのメソッドをオーバーライドします。
		///</summary>
		///<param name="m">ウィンドウ プロシージャによって処理される、Windows メッセージ。</param>
		protected override void WndProc(ref Message m) {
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
			// Digits, one '.', a leading '-' and backspace (code 8) get through; the Leave handlers
			// parse the text as a decimal.
			bool isDigit = '0' <= e.KeyChar && e.KeyChar <= '9';
			bool isPoint = e.KeyChar == '.' && !this.Text.Contains(".");
			bool isSign = e.KeyChar == '-' && this.SelectionStart == 0 && !this.Text.Contains("-");
			if (!isDigit && !isPoint && !isSign && e.KeyChar != 8) {
				e.Handled = true;
			}

			base.OnKeyPress(e);
		}

		///<summary>
		///<see cref="System.Windows.Forms.Control.Leave" />イベントを発生させます。
		///</summary>
		///<param name="e"><see cref="System.EventArgs" />。</param>
		protected override void OnLeave(EventArgs e) {
			// What the keys let through may be no number yet (empty, a lone '-' or '.'): it counts as 0,
			// so that the Leave handlers always parse a decimal.
			decimal value;
			if (!decimal.TryParse(this.Text, out value)) {
				this.Text = "0";
			}

			base.OnLeave(e);
		}
	}
}
