using System;
using System.Drawing;
using System.Windows.Forms;

namespace RfidPrintRw
{
	/// <summary>
	/// The preview dialog: shows the bitmap whose path form1.BmpFileName holds.
	/// </summary>
	public class FormPreview : System.Windows.Forms.Form
	{
        /// <summary>
        /// The main window, set before ShowDialog.
        /// </summary>
        public Form1 form1;
        /// <summary>
        /// Stays false when the bitmap could not be shown; the dialog then closes at once.
        /// </summary>
        public bool IsSuccessed = false;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_ok;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPreview()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (pictureBox1.Image != null)
				{
					pictureBox1.Image.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.button_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(400, 200);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// button_ok
			// 
			this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_ok.Location = new System.Drawing.Point(337, 224);
			this.button_ok.Name = "button_ok";
			this.button_ok.Size = new System.Drawing.Size(75, 23);
			this.button_ok.TabIndex = 1;
			this.button_ok.Text = "OK";
			// 
			// FormPreview
			// 
			this.AcceptButton = this.button_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(424, 259);
			this.Controls.Add(this.button_ok);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPreview";
			this.Text = "Preview";
			this.Load += new System.EventHandler(this.FormPreview_Load);
			this.ResumeLayout(false);

		}
		#endregion

        private void FormPreview_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A copy is shown, so the file is not held open and Form1 can delete it.
                using (Image bmp = Image.FromFile(form1.BmpFileName))
                {
                    pictureBox1.Image = new Bitmap(bmp);
                }
                IsSuccessed = true;
            }
            catch
            {
                Close();
            }
        }
	}
}
