namespace 快点翻译
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tb_contentOfTrans = new System.Windows.Forms.TextBox();
            this.bt_pronunciation2 = new System.Windows.Forms.Button();
            this.bt_pronunciation1 = new System.Windows.Forms.Button();
            this.tb_ydResultOfTrans = new System.Windows.Forms.TextBox();
            this.bt_emptyContent = new System.Windows.Forms.Button();
            this.bt_translate = new System.Windows.Forms.Button();
            this.cb_topMost = new System.Windows.Forms.CheckBox();
            this.bt_about = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tb_contentOfTrans
            // 
            this.tb_contentOfTrans.AllowDrop = true;
            this.tb_contentOfTrans.Dock = System.Windows.Forms.DockStyle.Top;
            this.tb_contentOfTrans.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_contentOfTrans.Location = new System.Drawing.Point(0, 0);
            this.tb_contentOfTrans.Multiline = true;
            this.tb_contentOfTrans.Name = "tb_contentOfTrans";
            this.tb_contentOfTrans.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_contentOfTrans.Size = new System.Drawing.Size(356, 21);
            this.tb_contentOfTrans.TabIndex = 0;
            this.tb_contentOfTrans.TextChanged += new System.EventHandler(this.tb_contentOfTrans_TextChanged);
            this.tb_contentOfTrans.DragEnter += new System.Windows.Forms.DragEventHandler(this.tb_contentOfTrans_DragEnter);
            // 
            // bt_pronunciation2
            // 
            this.bt_pronunciation2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_pronunciation2.AutoSize = true;
            this.bt_pronunciation2.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pronunciation2.Location = new System.Drawing.Point(94, 421);
            this.bt_pronunciation2.Margin = new System.Windows.Forms.Padding(0);
            this.bt_pronunciation2.Name = "bt_pronunciation2";
            this.bt_pronunciation2.Size = new System.Drawing.Size(94, 30);
            this.bt_pronunciation2.TabIndex = 5;
            this.bt_pronunciation2.Text = "美音";
            this.bt_pronunciation2.UseVisualStyleBackColor = true;
            this.bt_pronunciation2.Visible = false;
            // 
            // bt_pronunciation1
            // 
            this.bt_pronunciation1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bt_pronunciation1.AutoSize = true;
            this.bt_pronunciation1.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_pronunciation1.Location = new System.Drawing.Point(15, 414);
            this.bt_pronunciation1.Margin = new System.Windows.Forms.Padding(0);
            this.bt_pronunciation1.Name = "bt_pronunciation1";
            this.bt_pronunciation1.Size = new System.Drawing.Size(94, 30);
            this.bt_pronunciation1.TabIndex = 4;
            this.bt_pronunciation1.Text = "英音或拼音";
            this.bt_pronunciation1.UseVisualStyleBackColor = true;
            this.bt_pronunciation1.Visible = false;
            // 
            // tb_ydResultOfTrans
            // 
            this.tb_ydResultOfTrans.AllowDrop = true;
            this.tb_ydResultOfTrans.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tb_ydResultOfTrans.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ydResultOfTrans.Location = new System.Drawing.Point(0, 454);
            this.tb_ydResultOfTrans.Multiline = true;
            this.tb_ydResultOfTrans.Name = "tb_ydResultOfTrans";
            this.tb_ydResultOfTrans.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_ydResultOfTrans.Size = new System.Drawing.Size(356, 29);
            this.tb_ydResultOfTrans.TabIndex = 3;
            this.tb_ydResultOfTrans.Text = "这里会显示翻译结果……";
            // 
            // bt_emptyContent
            // 
            this.bt_emptyContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_emptyContent.AutoSize = true;
            this.bt_emptyContent.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_emptyContent.Location = new System.Drawing.Point(188, 225);
            this.bt_emptyContent.Name = "bt_emptyContent";
            this.bt_emptyContent.Size = new System.Drawing.Size(75, 30);
            this.bt_emptyContent.TabIndex = 2;
            this.bt_emptyContent.Text = "清空";
            this.bt_emptyContent.UseVisualStyleBackColor = true;
            this.bt_emptyContent.Visible = false;
            this.bt_emptyContent.Click += new System.EventHandler(this.bt_emptyContent_Click);
            // 
            // bt_translate
            // 
            this.bt_translate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_translate.AutoSize = true;
            this.bt_translate.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_translate.Location = new System.Drawing.Point(269, 225);
            this.bt_translate.Name = "bt_translate";
            this.bt_translate.Size = new System.Drawing.Size(75, 30);
            this.bt_translate.TabIndex = 1;
            this.bt_translate.Text = "翻译";
            this.bt_translate.UseVisualStyleBackColor = true;
            this.bt_translate.Click += new System.EventHandler(this.bt_translate_Click);
            // 
            // cb_topMost
            // 
            this.cb_topMost.AutoSize = true;
            this.cb_topMost.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_topMost.Location = new System.Drawing.Point(0, 49);
            this.cb_topMost.Name = "cb_topMost";
            this.cb_topMost.Size = new System.Drawing.Size(88, 24);
            this.cb_topMost.TabIndex = 2;
            this.cb_topMost.Text = "窗口置顶";
            this.cb_topMost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_topMost.UseVisualStyleBackColor = true;
            this.cb_topMost.CheckedChanged += new System.EventHandler(this.cb_topMost_CheckedChanged);
            // 
            // bt_about
            // 
            this.bt_about.AutoSize = true;
            this.bt_about.Font = new System.Drawing.Font("微软雅黑", 9.07563F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_about.Location = new System.Drawing.Point(94, 49);
            this.bt_about.Name = "bt_about";
            this.bt_about.Size = new System.Drawing.Size(49, 30);
            this.bt_about.TabIndex = 6;
            this.bt_about.Text = "关于";
            this.bt_about.UseVisualStyleBackColor = true;
            this.bt_about.Click += new System.EventHandler(this.bt_about_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.bt_translate;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 483);
            this.Controls.Add(this.bt_about);
            this.Controls.Add(this.cb_topMost);
            this.Controls.Add(this.tb_ydResultOfTrans);
            this.Controls.Add(this.bt_pronunciation1);
            this.Controls.Add(this.bt_pronunciation2);
            this.Controls.Add(this.tb_contentOfTrans);
            this.Controls.Add(this.bt_translate);
            this.Controls.Add(this.bt_emptyContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快点翻译 v1.0.0";
            this.SizeChanged += new System.EventHandler(this.Form1_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox tb_contentOfTrans;
        private System.Windows.Forms.Button bt_pronunciation2;
        private System.Windows.Forms.Button bt_pronunciation1;
        private System.Windows.Forms.TextBox tb_ydResultOfTrans;
        private System.Windows.Forms.Button bt_emptyContent;
        private System.Windows.Forms.Button bt_translate;
        private System.Windows.Forms.CheckBox cb_topMost;
        private System.Windows.Forms.Button bt_about;
    }
}
