using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
namespace SD012_PCR_LE.Controls
{
    /// <summary>
    /// クローズフォームクラス
    /// </summary>
    public class CloseDisablableForm : System.Windows.Forms.Form
    {
        //
        // WindowsAPI
        //
        /// <summary>
        /// クローズの数
        /// </summary>
        const int SC_CLOSE = 0xF060;
        /// <summary>
        /// ビットマスク値0x00000000L
        /// </summary>
        const int MF_BYCOMMAND = 0;
        /// <summary>
        /// ビットマスク値0x00000002L
        /// </summary>
        const int MF_DISABLED = 0x2;
        /// <summary>
        /// ビットマスク値0x00000000L
        /// </summary>
        const int MF_ENABLED = 0;
        // システムメニューへのハンドルを取得
        /// <summary>
        /// システムのハンドルを取得
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="revert"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd,
        [MarshalAs(UnmanagedType.Bool)] bool revert);
        // 指定メニューを有効無効の設定
        /// <summary>
        /// メニューを有効無効の設定
        /// </summary>
        /// <param name="hMenu"></param>
        /// <param name="uIDEnableItem"></param>
        /// <param name="uEnable"></param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        static extern int EnableMenuItem(IntPtr hMenu,
        int uIDEnableItem, int uEnable);

        //
        // CloseDisablableFormクラスのフィールド/プロパティ/イベント等
        //
        private bool _closeEnabled = true;
        /// <summary>
        /// Key used to store CloseEnabledChanged handlers in the form's Events list.
        /// </summary>
        private static readonly object _closeEnabledChangeEvent = new object();

        /// <summary>
        /// クローズ処理が有効かどうかを表す値を取得または設定します。
        /// クローズ処理が無効だった場合、クローズボタンを押しても何も起こりません。
        /// </summary>
        [DefaultValue(true)]
        public bool CloseEnabled
        {
            get
            {
                return _closeEnabled;
            }

            // Reading Handle here creates the window if it does not exist yet. The menu state is
            // set only when the value changes, so a window recreated later starts with its close
            // item enabled.
            set
            {
                // An unchanged value returns early, so the menu is not touched and no event fires.
                if (_closeEnabled == value)
                {
                    return;
                }

                // 値が同じ場合は何もせず戻る
                // Where user32 has no such entry points (Mono), the close item is left as it is;
                // WndProc below still ignores SC_CLOSE while closing is disabled.
                try
                {
                    // システムメニューへのハンドルを取得
                    IntPtr hMenu = GetSystemMenu(Handle, false);

                    // 指定メニューを有効無効の設定
                    EnableMenuItem(hMenu, SC_CLOSE, (value ? MF_ENABLED : MF_DISABLED));
                }
                catch (EntryPointNotFoundException)
                {
                }

                // _closeEnabled値を更新するとともに、_closeEnabledChangeEventイベントを発生させる
                _closeEnabled = value;
                // The event fires only after the field and the menu are both updated, so handlers
                // see the new state.
                EventHandler h = (EventHandler)(Events[_closeEnabledChangeEvent]);
                if (h != null)
                {
                    h(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// クローズ処理が有効または無効になったときに発生するイベントです。
        /// </summary>
        public event EventHandler CloseEnabledChanged
        {
            add { Events.AddHandler(_closeEnabledChangeEvent, value); }
            remove { Events.RemoveHandler(_closeEnabledChangeEvent, value); }
        }
        // Winows APIの処理．．．
        /// <summary>
        /// プロージャメソッド
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // クローズ処理が無効かどうか確認
            if (m.Msg == 0x112 && !(this._closeEnabled))
            {
                // クローズボタンがクリックされたかどうか確認
                if ((m.WParam.ToInt64() & 0xFFF0) == SC_CLOSE)
                {
                    // クローズボタンがクリックされたら
                    // メッセージを無視する
                    m.Result = IntPtr.Zero;
                }
                else
                {
                    // その他のメッセージは基本クラスの関数で処理させる
                    base.WndProc(ref m);
                }
            }
            else
            {
                // 有効の場合も基本クラスの関数で処理させる
                base.WndProc(ref m);
            }
        }
    }

}
