namespace GoogleEarthApp
{
    partial class 更新谷歌地球hosts
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // textBox1
            //
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.WordWrap = false;
            //
            // button1
            //
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(600, 30);
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // 更新谷歌地球hosts
            //
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "更新谷歌地球hosts";
            this.Text = "更新谷歌地球hosts";
            this.Load += new System.EventHandler(this.更新谷歌地球hosts_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
