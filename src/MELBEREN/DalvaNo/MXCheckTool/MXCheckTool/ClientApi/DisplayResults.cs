/*
 * Checks one input file and shows the verdict in the form, all from the constructor. It rejects
 * files whose byte-order mark names an encoding other than UTF-8. It then reads the file into a
 * copy where each line carries a numbered marker, counts XML declarations, and in BAH mode splits
 * that copy into a BAH part and a Pain part. Each part goes through MakeForParse, is built into a
 * TagTree and error-checked, and both trees are kept under one root in tgtrParsedTagTree. The
 * export buttons are enabled only when a section reported errors, and they rebuild their output
 * from that stored root.
 */
using System;
using System.Collections.Generic; // List用
using System.Drawing; // Point用
using System.IO; // StreamReader用
using System.Text; // StringBuilder用
using System.Text.RegularExpressions; // Regex用
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  /// <summary>
  /// 解析結果を表示するフォーム
  /// </summary>
  public partial class DisplayResults : Form
  {

    /// <summary>エラーが1つでもあれば、一番上から順に表示させていくことをやめる</summary>
    public static bool blebreakFlg = true;

    /// <summary>
    /// Root tree whose children are the BAH tree (BAH mode only) and the Pain tree; assigned at the
    /// end of the constructor, so it is set whenever the export buttons that read it have been
    /// enabled.
    /// </summary>
    private TagTree tgtrParsedTagTree;
    /// <summary>
    /// Every early exit in the constructor appends its message here and then calls
    /// rtxtDisplayResultsDisp.
    /// </summary>
    private StringBuilder stbrText = new StringBuilder(""); // 表示するテキスト
    private string strFilePath = ""; // 読み込んだMXファイル/BAHファイルのパス
    /// <summary>
    /// Passed by ref to the display calls in the constructor and to both export calls; each export
    /// handler resets it to 0 before use.
    /// </summary>
    private int intErrorNumber = 0; // エラーの番号
    /// <summary>
    /// Empty until the first export, which takes the input file's folder; after a confirmed save it
    /// holds the folder saved to, and it is shared by the XML and CSV dialogs.
    /// </summary>
    private string strDefaultDirectory = ""; // デフォルトで表示させるファイルパス

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="strInputFilePath">入力ファイルパス</param>
    /// <param name="blnIsBAH">BAHモードが有無</param>
    public DisplayResults(string strInputFilePath, bool blnIsBAH) {

      InitializeComponent();    // デザイナ初期化

      // The field is static, so it is shared by all instances and reset here rather than carried
      // over from an earlier check.
      blebreakFlg = true;  // エラーが1つでもあれば、一番上から順に表示させていくことをやめる

      StringBuilder stbrXmlVariation = new StringBuilder("");  // パース処理に渡す変数
      strFilePath = strInputFilePath;  // 入力ファイルパスを変数に格納
      // フォームのタイトル変更
      this.Text = "MXファイルチェックツール　解析結果 : " + Path.GetFileName(strFilePath);
      this.Refresh();

      // btnOutputXMLFileを無効化(パースしていないので)
      btnOutputXMLFile.Enabled = false;
      // btnOutputCSVFileを無効化(パースしていないので)
      btnOutputCSVFile.Enabled = false;

      // ++++ ↓↓↓↓　文字コード判定　↓↓↓↓ ++++ //
      try {
        // nBytes分の長さでバイト列を作成する
        int nBytes = 4;
        // 配列を作成
        byte[] aBuf = new byte[nBytes];

        // FileStreamの作成
        using (FileStream fs = new FileStream(
          strFilePath, FileMode.Open, FileAccess.Read)) {
          // byte配列に読み込み
          fs.Read(aBuf, 0, nBytes);
        }

        // byte列から文字コードを調べます
        Encoding enc = DetectEncodingFromBOM(aBuf);
        // UTF-8（BOMつき・なし）意外の場合メッセージを表示
        Encoding encUTF8 = Encoding.UTF8;// UTF-8の場合

        // Only a recognised byte-order mark yields an encoding; a file without one gives null and
        // is read as usual.
        if (enc != null) // 「null」の場合があるため
        {
          // Rejects UTF-16, UTF-32 and UTF-7 marks; a UTF-8 mark gives the same BodyName as
          // Encoding.UTF8 and passes.
          if (encUTF8.BodyName != enc.BodyName) {
            stbrText.Append("取扱可能文字コードはUnicode（UTF-8）のみとなります。\n"
              + "この画面を閉じてファイルを選びなおしてください。");
            rtxtDisplayResultsDisp();
            return;
          }
        }
      }
      catch (Exception ex) {
        // モーダル表示して、処理終了
        ModalDialog myForm = new ModalDialog(ex.Message);
        myForm.ShowDialog();
        myForm.Dispose();
        // Leaves the result box empty and both export buttons disabled.
        return;
      }
      // ++++  ↑↑↑↑　文字コード判定　↑↑↑↑ ++++ //

      // 変数宣言
      StringBuilder stbrWholeData = new StringBuilder();
      FileStream fsIn = null;
      StreamReader sr = null;

      try {
      // FileStreamオブジェクト
      // ↑filenameでファイルを開く
      // ↑Open 開き方 FileMode.Open指定で既存ファイルを開く
      // ↑Read 開くファイルに対する読み書き方法
      // ↑ReadWrite 読み込む際の他プロセスからの読み書き 
      using (fsIn = new FileStream(strInputFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
       // using で 確実に解放
        using (sr = new StreamReader(fsIn)) {
         // StreamReaderオブジェクト
         // 第2引数（省略可能）エンコーディングを設定しない場合、StreamReaderクラスはファイル先頭のByte-order Marker（BOM）に基づきエンコーディングを自動検出するようになっています。
         // 第3引数（省略可能）StreamReaderが自動的にエンコーディングを判定しないようにするにはFalseを設定する。

          int lineNo = 1;
          string strLine = "";
          // Runs once more after the last line: ReadLine returns null, so the copy ends with a
          // marker for an empty line, and lineNo ends one past the line count.
          while (strLine != null) {
            strLine = sr.ReadLine();  // ファイルより1行読み込む

            //------ ↓↓↓↓ 行数も取得 ↓↓↓↓ ------//
            stbrWholeData.Append("!!!000!!!");
            stbrWholeData.Append(lineNo);
            stbrWholeData.Append("!!!000!!!");
            stbrWholeData.Append(strLine);
            stbrWholeData.Append("\n");
            //------ ↑↑↑↑ 行数も取得 ↑↑↑↑ ------//

            if (strLine != null) {
              // The | operator evaluates both sides. A later declaration keeps only its newline,
              // so the copy has the same number of lines as the file.
              if (!Regex.IsMatch(strLine, @"^.*[<][?]xml.*[>]$") | lineNo == 1) {
                // 読み込んだ1行をStringBuilderに追加する
                stbrXmlVariation.Append(strLine);
                stbrXmlVariation.Append("\n");
              } else {
                // strLine が "<?xml ...>" なら stbrXmlVariation には "\n" のみ入れる
                // ムダな"<?xml version=~~~~ standalone="no"?>"は出力させたくない。
                stbrXmlVariation.Append("\n");
              }
            }
            // 1行目なら　<a>　を追加する
            if (lineNo == 1) {
              stbrXmlVariation.Append("<a>");
            }
            lineNo++;
          }
          // </a>を追加する
          stbrXmlVariation.Append("</a>");
        }
      }
      }
      catch (Exception ex) {
        // モーダル表示
        ModalDialog myForm = new ModalDialog(ex.Message);
        // Processing continues after the dialog with whatever lines were read before the failure.
        myForm.ShowDialog();
        myForm.Dispose();
      }

      // XML宣言（<?xml ~~ ?>）の数を確認
      int intLessThanQuestionCount = 0;
      // The dot does not cross newlines and .* is greedy up to the last > on the line, so each
      // line containing <?xml counts once. Zero or more than two stops here; otherwise exactly one
      // is allowed without BAH mode and exactly two with it.
      intLessThanQuestionCount = Regex.Matches(stbrWholeData.ToString(), @"(<[?]xml.*>)").Count;

      StringBuilder stbrSeparatedDataForPain = new StringBuilder(); // Pain用

      // XML宣言（<?xml ~~ ?>）が見つからない
      if (intLessThanQuestionCount.Equals(0)) {
        stbrText.Append("XML宣言（<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>"
          + "のタグ）が見つかりませんでした。");
        rtxtDisplayResultsDisp();
        return;
      }
      // XML宣言（<?xml ~~ ?>）が3個以上
      if (intLessThanQuestionCount > 2) {
        stbrText.Append("XML宣言（<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>"
          + "のタグ）が3つ以上見つかりました。");
        rtxtDisplayResultsDisp();
        return;
      }

      StringBuilder stbrSeparatedDataForBAH = new StringBuilder(); // BAH用

      // BAHチェックモードではない場合
      if (blnIsBAH.Equals(false)) {
        // XML宣言が2つ以上
        if (intLessThanQuestionCount > 1) {
          stbrText.Append("XML宣言（<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>"
            + "のタグ）が複数見つかりました。"
            + "\nBAHをチェックする際にはこの画面を閉じて伝送用（BAH要）を選択してください。");
          rtxtDisplayResultsDisp();
          return;
        }
        stbrSeparatedDataForPain.Append(stbrWholeData); //Pain用
      } else {
        // BAHチェックモードかつ、XML宣言の数が1つだけの場合
        if (intLessThanQuestionCount.Equals(1)) {
          stbrText.Append("XML宣言（<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>"
            + "のタグ）は、BAH・Pain.001それぞれに必要です。");
          rtxtDisplayResultsDisp();
          return;
        }
        // 各タグ情報を整理し、BAH用とPain用に分ける
        List<string> lstrSeparatedData = new List<string>(Regex.Split(stbrWholeData.ToString(), @"(!!!000!!!.*!!!000!!!.*<.xml.*>\n{0,1})"));
        stbrWholeData.Clear();
        stbrSeparatedDataForBAH.Append(lstrSeparatedData[1]);
        stbrSeparatedDataForBAH.Append(lstrSeparatedData[2]);
        stbrSeparatedDataForPain.Append(lstrSeparatedData[3]);
        stbrSeparatedDataForPain.Append(lstrSeparatedData[4]);
      }

      // XML解析エラー表示
      String strException = "";

      // Only XmlException is caught and its message kept; any other exception leaves the
      // constructor. The finally clears the copy whatever the outcome.
      try {
        // XMLとして読み込むテスト
        XElement.Parse(stbrXmlVariation.ToString());
      } catch (XmlException ex) {
        strException = ex.Message;
      }
      finally
      {
        stbrXmlVariation.Clear();
      }

      TagTree tgtrResultTagTree = new TagTree(); //パース後TagTreeクラスのインスタンス

      // BAH処理
      StringBuilder stbrFinalResult = new StringBuilder("↓↓↓↓↓↓↓↓↓↓↓↓↓BAH Error Check Result!!↓↓↓↓↓↓↓↓↓↓↓↓↓\r\n\r\n");
      // Stays true without BAH mode, so the Pain check always runs there. It is reused below for
      // the Pain pattern-check result, which gates CorrelationCheck.
      Boolean blnBAHErrorCheckResult = true; // 処理継続をすべきかどうか TRUE で 処理継続 FALSE で 処理終了

      // BAHモードの場合
      if (blnIsBAH.Equals(true)) {
        string[] strAfterParse = new string[0];
        int intLineNumber = 0;
        StringBuilder stbrTabEtc = new StringBuilder("");
        int intParsingPosition = 0;

        TagTree tgtrParsedTagTreeForBAH = new TagTree(); //パース後TagTreeクラスのインスタンス

        // BAHパース
        strAfterParse = MakeForParse(stbrSeparatedDataForBAH);
        tgtrParsedTagTreeForBAH.NewBranchList(strAfterParse, ref intLineNumber, ref stbrTabEtc, ref intParsingPosition);
        tgtrParsedTagTreeForBAH.ParsePath(null);

        stbrText.Clear(); // 表示用の文字列クリア
        BAHErrorChecker bahErrorChecker = new BAHErrorChecker(); // BAH専用のエラーチェッカー

        // BAHエラーチェック
        blnBAHErrorCheckResult = tgtrParsedTagTreeForBAH.BAHErrorCheck(bahErrorChecker);
        // Added before the Pain tree, so the root holds BAH first.
        tgtrResultTagTree.AddChild(tgtrParsedTagTreeForBAH);

        // エラー文を取得
        tgtrParsedTagTreeForBAH.ShowErrorForDisp(ref stbrFinalResult, ref intErrorNumber);
      }


      // ★★★★★　　　　　　　　　　　　　　　　　　★★★★★ //
      // ★★★★★ ここから PAIN.001 の解析 ★★★★★ //
      // ★★★★★　　　　　　　　　　　　　　　　　　★★★★★ //
      string[] strAfterParseForPain = new string[0];
      int intLineNumberForPain = 0;
      StringBuilder stbrTabEtcForPain = new StringBuilder("");
      int intParsingPositionForPain = 0;

      // PAINエラー表示フラグ
      Boolean blnPainErrorExistFlg = true;
      StringBuilder stbrPainFinalResult = new StringBuilder("");

      // PAIN.001 エラーチェック
      if (blnBAHErrorCheckResult == true) {
        // Skipped when BAHErrorCheck returned false; stbrPainFinalResult then stays empty, and
        // only the BAH section is shown.
        strAfterParseForPain = MakeForParse(stbrSeparatedDataForPain);
        TagTree tgtrParsedTagTreeForPain = new TagTree();//パース後TagTreeクラスのインスタンス
        tgtrParsedTagTreeForPain.NewBranchList(strAfterParseForPain, ref intLineNumberForPain, ref stbrTabEtcForPain, ref intParsingPositionForPain);
        tgtrParsedTagTreeForPain.ParsePath(null);
        Pain001ErrorChecker pain001ErrorChecker = new Pain001ErrorChecker(); // Pain専用のエラーチェッカー
        // The Pain pattern-check result overwrites the flag; CorrelationCheck runs only when it is
        // true.
        blnBAHErrorCheckResult = tgtrParsedTagTreeForPain.PainErrorCheck(pain001ErrorChecker);

        // パターンチェック　結果がOKならば　相関チェックを実施　NGならば　処理を終了する
        if (blnBAHErrorCheckResult == true) {
          tgtrParsedTagTreeForPain.CorrelationCheck();
        }
        tgtrResultTagTree.AddChild(tgtrParsedTagTreeForPain);

        // Pain.001エラーあり メッセージを表示
        stbrPainFinalResult = new StringBuilder("↓↓↓↓↓↓↓↓↓↓↓↓↓Pain Error Check Result!!↓↓↓↓↓↓↓↓↓↓↓↓↓\r\n\r\n");
        // Receives the same intErrorNumber that the BAH call used, by ref.
        tgtrParsedTagTreeForPain.ShowErrorForDisp(ref stbrPainFinalResult, ref intErrorNumber);

        // ---------   ↓↓↓↓　エラーの有無を確認　↓↓↓↓   --------- //
        if ("↓↓↓↓↓↓↓↓↓↓↓↓↓Pain Error Check Result!!↓↓↓↓↓↓↓↓↓↓↓↓↓\r\n\r\n"
            .Equals(stbrPainFinalResult.ToString())) {
          // The text still equals the bare header, so ShowErrorForDisp appended nothing and the
          // section is marked OK.
          stbrPainFinalResult.Append("　　　　　　　　　　　　　　　チェックOK!\r\n\r\n\r\n\r\n");
        } else {
          // False means some section listed errors; the same flag and button changes are repeated
          // for BAH below, so errors in either section enable both exports.
          blnPainErrorExistFlg = false;
          btnOutputXMLFile.Enabled = true;
          btnOutputCSVFile.Enabled = true;
        }
        // ---------   ↑↑↑↑　エラーの有無を確認　↑↑↑↑   --------- //
      }
      // ★★★★★　　　　　　　　　　　　　　　　　　★★★★★ //
      // ★★★★★ ここまで PAIN.001 の解析 ★★★★★ //
      // ★★★★★　　　　　　　　　　　　　　　　　　★★★★★ //


      // ---------   ↓↓↓↓　エラーの有無を確認　↓↓↓↓   --------- //
      if (blnIsBAH.Equals(true)) {
        // Same header comparison for the BAH result, whose section is appended before the Pain
        // section.
        if ("↓↓↓↓↓↓↓↓↓↓↓↓↓BAH Error Check Result!!↓↓↓↓↓↓↓↓↓↓↓↓↓\r\n\r\n"
            .Equals(stbrFinalResult.ToString())) {
          stbrFinalResult.Append("　　　　　　　　　　　　　　　チェックOK!\r\n\r\n\r\n\r\n");
        } else {
          blnPainErrorExistFlg = false;
          btnOutputXMLFile.Enabled = true;
          btnOutputCSVFile.Enabled = true;
        }
        stbrText.Append(stbrFinalResult.ToString());
      }
      // ---------   ↑↑↑↑　エラーの有無を確認　↑↑↑↑   --------- //

      stbrText.Append(stbrPainFinalResult.ToString());

      // 正しくないxmlが検知された場合、xmlチェックを行っていないメッセージを優先して表示させる。
      if (!"".Equals(strException) & blnPainErrorExistFlg == true) {
        // Replaces all check output with the XmlException message only when the flag is still
        // true, that is, when no section listed errors. The & operator evaluates both sides.
        stbrText.Clear();
        stbrText.Append(strException);
      }

      tgtrParsedTagTree = tgtrResultTagTree;  // パース後TagTreeクラスのインスタンス

      // rtxtDisplayResultsに表示処理へ
      rtxtDisplayResultsDisp();
    }  // 解析結果を表示するフォームのコンストラクタ終了

    /// <summary>
    /// 文字コード判定処理
    /// </summary>
    /// <param name="bytInputBinary">文字コード判定対象のByte配列</param>
    /// <returns>Encoding</returns>
    public static Encoding DetectEncodingFromBOM(byte[] bytInputBinary) {
      //バイナリデータが2バイト未満なら判定不能。
      if (bytInputBinary.Length < 2) return null;

      // まずは2バイトからわかる判定
      if (bytInputBinary[0].Equals((byte)0xFE)
          && bytInputBinary[1].Equals((byte)0xFF)) {
        return new UnicodeEncoding(true, true);
      }
      // FF FE also begins the four-byte mark FF FE 00 00 (UTF-32 little-endian), so that longer
      // form is tested first inside this branch before falling back to UTF-16 little-endian.
      if (bytInputBinary[0].Equals((byte)0xFF) && bytInputBinary[1].Equals((byte)0xFE)) {
        if (4 <= bytInputBinary.Length
            && bytInputBinary[2].Equals((byte)0x00)
              && bytInputBinary[3].Equals((byte)0x00)) {
          return new UTF32Encoding(false, true);
        }
        return new UnicodeEncoding(false, true);
      }

      //3バイト未満なら判定不能。
      if (bytInputBinary.Length < 3) return null;

      if (bytInputBinary[0].Equals((byte)0xEF) && bytInputBinary[1].Equals((byte)0xBB)
          && bytInputBinary[2].Equals((byte)0xBF)) {
        return new UTF8Encoding(true, true);
      }
      if (bytInputBinary[0].Equals((byte)0x2B) && bytInputBinary[1].Equals((byte)0x2F)
          && bytInputBinary[2].Equals((byte)0x76)) {
        return new UTF7Encoding(true);
      }

      //4バイト未満なら判定不能。
      if (bytInputBinary.Length < 4) return null;

      if (bytInputBinary[0].Equals((byte)0x00) && bytInputBinary[1].Equals((byte)0x00)
          && bytInputBinary[2].Equals((byte)0xFE) && bytInputBinary[3].Equals((byte)0xFF)) {
        return new UTF32Encoding(true, true);
      }

      // No recognised mark, including a UTF-8 file without a mark; the constructor treats null as
      // acceptable.
      return null;
    } // DetectEncodingFromBOM 判定処理終了

    /// <summary>
    /// XMLを解析可能な配列に格納するメソッド
    /// </summary>
    /// <param name="strbInput">入力テキスト</param>
    /// <returns>解析可能な配列</returns>
    public string[] MakeForParse(StringBuilder strbInput)
    {
      string[] strReturn = null;

      try
      {
        // 解析可能な配列に格納する
        MatchCollection mcMatchResult = Regex.Matches(strbInput.ToString(), @"((!!!000!!!.*?!!!000!!![^<]*)|((<[^>]*?>)[\r\n]*)|(?<=>).*?(?=<))", RegexOptions.Singleline);
        strReturn = new string[mcMatchResult.Count];
        // 各行を変数strReturnに格納する
        int cnt = 0;
        foreach (Match mResult in mcMatchResult)
        {
          strReturn[cnt] = mResult.Value;
          cnt++;
        }
      }
      catch (Exception ex)
      {
          // モーダル表示
          ModalDialog myForm = new ModalDialog(ex.Message);
          myForm.ShowDialog();
          myForm.Dispose();

          // The result is never null, so callers pass it on to NewBranchList either way.
          strReturn = new string[1];
          strReturn[0] = "<正常に処理が行われませんでした。>";
      }

      return strReturn;
    } // XMLを解析可能な配列に格納するメソッド 終了

    // ---------   ↓↓↓↓★★　　↓↓↓↓　★★以下、表示処理　↓↓↓↓　　★★↓↓↓↓   --------- //

    /// <summary>
    /// （閉じる）解析結果確認フォーム画面 閉じるボタン押した時 を表示するメソッド
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnCloseClick(object sender, EventArgs e)
    {
      // 本フォームを閉じる
      Close();
   }

    /// <summary>
    /// rtxtDisplayResults（結果）に最終結果保存用の変数を表示する
    /// </summary>
    private void rtxtDisplayResultsDisp()
    {
      // Replaces the whole box contents with the current stbrText.
      rtxtDisplayResults.Text = stbrText.ToString();
      return;
    } // rtxtDisplayResultsに最終結果保存用の変数を表示する 終了

    /// <summary>
    /// （xml出力）解析結果確認フォーム画面 エラーXMLファイル出力ボタン押した時 を表示するメソッド
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnOutputXMLFileClick(object sender, EventArgs e) {

      StringBuilder stbr = new StringBuilder("");
      // Reset so the export counter starts at 0, not at whatever value the constructor's
      // ShowErrorForDisp calls left.
      intErrorNumber = 0; // Errorの連番を初期化
      tgtrParsedTagTree.MakeExport(ref stbr, ref intErrorNumber); // TagTreeからどう表示するか変数stbrに格納する処理

      // 保存先ファイルを取得、初期値
      SaveFileDialog sfd = new SaveFileDialog();
      // For an input of pay.xml, the suggested name is payCheckResult.xml.
      sfd.FileName = Path.GetFileNameWithoutExtension(strFilePath) + "CheckResult.xml";
      sfd.Filter = "XMLファイル(*.xml)|*.xml|All files(*.*)|*.*";
      sfd.Title = "xml出力";
      // Restores the process's current directory after the dialog closes, so the chosen folder
      // does not change it.
      sfd.RestoreDirectory = true;
      sfd.CheckFileExists = false;
      sfd.CheckPathExists = false;

      if ("".Equals(strDefaultDirectory)) {
        strDefaultDirectory = Path.GetDirectoryName(strFilePath);
        sfd.InitialDirectory = strDefaultDirectory;
      } else {
        sfd.InitialDirectory = strDefaultDirectory;
      }


      // ファイルが存在しているならば、上書きする処理
      if (sfd.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
      {
        // Remembered only after a confirmed save, so a cancel keeps the previous folder.
        strDefaultDirectory = Path.GetDirectoryName(sfd.FileName);

        string strFileName = sfd.FileName;
        try
        {
          // BOM無しUTF-8で出力するようにしている

          // テキストファイルのフルパスまたは相対パス、
          // 追加先を作成（上書きする場合は上書き）、
          // エンコードの種類
          // using で 書込みに失敗しても確実に閉じる（解放する）
          using (StreamWriter sw = new StreamWriter(strFileName, false, new UTF8Encoding(false)))
          {
            // StringBuilder.Replace changes stbr itself. The first call turns an existing \r\n
            // into \r\r\n, and the last call folds that back, so a\nb and a\r\nb both end as CRLF.
            sw.WriteLine(stbr.Replace("\n", "\r\n")
                             .Replace("\r\n\n","\r\n")
                             .Replace("\r\r\n","\r\n")
                             .ToString());
          }
        }
        catch (Exception ex)
        {
          // モーダル表示
          ModalDialog myForm = new ModalDialog(ex.Message);
          myForm.ShowDialog();
          myForm.Dispose();
        }

      }
    } // （xml出力）解析結果確認フォーム画面 エラーXMLファイル出力ボタン押した時 を表示する終了

    /// <summary>
    /// （csv出力）解析結果確認フォーム画面 エラー一覧ファイル出力ボタン押した時 を表示するメソッド
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void btnOutputCSVFileClick(object sender, EventArgs e) {

      StringBuilder stbr = new StringBuilder("");
      intErrorNumber = 0; // Errorの連番を初期化
      stbr.Clear();
      // Header row written before MakeExCsv appends the error rows.
      stbr.Append("行数,タグ,エラーNo,エラー内容,階層\r\n"); // 1行目のヘッダ情報
      tgtrParsedTagTree.MakeExCsv(ref stbr, ref intErrorNumber); //TagTreeからどう表示するか変数stbrに格納する処理

      // 保存先ファイルを取得、初期値
      SaveFileDialog sfd = new SaveFileDialog();
      // For an input of pay.xml, the suggested name is payCheckResult.csv.
      sfd.FileName = Path.GetFileNameWithoutExtension(strFilePath) + "CheckResult.csv";
      sfd.Filter = "CSVファイル(*.csv)|*.csv|All files(*.*)|*.*";
      sfd.Title = "csv出力";
      sfd.RestoreDirectory = true;
      sfd.CheckFileExists = false;
      sfd.CheckPathExists = false;

      if ("".Equals(strDefaultDirectory)) {
        strDefaultDirectory = Path.GetDirectoryName(strFilePath);
        sfd.InitialDirectory = strDefaultDirectory;
      } else {
        sfd.InitialDirectory = strDefaultDirectory;
      }

      // ファイルを保存するようにしている
      if (sfd.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
      {
        // Shared with the XML export, so the next dialog of either kind opens in this folder.
        strDefaultDirectory = Path.GetDirectoryName(sfd.FileName);

        string strFileName = sfd.FileName;
        StreamWriter swResult = null;
        try
        {
          // BOM付きUTF-8で出力するようにしている
          // テキストファイルのフルパスまたは相対パス、追加先を作成（上書きする場合は上書き）、
          // エンコードの種類
          using (swResult = new StreamWriter(strFileName, false, new UTF8Encoding(true)))
          { 
            // WriteLine adds one more line break after the collected rows.
            swResult.WriteLine(stbr);
          }
        }
        catch (Exception ex)
        {
          // モーダル表示
          ModalDialog myForm = new ModalDialog(ex.Message);
          myForm.ShowDialog();
          myForm.Dispose();
        }
      }
    } // （csv出力）解析結果確認フォーム画面 エラー一覧ファイル出力ボタン押した時 を表示する終了
  }   // 解析結果を表示するフォーム終了
}     //　名前空間終了
