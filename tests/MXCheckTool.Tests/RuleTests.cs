/*
 * Runs the checker end to end through MxCheck. Each test replaces one fragment of a sample
 * message, runs the result through Show, PainOnly, Transfer or Export, and compares the report
 * text. The expected line numbers therefore depend on the layout of the sample messages. No test
 * shares state with another.
 */
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace MXCheckTool.Tests
{
  /// <summary>The rules, branches and error paths that the jobs rest on, grouped by part.</summary>
  public class RuleTests
  {
    /// <summary>
    /// Must match the sample's declaration character for character, because the first
    /// DeclarationCountIsChecked case deletes it by exact text.
    /// </summary>
    private const string Declaration = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>";
    private const string DeclarationTag = "XML宣言（" + Declaration + "のタグ）";

    /// <summary>
    /// Formats one report entry. For example, Error(5, "MsgId", "x") gives "5行目\tMsgId\n【エラーNo1】x".
    /// Only the first error on a tag is numbered here, so the MsgID case writes its No2 entry into
    /// strMessage by hand.
    /// </summary>
    private static string Error(int intLine, string strTag, string strMessage)
    {
      return intLine + "行目\t" + strTag + "\n【エラーNo1】" + strMessage;
    }

    // DisplayResults, before the file is parsed
    [Fact]
    public void Utf16FileWithBomIsRefused()
    {
      // The file is refused before parsing, so the whole result is this one message and contains
      // no line entry.
      Assert.Equal("取扱可能文字コードはUnicode（UTF-8）のみとなります。\nこの画面を閉じてファイルを選びなおしてください。",
        MxCheck.Show(MxCheck.Pain, false, Encoding.Unicode));
    }

    /// <summary>
    /// Case one deletes the only declaration. Case two adds a third declaration in header mode.
    /// Case three adds a second declaration to a message checked without a header.
    /// </summary>
    [Theory]
    [InlineData(false, Declaration, "", "が見つかりませんでした。")]
    [InlineData(true, "<Document", Declaration + "\n<Document", "が3つ以上見つかりました。")]
    [InlineData(false, "<Document", Declaration + "\n<Document", "が複数見つかりました。\nBAHをチェックする際にはこの画面を閉じて伝送用（BAH要）を選択してください。")]
    public void DeclarationCountIsChecked(bool blnIsBAH, string strFind, string strReplace, string strMessage)
    {
      // In header mode the unedited text already holds two declarations, one from Header and one
      // from Pain, so a single insertion brings the count to three.
      string strText = MxCheck.Edit(blnIsBAH ? MxCheck.Header + MxCheck.Pain : MxCheck.Pain, strFind, strReplace);
      Assert.Equal(DeclarationTag + strMessage, MxCheck.Show(strText, blnIsBAH, Encoding.UTF8));
    }

    [Fact]
    public void HeaderModeNeedsTwoDeclarations()
    {
      // A lone Pain message has only one declaration, which header mode rejects.
      Assert.Equal(DeclarationTag + "は、BAH・Pain.001それぞれに必要です。", MxCheck.Show(MxCheck.Pain, true, Encoding.UTF8));
    }

    [Fact]
    public void NotWellFormedFileShowsTheParserMessage()
    {
      // "&foo;" is an undeclared entity, so the XML parser rejects the text. The expected report
      // is taken from the parser's own exception rather than fixed wording.
      string strText = MxCheck.Edit(MxCheck.Pain, "MSG0001", "MSG&foo;1");
      XmlException exParser = Assert.Throws<XmlException>(() => XDocument.Parse(strText));
      Assert.Equal(exParser.Message, MxCheck.Show(strText, false, Encoding.UTF8));
    }

    // TagTree parsing
    [Theory]
    [InlineData("MSG0001", "MSG<0001", 5, "0001", "予約文字「＜」が使用されています。エスケープ文字を使用してください。(＜⇒＆lt;)\n※以降の構造が正しく解釈できません。チェックを中断します。")]
    [InlineData("</MsgId>", "</MsgID>", 5, "MsgId", "タグの開始終了が正しくありません。終端タグを確認してください。\n\n5行目\tMsgID\n【エラーNo2】タグの開始終了が正しくありません。開始タグを確認してください。")]
    [InlineData("<NbOfTxs>1</NbOfTxs>", "<NbOfTxs>1</NbOfTxs><1Foo>x</1Foo>", 7, "1Foo", "タグ名に使用不可文字が使用されています。")]
    public void BrokenStructureStopsTheCheck(string strFind, string strReplace, int intLine, string strTag, string strMessage)
    {
      // Each case breaks the tag structure, and the later tree can no longer be read. Contains is
      // used because the report holds more than this one entry.
      string strResult = MxCheck.PainOnly(strFind, strReplace);
      Assert.Contains(Error(intLine, strTag, strMessage), strResult);
    }

    // AbstractErrorChecker with the pain.001 rule table
    [Theory]
    [InlineData("<EndToEndId>E2E0001</EndToEndId>", "<InstrId>I1</InstrId>", 34, "PmtId", "PmtIdには、EndToEndIdが1個必要です。")]
    [InlineData("<PmtMtd>TRF</PmtMtd>", "<PmtMtd>TRF</PmtMtd><PmtMtd>TRF</PmtMtd>", 12, "PmtInf", "PmtInfに設定できる、PmtMtdは1個までです。")]
    [InlineData("</IBAN>", "</IBAN><Othr><Id>1</Id></Othr>", 44, "Id", "Idには、IBAN又はOthrのどちらか一方のみの設定が必要です。")]
    [InlineData("<PmtMtd>", "<PmtMtd Cd=\"1\">", 14, "PmtMtd", "仕様に定義されていないタグ属性です。")]
    [InlineData("pain.001.001.09\"", "pain.001.001.08\"", 2, "Document", "Documentの名前空間は「urn:iso:std:iso:20022:tech:xsd:pain.001.001.09」にのみ対応しています。")]
    [InlineData("Ccy=\"EUR\"", "Ccy=\"eu\"", 38, "InstdAmt", "金額は数値（小数5桁以内）、通貨コード（Ccy）は英大文字3桁で指定してください。")]
    [InlineData("MSG0001", "MSG&0001", 5, "MsgId", "予約文字が値として設定されています。")]
    [InlineData("EXAMPLE GMBH", "山田商事", 41, "Nm", "使用可能文字以外の文字が使用されています。")]
    [InlineData("SMPLJPJT", "smpljpjt", 30, "BICFI", "8桁又は11桁のBICで指定してください。")]
    [InlineData("<NbOfTxs>1</NbOfTxs>", "<NbOfTxs>1</NbOfTxs><Foo>x</Foo>", 7, "Foo", "仕様に定義されていないタグです。")]
    public void PainRuleBrokenIsReportedOnItsLine(string strFind, string strReplace, int intLine, string strTag, string strMessage)
    {
      Assert.Contains(Error(intLine, strTag, strMessage), MxCheck.PainOnly(strFind, strReplace));
    }

    // the header check in front of the pain.001 check
    [Fact]
    public void BrokenHeaderLeavesThePainBlockOut()
    {
      // Mismatched BizSvc tags in the header stop the check before the pain.001 part is read, so
      // no pain section is printed.
      string strResult = MxCheck.Transfer("</BizSvc>", "</BizSvx>");
      Assert.Contains(Error(25, "BizSvc", "タグの開始終了が正しくありません。終端タグを確認してください。"), strResult);
      Assert.DoesNotContain("Pain Error Check Result", strResult);
    }

    // TagTree.MakeExport
    [Fact]
    public void SelfClosingTagIsExportedOnce()
    {
      // A self-closing tag must appear once in the export, followed by its error line. Both sides
      // are trimmed so that trailing newlines do not affect the comparison.
      string strText = MxCheck.Edit(MxCheck.Pain, "<PmtMtd>TRF</PmtMtd>", "<PmtMtd/>");
      Assert.Equal(strText.Replace("<PmtMtd/>\n", "<PmtMtd/>\n【エラーNo1】仕様に定義されていないタグ属性です。\n").TrimEnd(),
        MxCheck.Export(strText, false).TrimEnd());
    }

    // TagTree.CorrelationCheck
    [Theory]
    [InlineData("201", "全体に含まれるトランザクション数を200件以内で指定してください。")]
    [InlineData("2", "トランザクションNbOfTxs（2件）が明細数CdtTrfTxInf（1件）と異なります。")]
    public void TransactionCountIsChecked(string strNbOfTxs, string strMessage)
    {
      // The sample has one CdtTrfTxInf. The value 201 goes over the limit of 200, and the value 2
      // fails to match the count of 1.
      Assert.Contains(Error(7, "NbOfTxs", strMessage), MxCheck.PainOnly("<NbOfTxs>1</NbOfTxs>", "<NbOfTxs>" + strNbOfTxs + "</NbOfTxs>"));
    }

    [Theory]
    [InlineData("Document", 2, "Documentには、CstmrCdtTrfInitnが1個必要です。")]
    [InlineData("CstmrCdtTrfInitn", 3, "CstmrCdtTrfInitnには、GrpHdrが1個、PmtInfが1個必要です。")]
    public void EmptyMessageIsReportedNotThrown(string strTag, int intLine, string strMessage)
    {
      // Singleline lets "." cross newlines. The greedy match removes everything between the
      // opening and closing tag and leaves the element empty, which must come back as a
      // missing-child report rather than an exception.
      string strText = Regex.Replace(MxCheck.Pain, "(<" + strTag + "[^>]*>).*(</" + strTag + ">)", "$1$2", RegexOptions.Singleline);
      Assert.Contains(Error(intLine, strTag, strMessage), MxCheck.Show(strText, false, Encoding.UTF8));
    }
  }
}
