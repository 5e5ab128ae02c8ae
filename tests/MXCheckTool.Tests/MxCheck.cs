using System;
using System.IO;
using System.Reflection;
using System.Text;
using MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi;
using Xunit;

// DisplayResults.blebreakFlg is static, so checks must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MXCheckTool.Tests
{
  /// <summary>
  /// Writes a file from the test data, checks it through DisplayResults as SelectFile does, and
  /// reads what the result window shows.
  /// </summary>
  internal static class MxCheck
  {
    internal static readonly string Header = Data("header.xml");
    internal static readonly string Pain = Data("pain001.xml");

    private static string Data(string strName)
    {
      return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strName));
    }

    /// <summary>pain.001 alone, with "find" replaced by "replace".</summary>
    internal static string PainOnly(string strFind = "", string strReplace = "")
    {
      return Show(Edit(Pain, strFind, strReplace), false, Encoding.UTF8);
    }

    /// <summary>Header then pain.001 in the 伝送用（BAH要） mode.</summary>
    internal static string Transfer(string strFind = "", string strReplace = "")
    {
      return Show(Edit(Header + Pain, strFind, strReplace), true, Encoding.UTF8);
    }

    internal static string Edit(string strText, string strFind, string strReplace)
    {
      if ("".Equals(strFind)) return strText;
      Assert.Contains(strFind, strText);
      return strText.Replace(strFind, strReplace);
    }

    internal static string Show(string strText, bool blnIsBAH, Encoding enc)
    {
      string strPath = WriteFile(strText, enc);
      using (DisplayResults drForm = new DisplayResults(strPath, blnIsBAH))
      {
        File.Delete(strPath);
        return drForm.Controls.Find("rtxtDisplayResults", true)[0].Text.Replace("\r\n", "\n");
      }
    }

    /// <summary>Builds the export text from the tree that a real check built, as the button handlers do.</summary>
    internal static string Export(string strText, bool blnCsv)
    {
      string strPath = WriteFile(strText, Encoding.UTF8);
      using (DisplayResults drForm = new DisplayResults(strPath, false))
      {
        File.Delete(strPath);
        TagTree tgtrTree = (TagTree)typeof(DisplayResults)
          .GetField("tgtrParsedTagTree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(drForm);
        StringBuilder stbr = new StringBuilder(blnCsv ? "行数,タグ,エラーNo,エラー内容,階層\r\n" : "");
        int intErrorNumber = 0;
        if (blnCsv) tgtrTree.MakeExCsv(ref stbr, ref intErrorNumber);
        else tgtrTree.MakeExport(ref stbr, ref intErrorNumber);
        return stbr.ToString();
      }
    }

    private static string WriteFile(string strText, Encoding enc)
    {
      string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
      File.WriteAllText(strPath, strText, enc);
      return strPath;
    }
  }
}
