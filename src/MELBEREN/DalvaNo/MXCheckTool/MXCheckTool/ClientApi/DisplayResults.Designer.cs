namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  partial class DisplayResults
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージドリソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing) {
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
    private void InitializeComponent() {
      this.btnClose = new System.Windows.Forms.Button();
      this.btnOutputXMLFile = new System.Windows.Forms.Button();
      this.rtxtDisplayResults = new System.Windows.Forms.RichTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.btnOutputCSVFile = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.BackColor = System.Drawing.Color.White;
      this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.btnClose.Location = new System.Drawing.Point(596, 425);
      this.btnClose.Margin = new System.Windows.Forms.Padding(16, 8, 8, 16);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(170, 108);
      this.btnClose.TabIndex = 3;
      this.btnClose.Text = "閉じる";
      this.btnClose.UseVisualStyleBackColor = false;
      this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
      // 
      // btnOutputXMLFile
      // 
      this.btnOutputXMLFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOutputXMLFile.BackColor = System.Drawing.Color.White;
      this.btnOutputXMLFile.Font = new System.Drawing.Font("Meiryo UI", 22F);
      this.btnOutputXMLFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.btnOutputXMLFile.Location = new System.Drawing.Point(596, 301);
      this.btnOutputXMLFile.Margin = new System.Windows.Forms.Padding(8);
      this.btnOutputXMLFile.Name = "btnOutputXMLFile";
      this.btnOutputXMLFile.Size = new System.Drawing.Size(170, 108);
      this.btnOutputXMLFile.TabIndex = 2;
      this.btnOutputXMLFile.Text = " エラーXML ファイル出力";
      this.btnOutputXMLFile.UseVisualStyleBackColor = false;
      this.btnOutputXMLFile.Click += new System.EventHandler(this.btnOutputXMLFileClick);
      // 
      // rtxtDisplayResults
      // 
      this.rtxtDisplayResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
      this.rtxtDisplayResults.Font = new System.Drawing.Font("メイリオ", 10F);
      this.rtxtDisplayResults.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(1)))), ((int)(((byte)(101)))));
      this.rtxtDisplayResults.Location = new System.Drawing.Point(14, 11);
      this.rtxtDisplayResults.Name = "rtxtDisplayResults";
      this.rtxtDisplayResults.ReadOnly = true;
      this.rtxtDisplayResults.Size = new System.Drawing.Size(563, 522);
      this.rtxtDisplayResults.TabIndex = 6;
      this.rtxtDisplayResults.TabStop = false;
      this.rtxtDisplayResults.Text = "";
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("メイリオ", 10F);
      this.label2.ForeColor = System.Drawing.Color.White;
      this.label2.Location = new System.Drawing.Point(515, 536);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(251, 21);
      this.label2.TabIndex = 13;
      this.label2.Text = "Copyright©2024Sample Corp.";
      // 
      // btnOutputCSVFile
      // 
      this.btnOutputCSVFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOutputCSVFile.BackColor = System.Drawing.Color.White;
      this.btnOutputCSVFile.Font = new System.Drawing.Font("Meiryo UI", 22F);
      this.btnOutputCSVFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.btnOutputCSVFile.Location = new System.Drawing.Point(596, 177);
      this.btnOutputCSVFile.Margin = new System.Windows.Forms.Padding(8);
      this.btnOutputCSVFile.Name = "btnOutputCSVFile";
      this.btnOutputCSVFile.Size = new System.Drawing.Size(170, 108);
      this.btnOutputCSVFile.TabIndex = 1;
      this.btnOutputCSVFile.Text = "エラー一覧ファイル出力";
      this.btnOutputCSVFile.UseVisualStyleBackColor = false;
      this.btnOutputCSVFile.Click += new System.EventHandler(this.btnOutputCSVFileClick);
      // 
      // DisplayResults
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 37F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.AutoScrollMargin = new System.Drawing.Size(10, 10);
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.ClientSize = new System.Drawing.Size(784, 561);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.rtxtDisplayResults);
      this.Controls.Add(this.btnOutputCSVFile);
      this.Controls.Add(this.btnOutputXMLFile);
      this.Controls.Add(this.btnClose);
      this.Font = new System.Drawing.Font("Meiryo UI", 22F);
      this.ForeColor = System.Drawing.Color.White;
      this.Margin = new System.Windows.Forms.Padding(8);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(800, 600);
      this.Name = "DisplayResults";
      this.ShowIcon = false;
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btnClose;           // 閉じるボタン
    private System.Windows.Forms.Button btnOutputXMLFile;   // エラーXMLファイル出力ボタン
    private System.Windows.Forms.RichTextBox rtxtDisplayResults;// 解析結果テキストボックス
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btnOutputCSVFile;   // エラー一覧ファイル出力ボタン

  }
}
