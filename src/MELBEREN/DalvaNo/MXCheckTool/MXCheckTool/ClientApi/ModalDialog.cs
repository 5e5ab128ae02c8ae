using System;
using System.Windows.Forms;

namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  /// <summary>
  /// モーダルフォーム
  /// </summary>
  public partial class ModalDialog : Form
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="strDisplayMessage">表示するメッセージ</param>
    public ModalDialog(string strDisplayMessage) {

      InitializeComponent();  // デザイナ初期化

      // The box is empty at this point, so inserting at the caret shows just the message.
      rtxtDisplayMessage.SelectedText = strDisplayMessage;
      return;
    }

    /// <summary>
    /// 処理中のフォーム画面 OKボタン押した時 を表示するメソッド
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnOKClick(object sender, EventArgs e)
    {
      Close();
    } // （処理中）処理中のフォーム画面 OKボタン押した時 を表示する終了
  }   // モーダルフォーム終了
}     // 名前空間終了
