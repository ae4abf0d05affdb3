/*
 * Combo box that fires an extra SelectedItemChanged event on each selected-index change. It drops
 * both that event and the base notifications while MainForm.m_bClosing is set. Subscribers are
 * kept in the control's Events list under one private static key.
 */
using System;
using System.Windows.Forms;

namespace SD012_PCR_LE.Controls
{
    public class ComboBoxWithSelectedItemChangedEvent
        : ComboBox
    {
        #region Protected Methods

        /// <summary>
        /// Forwarding here is what makes an index change also reach SelectedItemChanged
        /// subscribers. During shutdown even the base SelectedIndexChanged is skipped.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // プログラム終了過程では処理を行わない
            if (MainForm.m_bClosing) {
                return;
            }

            // 親の処理を呼ぶ
            base.OnSelectedIndexChanged(e);

            // 新しいイベントを呼ぶ
            this.OnSelectedItemChanged(e);
        }

        protected override void OnSelectedItemChanged(EventArgs e)
        {
            // プログラム終了過程では処理を行わない
            if (MainForm.m_bClosing) {
                return;
            }

            // 親の処理を呼ぶ
            base.OnSelectedItemChanged(e);

            // イベントが何もない場合は何もせず帰る
            var eventHandler = Events[_selectedItemChangedEvent] as EventHandler;
            // With no subscribers there is nothing to raise. Otherwise subscribers receive
            // EventArgs.Empty rather than the incoming e.
            if (eventHandler == null) {
                return;
            }

            // イベントデリゲートを呼ぶ
            eventHandler(this, EventArgs.Empty);
        }

        #endregion

        #region Public Properties

        public new object SelectedItem
        {
            get {
                return base.SelectedItem;
            }
            set {
                base.SelectedItem = value;
            }
        }

        #endregion

        #region Public Events

        public event EventHandler SelectedItemChanged
        {
            add {
                this.Events.AddHandler(_selectedItemChangedEvent, value);
            }
            remove {
                this.Events.RemoveHandler(_selectedItemChangedEvent, value);
            }
        }

        #endregion

        /// <summary>
        /// Key object compared only by identity. Because it is static, all instances share it,
        /// while each control keeps its own handler list.
        /// </summary>
        private static readonly object _selectedItemChangedEvent = new object();
    }
}
