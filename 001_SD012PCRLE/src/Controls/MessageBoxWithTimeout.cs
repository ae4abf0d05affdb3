/*
 * Modal message box that closes itself with a preset DialogResult once a timer fires. Every public
 * Show overload fills in defaults and passes them to the eight-argument Show, which builds the
 * form through the private constructor, shows it with ShowDialog and disposes it when it closes.
 * The constructor sets the timer interval, caption, text and icon. It collects the visible buttons
 * in _targets, widens or narrows the form to fit the label and button row, locks the size and
 * records the default button. OnShown focuses that button and starts the timer. Clicking a button
 * ends the dialog with the DialogResult the designer gave it; otherwise TimeoutTimer_Tick ends it
 * with _resultOnTimeout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SD012_PCR_LE.Properties;

namespace SD012_PCR_LE.Controls
{
    using Resources = SD012_PCR_LE.Properties.Resources;

    /// <summary>
    /// 指定した時間が経過すると結果を返して自動的に閉じるメッセージボックスフォームのクラスです。
    /// </summary>
    public partial class MessageBoxWithTimeout
        : CloseDisablableForm
    {
        #region Constructor

        /// <summary>
        /// MessageBoxWithTimeoutクラスのデザイナ用コンストラクタです。
        /// </summary>
        public MessageBoxWithTimeout()
        {
            // Must run first in both constructors, because every later step reads or changes the
            // controls it creates.
            this.InitializeComponent();

            // Outside design mode this constructor throws InvalidOperationException, so at run
            // time a box can only be made through Show and the private constructor.
            if (!this.DesignMode) {
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// MessageBoxWithTimeoutクラスのプライベートコンストラクタです。
        /// </summary>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <param name="icon">表示するアイコン。</param>
        /// <param name="defaultButton">デフォルトのボタン。</param>
        private MessageBoxWithTimeout(
            TimeSpan timeout,
            string text,
            string caption,
            MessageBoxButtons buttons,
            DialogResult resultOnTimeout,
            MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            // Creates the controls and the components container that owns TimeoutTimer, which
            // everything below configures.
            this.InitializeComponent();

            // Saved for TimeoutTimer_Tick. The interval set next is clamped to Int32.MaxValue. For
            // example, 30 days is 2,592,000,000 ms, which is capped to about 24.8 days, and 1.5 ms
            // truncates to 1. A timeout under 1 ms gives an interval below 1, which the WinForms
            // Timer rejects with ArgumentOutOfRangeException.
            this._resultOnTimeout = resultOnTimeout;

            // タイムアウトを設定
            this.TimeoutTimer.Interval = (int) Math.Min(timeout.TotalMilliseconds, Int32.MaxValue);

            // タイトルを設定
            this.Text = caption;

            // メッセージを設定
            this.TextLabel.Text = text;

            // アイコンを指定
            switch (icon) {
                // No icon: the picture box is hidden, and its width is taken off the form further
                // down.
                case MessageBoxIcon.None:
                    this.IconPicture.Visible = false;
                    break;
                // MessageBoxIcon.Error and Stop share Hand's value, so they also land here.
                case MessageBoxIcon.Hand:
                    this.IconPicture.Image = Resources.ErrorIcon.ToBitmap();
                    break;
                // Question icon is drawn from the HelpIcon resource.
                case MessageBoxIcon.Question:
                    this.IconPicture.Image = Resources.HelpIcon.ToBitmap();
                    break;
                // MessageBoxIcon.Information shares Asterisk's value.
                case MessageBoxIcon.Asterisk:
                    this.IconPicture.Image = Resources.InformationIcon.ToBitmap();
                    break;
                // MessageBoxIcon.Warning shares Exclamation's value.
                case MessageBoxIcon.Exclamation:
                    this.IconPicture.Image = Resources.WarningIcon.ToBitmap();
                    break;
                // Any icon value outside these five cases throws ArgumentException before any
                // button is set up.
                default:
                    throw new ArgumentException();
            }

            // ボタンを指定
            switch (buttons) {
                // The order in each _targets array decides what Button1, Button2 and Button3 mean
                // in the default-button switch below.
                case MessageBoxButtons.OK:
                    this._targets = new Button[] {
                        this.ResultOkButton,
                    };
                    // CloseEnabled is true for every set that has a Cancel button, and also for OK
                    // alone.
                    this.CloseEnabled = true;
                    break;
                case MessageBoxButtons.OKCancel:
                    this._targets = new Button[] {
                        this.ResultOkButton,
                        this.ResultCancelButton,
                    };
                    this.CloseEnabled = true;
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    this._targets = new Button[] {
                        this.ResultAbortButton,
                        this.ResultRetryButton,
                        this.ResultIgnoreButton,
                    };
                    // No Cancel or OK button here, so CloseEnabled is false, as for YesNo.
                    this.CloseEnabled = false;
                    break;
                case MessageBoxButtons.RetryCancel:
                    this._targets = new Button[] {
                        this.ResultRetryButton,
                        this.ResultCancelButton,
                    };
                    this.CloseEnabled = true;
                    break;
                case MessageBoxButtons.YesNo:
                    this._targets = new Button[] {
                        this.ResultYesButton,
                        this.ResultNoButton,
                    };
                    this.CloseEnabled = false;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this._targets = new Button[] {
                        this.ResultYesButton,
                        this.ResultNoButton,
                        this.ResultCancelButton,
                    };
                    this.CloseEnabled = true;
                    break;
                // Any other button set throws ArgumentException, leaving _targets unset.
                default:
                    throw new ArgumentException();
            }

            // 最大化ボタンと最小化ボタンを無効にする
            this.MaximizeBox = false;
            // Maximize and minimize are turned off so that only the buttons, or the timeout, end
            // the dialog.
            this.MinimizeBox = false;

            // すべてのボタンを非表示
            this.ResultOkButton.Visible = false;
            // Every button is hidden first, so that only the ones listed in _targets become
            // visible in the loop below.
            this.ResultCancelButton.Visible = false;
            this.ResultAbortButton.Visible = false;
            this.ResultRetryButton.Visible = false;
            this.ResultIgnoreButton.Visible = false;
            this.ResultYesButton.Visible = false;
            this.ResultNoButton.Visible = false;

            // 必要なボタンのみ表示
            foreach (Button button in this._targets) {
                // Only the chosen buttons are shown.
                button.Visible = true;
            }

            // ラベルの幅が最適な幅になるように全体の幅を調整する
            this.Width += this.TextLabel.PreferredWidth - this.TextLabel.Width;

            // 表示するアイコンがない場合はアイコン分の幅を減らす
            if (icon == MessageBoxIcon.None) {
                // The hidden picture box was still counted in the width just computed, so its
                // width is removed here. Example: the label prefers 300 px but is 200 px wide, so
                // the form first grows by 100; with no icon and a 32 px picture box, it then
                // shrinks by 32.
                this.Width -= this.IconPicture.Width;
            }

            // 幅が足りなかったら足りない長さを足す
            if (this.ClientSize.Width < this.BaseLayout.PreferredSize.Width) {
                // After the label-based sizing, the client area may be narrower than the whole
                // layout needs, for example the row of buttons. The shortfall is added: a client
                // width of 250 against a preferred width of 320 adds 70. Adding a client-width
                // difference to Width works because the border thickness does not change.
                this.Width += this.BaseLayout.PreferredSize.Width - this.ClientSize.Width;
            }

            // 現在のサイズで固定する
            this.MaximumSize = this.Size;
            // Setting minimum and maximum to the same size locks the form. This has to come after
            // every width adjustment above.
            this.MinimumSize = this.Size;

            // フォームの枠のスタイルを固定にする
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            // 押下状態になるボタンを切り替え
            switch (defaultButton) {
                // Button1 is always the first entry in _targets.
                case MessageBoxDefaultButton.Button1:
                    this._defaultButton = this._targets[0];
                    break;
                case MessageBoxDefaultButton.Button2:
                    // Button2 asked for with a single button falls back to the first button. With
                    // OK alone, OK gets focus.
                    if (this._targets.Length > 1) {
                        this._defaultButton = this._targets[1];
                    } else {
                        this._defaultButton = this._targets[0];
                    }
                    break;
                case MessageBoxDefaultButton.Button3:
                    // Button3 asked for with fewer than three buttons also falls back to the first
                    // button, not the last. With OKCancel, OK gets focus.
                    if (this._targets.Length > 2) {
                        this._defaultButton = this._targets[2];
                    } else {
                        this._defaultButton = this._targets[0];
                    }
                    break;
                // Any other default-button value throws ArgumentException.
                default:
                    throw new ArgumentException();
            }
        }

        #endregion

        #region Control Event Handlers

        /// <summary>
        /// フォームを表示した時に呼び出されるイベントのイベントハンドラです。
        /// </summary>
        /// <param name="e">イベントのデータ。</param>
        protected override void OnShown(EventArgs e)
        {
            // 親の処理
            base.OnShown(e);

            // デフォルトのボタンにフォーカスを当てる
            this._defaultButton.Focus();

            // タイムアウト時間を超えると勝手に閉じるタイマーを開始させる
            this.TimeoutTimer.Enabled = true;
        }

        /// <summary>
        /// Runs once the interval has passed after OnShown enabled the timer. The timer is stopped
        /// first so the tick cannot repeat while the form closes.
        /// </summary>
        private void TimeoutTimer_Tick(object sender, EventArgs e)
        {
            // 呼ばれた時に停止する様にする
            this.TimeoutTimer.Enabled = false;

            // タイムアウト時に返す結果で閉じる
            this.DialogResult = this._resultOnTimeout;
            // The form closes with the timeout result already set in DialogResult, so ShowDialog
            // returns _resultOnTimeout.
            this.Close();
        }

        #endregion

        #region Interface Members

        /// <summary>
        /// タイムアウト時にOKボタンが押された時と同じ結果を返して閉じる、OKボタンのみのメッセージボックスを表示します。
        /// </summary>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(TimeSpan timeout, string text)
        {
            // Defaults: no owner, empty caption, OK button only, OK on timeout, no icon, first
            // button focused.
            return Show(null, timeout, text, String.Empty, MessageBoxButtons.OK, DialogResult.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// タイムアウト時にOKボタンが押された時と同じ結果を返して閉じる、OKボタンのみのメッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">モーダルダイアログボックスを所有するウィンドウを表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(IWin32Window owner, TimeSpan timeout, string text)
        {
            // Same defaults as the overload without an owner, but the dialog is owned by owner.
            return Show(owner, timeout, text, String.Empty, MessageBoxButtons.OK, DialogResult.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// タイムアウト時にOKボタンが押された時と同じ結果を返して閉じる、OKボタンのみのメッセージボックスを表示します。
        /// </summary>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(TimeSpan timeout, string text, string caption)
        {
            // No owner, OK button only, OK on timeout, no icon, first button focused.
            return Show(null, timeout, text, caption, MessageBoxButtons.OK, DialogResult.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// タイムアウト時にOKボタンが押された時と同じ結果を返して閉じる、OKボタンのみのメッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">モーダルダイアログボックスを所有するウィンドウを表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(IWin32Window owner, TimeSpan timeout, string text, string caption)
        {
            // OK button only, OK on timeout, no icon, first button focused.
            return Show(owner, timeout, text, caption, MessageBoxButtons.OK, DialogResult.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 時間が経過すると指定した結果を返して閉じるメッセージボックスを表示します。
        /// </summary>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(TimeSpan timeout, string text, string caption, MessageBoxButtons buttons, DialogResult resultOnTimeout)
        {
            // No owner, no icon, first button focused. resultOnTimeout need not match any visible
            // button.
            return Show(null, timeout, text, caption, buttons, resultOnTimeout, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 時間が経過すると指定した結果を返して閉じるメッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">モーダルダイアログボックスを所有するウィンドウを表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(IWin32Window owner, TimeSpan timeout, string text, string caption, MessageBoxButtons buttons, DialogResult resultOnTimeout)
        {
            // No icon, first button focused.
            return Show(owner, timeout, text, caption, buttons, resultOnTimeout, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 時間が経過すると指定した結果を返して閉じるメッセージボックスを表示します。
        /// </summary>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <param name="icon">表示するアイコン。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(TimeSpan timeout, string text, string caption, MessageBoxButtons buttons, DialogResult resultOnTimeout, MessageBoxIcon icon)
        {
            // No owner, first button focused.
            return Show(null, timeout, text, caption, buttons, resultOnTimeout, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 時間が経過すると指定した結果を返して閉じるメッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">モーダルダイアログボックスを所有するウィンドウを表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <param name="icon">表示するアイコン。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(IWin32Window owner, TimeSpan timeout, string text, string caption, MessageBoxButtons buttons, DialogResult resultOnTimeout, MessageBoxIcon icon)
        {
            // First button focused.
            return Show(owner, timeout, text, caption, buttons, resultOnTimeout, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// 時間が経過すると指定した結果を返して閉じるメッセージボックスを表示します。
        /// </summary>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <param name="icon">表示するアイコン。</param>
        /// <param name="defaultButton">デフォルトのボタン。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(TimeSpan timeout, string text, string caption, MessageBoxButtons buttons, DialogResult resultOnTimeout, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // No owner; every other argument is passed through unchanged.
            return Show(null, timeout, text, caption, buttons, resultOnTimeout, icon, defaultButton);
        }

        /// <summary>
        /// 時間が経過すると指定した結果を返して閉じるメッセージボックスを表示します。
        /// </summary>
        /// <param name="owner">モーダルダイアログボックスを所有するウィンドウを表す System.Windows.Forms.IWin32Window の実装。</param>
        /// <param name="timeout">タイムアウトまでの時間。</param>
        /// <param name="text">表示する文字列。</param>
        /// <param name="caption">メッセージボックスのタイトル。</param>
        /// <param name="buttons">メッセージボックスに表示するボタン。</param>
        /// <param name="resultOnTimeout">タイムアウトの時に返す結果。</param>
        /// <param name="icon">表示するアイコン。</param>
        /// <param name="defaultButton">デフォルトのボタン。</param>
        /// <returns>タイムアウトになるまでの間にクリックされたボタンに対応したDialogResult列挙型の値。</returns>
        public static DialogResult Show(IWin32Window owner, TimeSpan timeout, string text, string caption, MessageBoxButtons buttons, DialogResult resultOnTimeout, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // インスタンス生成
            using (MessageBoxWithTimeout msgBox = new MessageBoxWithTimeout(timeout, text, caption, buttons, resultOnTimeout, icon, defaultButton)) {

                // ダイアログ表示
                return msgBox.ShowDialog(owner);
            }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Disposing the components container also disposes TimeoutTimer, because the timer was
        /// created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Read only by TimeoutTimer_Tick.
        /// </summary>
        private DialogResult _resultOnTimeout; // タイムアウト時に返す結果
        /// <summary>
        /// Visible buttons in display order; indexed by the default-button choice.
        /// </summary>
        private Button[] _targets; // 表示するボタン
        /// <summary>
        /// Focused in OnShown. It is always one of _targets, because of the fallbacks to the first
        /// entry.
        /// </summary>
        private Button _defaultButton; // 初期状態でフォーカスが当てられているボタン

        #endregion
    }
}
