namespace SD012_PCR_LE.Controls
{
    partial class MessageBoxWithTimeout
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxWithTimeout));
            this.BaseLayout = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.IconPicture = new System.Windows.Forms.PictureBox();
            this.TextLabel = new System.Windows.Forms.Label();
            this.ResultCancelButton = new System.Windows.Forms.Button();
            this.ResultOkButton = new System.Windows.Forms.Button();
            this.ResultIgnoreButton = new System.Windows.Forms.Button();
            this.ResultRetryButton = new System.Windows.Forms.Button();
            this.ResultAbortButton = new System.Windows.Forms.Button();
            this.ResultNoButton = new System.Windows.Forms.Button();
            this.ResultYesButton = new System.Windows.Forms.Button();
            this.TimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.BaseLayout.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseLayout
            // 
            resources.ApplyResources(this.BaseLayout, "BaseLayout");
            this.BaseLayout.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.BaseLayout.Controls.Add(this.ResultCancelButton, 8, 1);
            this.BaseLayout.Controls.Add(this.ResultOkButton, 7, 1);
            this.BaseLayout.Controls.Add(this.ResultIgnoreButton, 6, 1);
            this.BaseLayout.Controls.Add(this.ResultRetryButton, 5, 1);
            this.BaseLayout.Controls.Add(this.ResultAbortButton, 4, 1);
            this.BaseLayout.Controls.Add(this.ResultNoButton, 3, 1);
            this.BaseLayout.Controls.Add(this.ResultYesButton, 2, 1);
            this.BaseLayout.Name = "BaseLayout";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.BaseLayout.SetColumnSpan(this.tableLayoutPanel1, 9);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.IconPicture, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TextLabel, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // IconPicture
            // 
            resources.ApplyResources(this.IconPicture, "IconPicture");
            this.IconPicture.Name = "IconPicture";
            this.IconPicture.TabStop = false;
            // 
            // TextLabel
            // 
            resources.ApplyResources(this.TextLabel, "TextLabel");
            this.TextLabel.Name = "TextLabel";
            // 
            // ResultCancelButton
            // 
            resources.ApplyResources(this.ResultCancelButton, "ResultCancelButton");
            this.ResultCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ResultCancelButton.Name = "ResultCancelButton";
            this.ResultCancelButton.UseVisualStyleBackColor = true;
            // 
            // ResultOkButton
            // 
            resources.ApplyResources(this.ResultOkButton, "ResultOkButton");
            this.ResultOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ResultOkButton.Name = "ResultOkButton";
            this.ResultOkButton.UseVisualStyleBackColor = true;
            // 
            // ResultIgnoreButton
            // 
            resources.ApplyResources(this.ResultIgnoreButton, "ResultIgnoreButton");
            this.ResultIgnoreButton.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.ResultIgnoreButton.Name = "ResultIgnoreButton";
            this.ResultIgnoreButton.UseVisualStyleBackColor = true;
            // 
            // ResultRetryButton
            // 
            resources.ApplyResources(this.ResultRetryButton, "ResultRetryButton");
            this.ResultRetryButton.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.ResultRetryButton.Name = "ResultRetryButton";
            this.ResultRetryButton.UseVisualStyleBackColor = true;
            // 
            // ResultAbortButton
            // 
            resources.ApplyResources(this.ResultAbortButton, "ResultAbortButton");
            this.ResultAbortButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.ResultAbortButton.Name = "ResultAbortButton";
            this.ResultAbortButton.UseVisualStyleBackColor = true;
            // 
            // ResultNoButton
            // 
            resources.ApplyResources(this.ResultNoButton, "ResultNoButton");
            this.ResultNoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.ResultNoButton.Name = "ResultNoButton";
            this.ResultNoButton.UseVisualStyleBackColor = true;
            // 
            // ResultYesButton
            // 
            resources.ApplyResources(this.ResultYesButton, "ResultYesButton");
            this.ResultYesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ResultYesButton.Name = "ResultYesButton";
            this.ResultYesButton.UseVisualStyleBackColor = true;
            // 
            // TimeoutTimer
            // 
            this.TimeoutTimer.Tick += new System.EventHandler(this.TimeoutTimer_Tick);
            // 
            // MessageBoxWithTimeout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ResultCancelButton;
            this.Controls.Add(this.BaseLayout);
            this.Name = "MessageBoxWithTimeout";
            this.BaseLayout.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IconPicture)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel BaseLayout;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox IconPicture;
        private System.Windows.Forms.Label TextLabel;
        private System.Windows.Forms.Button ResultCancelButton;
        private System.Windows.Forms.Button ResultOkButton;
        private System.Windows.Forms.Button ResultIgnoreButton;
        private System.Windows.Forms.Button ResultRetryButton;
        private System.Windows.Forms.Button ResultAbortButton;
        private System.Windows.Forms.Button ResultNoButton;
        private System.Windows.Forms.Button ResultYesButton;
        private System.Windows.Forms.Timer TimeoutTimer;
    }
}
