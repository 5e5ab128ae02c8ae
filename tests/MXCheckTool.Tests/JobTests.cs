/*
 * Each test runs the test data through MxCheck and compares the text shown in the result window,
 * or the export text, with fixed strings; the export tests lowercase the BIC "SMPLJPJT" so it
 * fails the BIC rule as error 1.
 */
using Xunit;

namespace MXCheckTool.Tests
{
  /// <summary>One test a job: the two check modes and the two exports.</summary>
  public class JobTests
  {
    private const string OK = "↓↓↓↓↓↓↓↓↓↓↓↓↓Pain Error Check Result!!↓↓↓↓↓↓↓↓↓↓↓↓↓\n\n　　　　　　　　　　　　　　　チェックOK!";
    private const string BicMessage = "8桁又は11桁のBICで指定してください。";

    [Fact]
    public void PainAloneValidFileIsOK()
    {
      Assert.StartsWith(OK, MxCheck.PainOnly());
    }

    [Fact]
    public void HeaderAndPainValidFileGivesBothBlocksOK()
    {
      string strResult = MxCheck.Transfer();
      // The BAH block comes first, so the pain.001 OK block is only checked with Contains.
      Assert.StartsWith("↓↓↓↓↓↓↓↓↓↓↓↓↓BAH Error Check Result!!↓↓↓↓↓↓↓↓↓↓↓↓↓\n\n　　　　　　　　　　　　　　　チェックOK!", strResult);
      Assert.Contains(OK, strResult);
    }

    [Fact]
    public void XmlExportAnnotatesTheBrokenValue()
    {
      string strBroken = MxCheck.Edit(MxCheck.Pain, "SMPLJPJT", "smpljpjt");
      string strExport = MxCheck.Export(strBroken, false);
      // TrimEnd lets the strings differ in trailing whitespace.
      Assert.Equal(strBroken.Replace("smpljpjt", "smpljpjt【エラーNo1】" + BicMessage).TrimEnd(), strExport.TrimEnd());
    }

    [Fact]
    public void CsvExportListsTheErrorWithItsPath()
    {
      string strBroken = MxCheck.Edit(MxCheck.Pain, "SMPLJPJT", "smpljpjt");
      Assert.Equal("行数,タグ,エラーNo,エラー内容,階層\r\n"
        + "30行目,BICFI,【エラーNo1】,\"" + BicMessage + "\",Document->CstmrCdtTrfInitn->PmtInf->DbtrAgt->FinInstnId->BICFI\r\n",
        MxCheck.Export(strBroken, true));
    }
  }
}
