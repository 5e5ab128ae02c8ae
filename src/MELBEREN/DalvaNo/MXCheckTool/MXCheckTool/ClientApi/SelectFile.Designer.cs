namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  partial class SelectFile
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
      this.txtFilePath = new System.Windows.Forms.TextBox();
      this.btnReference = new System.Windows.Forms.Button();
      this.gbxMode = new MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi.GroupBoxEx();
      this.rbtnPain001 = new System.Windows.Forms.RadioButton();
      this.rbtnBAH = new System.Windows.Forms.RadioButton();
      this.btnCheck = new System.Windows.Forms.Button();
      this.gbxMode.SuspendLayout();
      this.SuspendLayout();
      // 
      // txtFilePath
      // 
      this.txtFilePath.Font = new System.Drawing.Font("Meiryo UI", 12F);
      this.txtFilePath.Location = new System.Drawing.Point(14, 20);
      this.txtFilePath.Name = "txtFilePath";
      this.txtFilePath.Size = new System.Drawing.Size(540, 28);
      this.txtFilePath.TabIndex = 0;
      // 
      // btnReference
      // 
      this.btnReference.BackColor = System.Drawing.Color.White;
      this.btnReference.Font = new System.Drawing.Font("Meiryo UI", 12F);
      this.btnReference.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.btnReference.Location = new System.Drawing.Point(570, 16);
      this.btnReference.Name = "btnReference";
      this.btnReference.Size = new System.Drawing.Size(170, 36);
      this.btnReference.TabIndex = 1;
      this.btnReference.Text = "参照";
      this.btnReference.UseVisualStyleBackColor = false;
      this.btnReference.Click += new System.EventHandler(this.btnReferenceClick);
      // 
      // gbxMode
      // 
      this.gbxMode.BorderColor = System.Drawing.Color.White;
      this.gbxMode.Controls.Add(this.rbtnPain001);
      this.gbxMode.Controls.Add(this.rbtnBAH);
      this.gbxMode.Font = new System.Drawing.Font("Meiryo UI", 12F);
      this.gbxMode.ForeColor = System.Drawing.Color.White;
      this.gbxMode.Location = new System.Drawing.Point(14, 70);
      this.gbxMode.Name = "gbxMode";
      this.gbxMode.Size = new System.Drawing.Size(540, 110);
      this.gbxMode.TabIndex = 2;
      this.gbxMode.TabStop = false;
      this.gbxMode.Text = "モード";
      // 
      // rbtnPain001
      // 
      this.rbtnPain001.AutoSize = true;
      this.rbtnPain001.Checked = true;
      this.rbtnPain001.Location = new System.Drawing.Point(20, 32);
      this.rbtnPain001.Name = "rbtnPain001";
      this.rbtnPain001.Size = new System.Drawing.Size(220, 25);
      this.rbtnPain001.TabIndex = 0;
      this.rbtnPain001.TabStop = true;
      this.rbtnPain001.Text = "Pain.001のみ（BAH不要）";
      this.rbtnPain001.UseVisualStyleBackColor = true;
      // 
      // rbtnBAH
      // 
      this.rbtnBAH.AutoSize = true;
      this.rbtnBAH.Location = new System.Drawing.Point(20, 68);
      this.rbtnBAH.Name = "rbtnBAH";
      this.rbtnBAH.Size = new System.Drawing.Size(160, 25);
      this.rbtnBAH.TabIndex = 1;
      this.rbtnBAH.Text = "伝送用（BAH要）";
      this.rbtnBAH.UseVisualStyleBackColor = true;
      // 
      // btnCheck
      // 
      this.btnCheck.BackColor = System.Drawing.Color.White;
      this.btnCheck.Font = new System.Drawing.Font("Meiryo UI", 22F);
      this.btnCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.btnCheck.Location = new System.Drawing.Point(570, 76);
      this.btnCheck.Name = "btnCheck";
      this.btnCheck.Size = new System.Drawing.Size(170, 104);
      this.btnCheck.TabIndex = 3;
      this.btnCheck.Text = "チェック";
      this.btnCheck.UseVisualStyleBackColor = false;
      this.btnCheck.Click += new System.EventHandler(this.btnCheckClick);
      // 
      // SelectFile
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(18F, 37F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(107)))));
      this.ClientSize = new System.Drawing.Size(756, 200);
      this.Controls.Add(this.txtFilePath);
      this.Controls.Add(this.btnReference);
      this.Controls.Add(this.gbxMode);
      this.Controls.Add(this.btnCheck);
      this.Font = new System.Drawing.Font("Meiryo UI", 22F);
      this.ForeColor = System.Drawing.Color.White;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "SelectFile";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "MXファイルチェックツール";
      this.gbxMode.ResumeLayout(false);
      this.gbxMode.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox txtFilePath;       // ファイルパステキストボックス
    private System.Windows.Forms.Button btnReference;       // 参照ボタン
    private GroupBoxEx gbxMode;                             // モード選択グループボックス
    private System.Windows.Forms.RadioButton rbtnPain001;   // Pain.001のみ（BAH不要）
    private System.Windows.Forms.RadioButton rbtnBAH;       // 伝送用（BAH要）
    private System.Windows.Forms.Button btnCheck;           // チェックボタン
  }
}
