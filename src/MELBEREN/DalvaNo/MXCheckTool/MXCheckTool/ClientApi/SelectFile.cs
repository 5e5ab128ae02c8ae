using System;
using System.Windows.Forms;

namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  /// <summary>
  /// チェック対象ファイルとモードを選択するフォーム
  /// </summary>
  public partial class SelectFile : Form
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SelectFile() {

      InitializeComponent();  // デザイナ初期化
    }

    /// <summary>
    /// （参照）ファイル選択フォーム画面 参照ボタン押した時 を表示するメソッド
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnReferenceClick(object sender, EventArgs e)
    {
      // ファイル選択ダイアログを表示し、選択されたパスをテキストボックスに設定する
      using (OpenFileDialog ofd = new OpenFileDialog()) {
        ofd.Filter = "XMLファイル(*.xml)|*.xml|All files(*.*)|*.*";
        if (ofd.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK)) {
          txtFilePath.Text = ofd.FileName;
        }
      }
    } // （参照）ファイル選択フォーム画面 参照ボタン押した時 を表示する終了

    /// <summary>
    /// （チェック）ファイル選択フォーム画面 チェックボタン押した時 を表示するメソッド
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnCheckClick(object sender, EventArgs e)
    {
      // ファイルが未選択の場合はメッセージを表示して終了
      if ("".Equals(txtFilePath.Text)) {
        ModalDialog myForm = new ModalDialog("ファイルを選択してください。");
        myForm.ShowDialog();
        myForm.Dispose();
        return;
      }

      // 解析結果フォームをモーダル表示（BAH要のラジオボタンでモードを決める）
      DisplayResults drForm = new DisplayResults(txtFilePath.Text, rbtnBAH.Checked);
      drForm.ShowDialog();
      drForm.Dispose();
    } // （チェック）ファイル選択フォーム画面 チェックボタン押した時 を表示する終了
  }   // チェック対象ファイルとモードを選択するフォーム終了
}     // 名前空間終了
