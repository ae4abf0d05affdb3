/*
 * A checkbox kept in button appearance that a click can check but not uncheck, and that shows
 * PushedColor as its background while checked. OnCheckedChanged swaps the background on each state
 * change, and the PushedColor setter notifies subscribers and repaints at once if the box is
 * already checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SD012_PCR_LE.Controls
{
    /// <summary>
    /// チェックイベント発生時の色を任意の色に設定できるチェックボックスを表します。
    /// </summary>
    public class TwoColorCheckBox : CheckBox
    {
        private static readonly object _pushedColorChangedEvent = new object();
        /// <summary>
        /// Defaults to Color.Empty, so a box checked before PushedColor is set shows the default
        /// background.
        /// </summary>
        private Color _pushedColor;


        /// <summary>
        /// TwoColorCheckBoxクラスの新しいインスタンスを初期化します。
        /// </summary>
        public TwoColorCheckBox()
        {
            this.Appearance = Appearance.Button;
        }


        /// <summary>
        /// AppearanceChangedイベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している<see cref="EventArgs"/>。
        /// </param>
        protected override void OnAppearanceChanged(EventArgs e)
        {
            // Every Appearance change is reverted to Button, and the base handler is not called,
            // so AppearanceChanged subscribers are never notified.
            this.Appearance = Appearance.Button;
        }


        /// <summary>
        /// Clickイベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している<see cref="EventArgs"/>。
        /// </param>
        protected override void OnClick(EventArgs e)
        {
            // Skipping the base call while checked means a click cannot uncheck the box and Click
            // handlers do not run; unchecking is left to code that sets Checked.
            if (this.Checked)
                return;
            
            base.OnClick(e);
        }

        /// <summary>
        /// CheckedChangedイベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベントデータを格納している<see cref="EventArgs"/>。
        /// </param>
        protected override void OnCheckedChanged(EventArgs e)
        {
            // The base call runs first, so CheckedChanged handlers fire before the background
            // changes.
            base.OnCheckedChanged(e);

            if (this.Checked) this.BackColor = _pushedColor;
            else
            {
                this.BackColor = Color.Empty;
                this.UseVisualStyleBackColor = true;
            }
        }


        /// <summary>
        /// チェックイベント時の背景色を取得または設定します。
        /// </summary>
        public Color PushedColor
        {
            get
            {
                return _pushedColor;
            }
            set
            {
                if (_pushedColor == value)
                    return;

                _pushedColor = value;
                // Subscribers are notified before the new color is applied to BackColor; an
                // unchecked box picks it up on its next check.
                this.OnPushedColorChanged(EventArgs.Empty);

                if (this.Checked)
                    this.BackColor = _pushedColor;
            }
        }

        /// <summary>
        /// <see cref="TwoColorCheckBox.PushedColor"/>が変更されたときに発生します。
        /// </summary>
        public event EventHandler PushedColorChanged
        {
            add { Events.AddHandler(_pushedColorChangedEvent, value); }
            remove { Events.RemoveHandler(_pushedColorChangedEvent, value); }
        }

        /// <summary>
        /// <see cref="PushedColorChanged"/>イベントを発生させます。
        /// </summary>
        /// <param name="e">
        /// イベント データを格納している<seealso cref="EventArgs"/>。
        /// </param>
        protected virtual void OnPushedColorChanged(EventArgs e)
        {
            EventHandler eh = Events[_pushedColorChangedEvent] as EventHandler;

            if (eh != null) eh(this, e);
        }
    }
}
