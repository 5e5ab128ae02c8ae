namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  partial class ModalDialog
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
          this.panel1 = new System.Windows.Forms.Panel();
          this.rtxtDisplayMessage = new System.Windows.Forms.RichTextBox();
          this.btnOK = new System.Windows.Forms.Button();
          this.panel1.SuspendLayout();
          this.SuspendLayout();
          // 
          // panel1
          // 
          this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                      | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(107)))));
          this.panel1.Controls.Add(this.rtxtDisplayMessage);
          this.panel1.Controls.Add(this.btnOK);
          this.panel1.Location = new System.Drawing.Point(14, 5);
          this.panel1.Name = "panel1";
          this.panel1.Padding = new System.Windows.Forms.Padding(11, 9, 11, 9);
          this.panel1.Size = new System.Drawing.Size(360, 165);
          this.panel1.TabIndex = 8;
          // 
          // rtxtDisplayMessage
          // 
          this.rtxtDisplayMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.rtxtDisplayMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(107)))));
          this.rtxtDisplayMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this.rtxtDisplayMessage.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
          this.rtxtDisplayMessage.ForeColor = System.Drawing.Color.White;
          this.rtxtDisplayMessage.Location = new System.Drawing.Point(26, 12);
          this.rtxtDisplayMessage.Name = "rtxtDisplayMessage";
          this.rtxtDisplayMessage.ReadOnly = true;
          this.rtxtDisplayMessage.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
          this.rtxtDisplayMessage.Size = new System.Drawing.Size(310, 77);
          this.rtxtDisplayMessage.TabIndex = 10;
          this.rtxtDisplayMessage.TabStop = false;
          this.rtxtDisplayMessage.Text = "";
          // 
          // btnOK
          // 
          this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                      | System.Windows.Forms.AnchorStyles.Right)));
          this.btnOK.BackColor = System.Drawing.Color.White;
          this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(107)))));
          this.btnOK.Location = new System.Drawing.Point(26, 100);
          this.btnOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 15);
          this.btnOK.Name = "btnOK";
          this.btnOK.Size = new System.Drawing.Size(310, 51);
          this.btnOK.TabIndex = 7;
          this.btnOK.Text = "OK";
          this.btnOK.UseVisualStyleBackColor = false;
          this.btnOK.Click += new System.EventHandler(this.btnOKClick);
          // 
          // ModalDialog
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 37F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.White;
          this.ClientSize = new System.Drawing.Size(387, 181);
          this.Controls.Add(this.panel1);
          this.Font = new System.Drawing.Font("Meiryo UI", 22F);
          this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(107)))));
          this.Margin = new System.Windows.Forms.Padding(9);
          this.MaximizeBox = false;
          this.MaximumSize = new System.Drawing.Size(403, 220);
          this.MinimizeBox = false;
          this.MinimumSize = new System.Drawing.Size(403, 220);
          this.Name = "ModalDialog";
          this.ShowIcon = false;
          this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = "MXチェックツール";
          this.panel1.ResumeLayout(false);
          this.ResumeLayout(false);

    }

    #endregion  // デザイナーサポート

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btnOK;  // OKボタン
    private System.Windows.Forms.RichTextBox rtxtDisplayMessage;
  }
}
