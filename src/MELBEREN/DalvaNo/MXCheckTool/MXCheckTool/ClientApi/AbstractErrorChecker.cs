/*
 * Validates one parsed tag at a time against a table of string rows. Each row gives the allowed
 * children, value pattern, message and attribute pattern for one tag path. ErrorCheck finds the
 * row whose path equals the tag's backslash-joined path. It then runs the child-count, either/or,
 * attribute and value checks, which append Japanese messages to one shared builder. Attribute and
 * value checks run only while that builder is empty, so a result holds either count and choice
 * messages or a single attribute or value message. Subclasses must fill the table through
 * SetTeststring before ErrorCheck, and structural errors are written onto the tag, not into the
 * builder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;


namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
    internal class AbstractErrorChecker
    {
        /// <summary>
        /// Rule table; until SetTeststring replaces it, it holds one row with a single empty cell.
        /// Each row needs seven cells ordered as TestCaseNode, and a row's position is the case
        /// number passed between the checks.
        /// </summary>
        private string[][] strllTestCase = new string[][] { new string[] { "" } };
        /// <summary>
        /// Messages for the tag checked last; ErrorCheck assigns a fresh builder per call, so a
        /// builder already obtained from GetErrorMessage keeps its text after the next call.
        /// </summary>
        private StringBuilder strbErrorMessage = new StringBuilder("");

        /// <summary>
        /// Column indexes within a row. MinChild and MaxChild hold "name:count" entries joined by
        /// "&lt;&gt;", and ChoiseChild holds names joined by "&lt;&gt;". RegularExpression applies
        /// to the value, Attribute applies to the tag's attribute text, and Message is reported
        /// when either pattern fails.
        /// </summary>
        private enum TestCaseNode
        {
            Path = 0,
            MinChild,
            MaxChild,
            ChoiseChild,
            RegularExpression,
            Message,
            Attribute
        }

        public AbstractErrorChecker()
        {

        }
        /// <summary>
        /// Returns false only when CompositionCheck gives -2: a start/end mismatch or, with the
        /// flag off, a reserved-character or tag-name error already on the tag. Unnamed and
        /// undefined tags give -1 and still return true; further findings are read through
        /// GetErrorMessage.
        /// </summary>
        public bool ErrorCheck(TagTree tgtrTestTargetTag)
        {
            int intCompositionCheck = 0;

            intCompositionCheck = CompositionCheck(tgtrTestTargetTag);
            // Reset after CompositionCheck, which writes only onto the tag, so nothing from the
            // previous tag carries over.
            strbErrorMessage = new StringBuilder("");


            // Runs only for a matched row with DisplayResults.blebreakFlg set. The order matters
            // because AttributeCheck and ValueCheck skip themselves once an earlier check has
            // appended anything.
            if (intCompositionCheck >= 0 && DisplayResults.blebreakFlg)
            {
                LessThanMultTest(tgtrTestTargetTag, intCompositionCheck);
                MoreThanMultTest(tgtrTestTargetTag, intCompositionCheck);
                OrTest(tgtrTestTargetTag, intCompositionCheck);

                AttributeCheck(tgtrTestTargetTag, intCompositionCheck);

                ValueCheck(tgtrTestTargetTag, intCompositionCheck);

            }

            if (intCompositionCheck < -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the given array itself as the table; call it before ErrorCheck, since row indexes
        /// from CompositionCheck point into it.
        /// </summary>
        public void SetTeststring(string[][] straaTestCaseBase)
        {
            strllTestCase = straaTestCaseBase;
        }

        /// <summary>
        /// Counts every child whose name equals any listed choice, so two of one choice or one of
        /// each both give 2. Example: with "OrgId&lt;&gt;FIId", one OrgId child gives 1 and passes,
        /// while no match gives 0 and fails.
        /// </summary>
        private void OrTest(TagTree tgtrTarget, int intTestCaseNumber)
        {
            if ("".Equals(strllTestCase[intTestCaseNumber][(int)TestCaseNode.ChoiseChild]))
                return;

            string[] stringSeparators = { "<>" };
            string[] strChoiseChilds = strllTestCase[intTestCaseNumber][(int)TestCaseNode.ChoiseChild].Split(stringSeparators, StringSplitOptions.None);
            int intTestCount = 0;
            foreach (string item in strChoiseChilds)
            {
                foreach (TagTree tgtrChild in tgtrTarget.GetChild())
                {
                    if (item.Equals(tgtrChild.GetName().ToString()))
                    {
                        intTestCount++;
                    }
                }
            }
            if (intTestCount != 1)
            {
                string strChoiseChild = "";
                // The message names only the first two choices.
                strChoiseChild = "、" + strChoiseChilds[0] + "又は" + strChoiseChilds[1];
                strbErrorMessage.Append(tgtrTarget.GetName());
                strbErrorMessage.Append("には");
                strbErrorMessage.Append(strChoiseChild);
                strbErrorMessage.Append("のどちらか一方のみの設定が必要です。");

            }
        }

        /// <summary>
        /// A count of "*" is stored as 0, which the comparison below treats as no upper limit.
        /// Example: MaxChild "Fr:1" with two Fr children appends "、Frは1個", and the tag name is then
        /// followed by "に設定できる、Frは1個までです。".
        /// </summary>
        private void MoreThanMultTest(TagTree tgtrTarget, int intTestCaseNumber)
        {

            if ("".Equals(strllTestCase[intTestCaseNumber][(int)TestCaseNode.MaxChild]))
                return;

            List<string> strlTestList = new List<string>();
            List<int> intlMultList = new List<int>();
            string[] stringSeparators = { "<>" };
            foreach (string item in strllTestCase[intTestCaseNumber][(int)TestCaseNode.MaxChild].Split(stringSeparators, StringSplitOptions.None))
            {
                if ("" != item)
                {
                    string[] strNameAndCount = item.Split(':');
                    strlTestList.Add(strNameAndCount[0]);
                    if ("*".Equals(strNameAndCount[1]))
                    {
                        intlMultList.Add(0);
                    }
                    else
                    {
                        intlMultList.Add(int.Parse(strNameAndCount[1]));
                    }
                }
            }

            StringBuilder strbChildCount = new StringBuilder("");
            foreach (string item in strlTestList)
            {
                int intTestCount = 0;
                foreach (TagTree tgtrChild in tgtrTarget.GetChild())
                {
                    if (item.Equals(tgtrChild.GetName().ToString()))
                    {
                        intTestCount++;
                    }
                }
                // IndexOf finds the first entry with this name, so if a name is listed twice, the
                // first count applies both times.
                if (0 != intlMultList[strlTestList.IndexOf(item)])
                {
                    if (intTestCount > intlMultList[strlTestList.IndexOf(item)])
                    {
                        strbChildCount.Append("、");
                        strbChildCount.Append(item);
                        strbChildCount.Append("は");
                        strbChildCount.Append(intlMultList[strlTestList.IndexOf(item)]);
                        strbChildCount.Append("個");
                    }
                }
            }
            if (!"".Equals(strbChildCount.ToString()))
            {
                strbErrorMessage.Append(tgtrTarget.GetName());
                strbErrorMessage.Append("に設定できる");
                strbErrorMessage.Append(strbChildCount.ToString());
                strbErrorMessage.Append("までです。");
            }
        }

        /// <summary>
        /// Parses like MoreThanMultTest but has no "*" form, so every count must parse as an
        /// integer. A listed name with no matching child counts 0. Example: MinChild "Id:1" with no
        /// Id child appends "、Idが1個", giving the tag name followed by "には、Idが1個必要です。".
        /// </summary>
        private void LessThanMultTest(TagTree tgtrTarget, int intTestCaseNumber)
        {

            if ("".Equals(strllTestCase[intTestCaseNumber][(int)TestCaseNode.MinChild]))
                return;

            List<string> strlTestList = new List<string>();
            List<int> intlMultList = new List<int>();
            string[] stringSeparators = { "<>" };
            foreach (string item in strllTestCase[intTestCaseNumber][(int)TestCaseNode.MinChild].Split(stringSeparators, StringSplitOptions.None))
            {
                if ("" != item)
                {
                    string[] strNameAndCount = item.Split(':');
                    strlTestList.Add(strNameAndCount[0]);
                    intlMultList.Add(int.Parse(strNameAndCount[1]));
                }
            }

            StringBuilder strbChildCount = new StringBuilder("");
            foreach (string item in strlTestList)
            {
                int intTestCount = 0;
                foreach (TagTree tgtrChild in tgtrTarget.GetChild())
                {
                    if (item.Equals(tgtrChild.GetName().ToString()))
                    {
                        intTestCount++;
                    }
                }
                if (intTestCount < intlMultList[strlTestList.IndexOf(item)])
                {
                    strbChildCount.Append("、");
                    strbChildCount.Append(item);
                    strbChildCount.Append("が");
                    strbChildCount.Append(intlMultList[strlTestList.IndexOf(item)]);
                    strbChildCount.Append("個");
                }
            }
            if (!"".Equals(strbChildCount.ToString()))
            {
                strbErrorMessage.Append(tgtrTarget.GetName());
                strbErrorMessage.Append("には");
                strbErrorMessage.Append(strbChildCount.ToString());
                strbErrorMessage.Append("必要です。");
            }
        }

        /// <summary>
        /// Joins segments with a backslash and no trailing separator: ["?xml","AppHdr","Fr"]
        /// becomes "?xml\AppHdr\Fr", and an empty list gives "". This is the form stored in each
        /// row's Path cell.
        /// </summary>
        private string ConvertListPathToStringPath(List<StringBuilder> strblTargetPath)
        {
            StringBuilder strbTargetPath = new StringBuilder("");
            for (int intCount = 0; intCount < strblTargetPath.Count; intCount++)
            {
                strbTargetPath.Append(strblTargetPath[intCount]);
                if (intCount < strblTargetPath.Count - 1)
                {
                    strbTargetPath.Append(@"\");
                }
            }
            return strbTargetPath.ToString();
        }

        /// <summary>
        /// Returns the matching row index, -1 for a tag to skip (empty name or not in the table),
        /// or -2 for a fatal tag error. Only a matched row may have an empty end name; an unmatched
        /// tag needs its end name to equal its start name exactly.
        /// </summary>
        private int CompositionCheck(TagTree tgtrTargetTag)
        {

            if ("".Equals(tgtrTargetTag.GetName().ToString()))
            {
                return -1;
            }

            // With the flag off, a tag whose start or end error text already begins with 予約文字 or
            // タグ名 fails here, before any path lookup.
            if (!DisplayResults.blebreakFlg)
            {
                if (Regex.IsMatch(tgtrTargetTag.GetErrorMessage().ToString(), @"(^予約文字.*|^タグ名.*)", RegexOptions.Singleline) || Regex.IsMatch(tgtrTargetTag.GetEndErrorMessage().ToString(), @"(^予約文字.*|^タグ名.*)", RegexOptions.Singleline))
                {
                    return -2;
                }
            }

            string strPath = ConvertListPathToStringPath(tgtrTargetTag.GetPath());

            int testCount = 0;
            foreach (string[] item in strllTestCase)
            {
                if (strPath.Equals(item[(int)TestCaseNode.Path]))
                {
                    // The XML declaration has no end tag, so it skips the end-name comparison and
                    // returns 0.
                    if ("?xml".Equals(tgtrTargetTag.GetName().ToString()))
                    {
                        return 0;
                    }

                    // An empty end name is accepted for a matched row.
                    if (tgtrTargetTag.GetEndName().ToString() != tgtrTargetTag.GetName().ToString() && "" != tgtrTargetTag.GetEndName().ToString())
                    {
                        tgtrTargetTag.SetErrorMessage("タグの開始終了が正しくありません。終端タグを確認してください。");
                        return -2;
                    }
                    return testCount;
                }
                testCount++;
            }

            if (tgtrTargetTag.GetEndName().ToString() != tgtrTargetTag.GetName().ToString())
            {
                tgtrTargetTag.SetErrorMessage("タグの開始終了が正しくありません。終端タグを確認してください。");
                return -2;
            }
            // Undefined tags get a message on the tag only when the flag is set; either way -1
            // makes ErrorCheck skip the remaining checks.
            if (DisplayResults.blebreakFlg)
            {
                tgtrTargetTag.SetErrorMessage("仕様に定義されていないタグです。");
            }
            return -1;
        }

        /// <summary>
        /// Matches attributes only when no earlier message exists and the origin text still has
        /// content after brackets, CR, LF and tabs are stripped.
        /// </summary>
        private void AttributeCheck(TagTree tgtrTarget, int intTestCaseNumber)
        {
            if (!"".Equals(strbErrorMessage.ToString()))
                return;

            StringBuilder strbOriginal = new StringBuilder(tgtrTarget.GetTagOrigin().ToString());
            strbOriginal = strbOriginal.Replace("<", "").Replace(">", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");
            if (!"".Equals(strbOriginal.ToString()))
            {
                strbErrorMessage.Append(AttributePatternCheck(tgtrTarget, intTestCaseNumber));
            }

        }

        /// <summary>
        /// An empty value skips the character checks but still reaches PatternCheck, so a row that
        /// requires 14 digits reports an empty value. Example: "A&amp;amp;B" passes both character
        /// checks.
        /// </summary>
        private void ValueCheck(TagTree tgtrTarget, int intTestCaseNumber)
        {
            if (!"".Equals(strbErrorMessage.ToString()))
                return;

            StringBuilder strbTargetValue = new StringBuilder(tgtrTarget.GetValue().ToString());
            if (!"".Equals(strbTargetValue.ToString()))
            {
                strbTargetValue = strbTargetValue.Replace("\n", "").Replace("\r", "").Replace("\t", "");
                // Only entity references (&name; or &#nn;) are removed before the search, so a bare
                // & or another character between two of them is still reported.
                if (Regex.IsMatch(Regex.Replace(strbTargetValue.ToString(), "&#?[0-9A-Za-z]+;", ""), "[&\"'<>]"))
                {
                    strbErrorMessage.Append("予約文字が値として設定されています。エスケープ文字を使用してください。(＜⇒＆lt;、＞⇒＆gt;、”⇒＆quot;、’⇒＆apos;、＆⇒＆amp;)");
                    return;
                }
                // After entity references are removed, each remaining character must be printable
                // ASCII (space through tilde) or CR, LF or tab. A numeric reference therefore lets
                // a non-ASCII character through.
                if (!Regex.IsMatch(Regex.Replace(strbTargetValue.ToString(), "&#?[0-9A-Za-z]+;", ""), "^([ -~\\r\\n\\t])*$"))
                {
                    strbErrorMessage.Append("使用可能文字以外の文字が使用されています。");
                    return;
                }
            }
            strbErrorMessage.Append(PatternCheck(strbTargetValue, intTestCaseNumber));
        }

        /// <summary>
        /// Removes every occurrence of the tag name, plus brackets, tabs, spaces, CR and LF. What
        /// remains is matched against the row's Attribute pattern, with spaces removed from the
        /// pattern as well.
        /// </summary>
        private StringBuilder AttributePatternCheck(TagTree tgtrTarget, int intTestCaseNumber)
        {
            string strOriginalTmp = tgtrTarget.GetTagOrigin().ToString().Replace("\t", "").Replace("<", "").Replace(">", "");
            StringBuilder strbTargetName = tgtrTarget.GetName();
            string strAttribute = strllTestCase[intTestCaseNumber][(int)TestCaseNode.Attribute];

            // Example: origin ?xml version="1.0" encoding="UTF-8" standalone="no"? leaves
            // version="1.0"encoding="UTF-8"standalone="no"?, which the ?xml row's pattern matches.
            StringBuilder strbAttribute = new StringBuilder(strOriginalTmp.Replace(strbTargetName.ToString(), "").Replace(" ", "").Replace("\r", "").Replace("\n", ""));

            if ("".Equals(strbAttribute.ToString()))
            {
                return new StringBuilder("");
            }
            if (Regex.IsMatch(strbAttribute.ToString(), strAttribute.Replace(" ", "")))
            {
                // An empty pattern matches any text, so a row without an Attribute pattern reports
                // any attribute as undefined.
                if (string.IsNullOrEmpty(strAttribute))
                {
                    return new StringBuilder("仕様に定義されていないタグ属性です。");
                }
                return new StringBuilder("");
            }
            // "文言未設定" stands in when the row has no Message text.
            if ("".Equals(strllTestCase[intTestCaseNumber][(int)TestCaseNode.Message]))
            {
                return new StringBuilder("文言未設定");
            }
            return new StringBuilder(strllTestCase[intTestCaseNumber][(int)TestCaseNode.Message]);
        }
        /// <summary>
        /// Replace changes the caller's builder in place. A row with an empty RegularExpression
        /// matches every value and never fails.
        /// </summary>
        private StringBuilder PatternCheck(StringBuilder strbTargetValue, int intTestCaseNumber)
        {
            string strRegularExpression = strllTestCase[intTestCaseNumber][(int)TestCaseNode.RegularExpression];

            if (Regex.IsMatch(strbTargetValue.Replace("\n", "").Replace("\r", "").ToString(), strRegularExpression))
            {
                return new StringBuilder("");
            }

            if ("".Equals(strllTestCase[intTestCaseNumber][(int)TestCaseNode.Message]))
            {
                return new StringBuilder("文言未設定");
            }
            return new StringBuilder(strllTestCase[intTestCaseNumber][(int)TestCaseNode.Message]);
        }

        /// <summary>
        /// Returns the builder from the latest ErrorCheck; it is empty when every check that ran
        /// passed, or when none ran.
        /// </summary>
        public StringBuilder GetErrorMessage()
        {
            return strbErrorMessage;
        }

    }
}
