/*
 * Turns an array of text segments, with tags and text as separate items, into a tree of nodes and
 * reports errors found on it. NewBranchList walks the array through a position index shared by ref
 * across its recursion. Each opening tag becomes a node, the text after it becomes that node's
 * value, nested tags become children and the closing tag becomes a separate end node. ParsePath
 * then gives every node its list of names from the root. Checker objects and CorrelationCheck add
 * messages to nodes. MakeExport, ShowErrorForDisp and MakeExCsv walk each node, then its children,
 * then its end node, and share an error counter by ref to number the messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
    /// <summary>
    /// タグ構造を保存
    /// </summary>
    internal class TagTree
    {
        /// <summary>
        /// Holds only the tag name, which is the first space-separated word of the opening tag with
        /// brackets, control characters and line markers removed. An empty name marks an unnamed
        /// node such as the root, which export and path building pass through.
        /// </summary>
        private StringBuilder strbTagName = new StringBuilder("");
        /// <summary>
        /// Holds the opening tag text as written, preceded by any pending whitespace segments
        /// collected before it, with line markers cut out; MakeExport writes it back.
        /// </summary>
        private StringBuilder strbTagOrigin = new StringBuilder("");
        /// <summary>
        /// Holds the text found between this tag and the next tag, with markers removed.
        /// Whitespace-only segments that carry a marker go to the shared pending buffer instead.
        /// </summary>
        private StringBuilder strbTagValue = new StringBuilder("");
        private StringBuilder strbTagErrorMessage = new StringBuilder("");
        /// <summary>
        /// Holds the names from the root down to this node, filled by ParsePath. The entries are
        /// the nodes' own name builders, not copies.
        /// </summary>
        private List<StringBuilder> strbTagPath = new List<StringBuilder>();
        private List<TagTree> tgtrChildTags = new List<TagTree>();
        /// <summary>
        /// Set from the most recent line marker when the tag is parsed, and shown in the display
        /// and CSV reports.
        /// </summary>
        private int intLineNumber = 0;
        /// <summary>
        /// Holds the closing tag's name, text, line and error. It stays null until a closing tag or
        /// a self-closing form is parsed, so export and the reports check for null.
        /// </summary>
        private TagTree tgtrTagEnd = null;

        /// <summary>
        /// 構造体を作成
        /// </summary>
        public TagTree()
        {
        }

        /// <summary>
        /// 構造体をツリー化
        /// </summary>
        /// <param name="strblFromRootPath">ルートからに情報を保存する配列。</param>
        public void ParsePath(System.Collections.Generic.List<StringBuilder> strblFromRootPath)
        {
            // A named node's path is a copy of its parent's path plus its own name. An unnamed
            // node keeps its current path and passes it on, so the root adds nothing. For example,
            // root (unnamed) → ?xml → Document gives Document the path [?xml, Document].
            if ("" != strbTagName.ToString())
            {
                if (strblFromRootPath != null)
                {
                    strbTagPath = new System.Collections.Generic.List<StringBuilder>(strblFromRootPath);
                }
                strbTagPath.Add(strbTagName);
            }
            foreach (TagTree tgtrParseChild in tgtrChildTags)
            {
                // Each child gets its own copy, so a name added in one branch never appears in a
                // sibling's path.
                tgtrParseChild.ParsePath(new System.Collections.Generic.List<StringBuilder>(strbTagPath));
            }
        }

        /// <summary>
        /// 下のタグ構造に情報を追加
        /// </summary>
        /// <param name="tgtrAdditionalChild">下に加えるオブジェクト</param>
        public void AddChild(TagTree tgtrAdditionalChild)
        {
            this.tgtrChildTags.Add(tgtrAdditionalChild);
        }

        /// <summary>
        /// 配列毎の枝を生成する
        /// </summary>
        internal void NewBranchList(string[] strForParsing, ref int intHandLineNumber, ref StringBuilder strbTabEtc, ref int intParsingPosition)
        {
            // Fills this node from strForParsing starting at intParsingPosition. The position, the
            // current line number (intHandLineNumber) and the pending whitespace (strbTabEtc) are
            // shared by ref with every recursive call, so each call continues where the previous
            // one stopped. This counter counts text runs that ended at a tag and is reset whenever
            // a tag is handled.
            int intCheckTagEndCount = 0;
            // 初期化チェック＆行末
            while (strForParsing.Length > 0)
            {
                // Running off the end leaves the node as parsed so far, with no end node.
                if (intParsingPosition >= strForParsing.Length)
                {
                    return;
                }

                StringBuilder strbCheckPassing = new StringBuilder(strForParsing[intParsingPosition]);
                // 行始めが終わりのタグ
                if (true == System.Text.RegularExpressions.Regex.IsMatch(ConvertParsing(strForParsing[intParsingPosition]), @"^</.*?>$"))
                {
                    // An unnamed node that meets a closing tag returns without consuming it. The
                    // named parent then drops this empty child and handles the tag itself on its
                    // next pass.
                    if (this.strbTagName.ToString().Equals(""))
                    {
                        return;
                    }
                    intCheckTagEndCount = 0;
                    // Turns "</" into a space, then turns CR, LF, tab, '<', '>' and also '|' (it
                    // is in the character class) into spaces, drops markers and trims. For
                    // example, "</Amt>" becomes "Amt".
                    strbCheckPassing = new StringBuilder(System.Text.RegularExpressions.Regex.Replace(
                        System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(strForParsing[intParsingPosition], @"</", @" "), @"[\r|\n|\t|<|>]", @" "), @"!!!000!!!.*!!!000!!!", "").Trim());

                    this.tgtrTagEnd = new TagTree();
                    this.tgtrTagEnd.SetName(ConvertTagToName(strbCheckPassing).Replace("/", ""));
                    this.tgtrTagEnd.intLineNumber = intHandLineNumber;
                    // When the closing tag is on a different line from the opening tag, the
                    // pending whitespace goes in front of it so the export keeps the indentation.
                    // On the same line the whitespace stays pending.
                    if (this.intLineNumber != this.tgtrTagEnd.intLineNumber)
                    {
                        this.tgtrTagEnd.strbTagOrigin.Append(strbTabEtc);
                        strbTabEtc.Clear();

                    }
                    this.tgtrTagEnd.strbTagOrigin.Append(System.Text.RegularExpressions.Regex.Replace(strForParsing[intParsingPosition], @"!!!000!!!.*!!!000!!!", ""));

                    // タグ後ろにスペース空いていない場合の値取得用。
                    string strNoSpaceNextTag = "";
                    if ("".Equals(strbCheckPassing.ToString()) != true)
                    {
                        // Anything left after removing the name means extra words in the closing
                        // tag. For example, "Amt x" leaves " x", which sends parsing into the name
                        // error below.
                        strNoSpaceNextTag = strbCheckPassing.ToString().Replace(this.tgtrTagEnd.GetName().ToString(), "");
                    }
                    // More than one '<' in the closing tag's text means the segment holds a '<'
                    // besides the tag's own.
                    if (System.Text.RegularExpressions.Regex.Matches(this.tgtrTagEnd.strbTagOrigin.ToString(), @"<").Count > 1)
                    {
                        // 存在しない終了タグしか存在しない木になる場合はエラーになるまでのタグ情報を削除
                        if (this.tgtrChildTags.Count > 0)
                        {
                            this.tgtrChildTags.RemoveRange(0, this.tgtrChildTags.Count);
                        }
                        // Each error branch drops this node's children, then moves the position to
                        // the end so every pending call stops at its next check, and clears
                        // DisplayResults.blebreakFlg. The message goes on the end node, so it is
                        // reported with the closing tag's line and name.
                        intParsingPosition = strForParsing.Length;
                        tgtrTagEnd.SetErrorMessage("予約文字「＜」が使用されています。エスケープ文字を使用してください。(＜⇒＆lt;)\n※以降の構造が正しく解釈できません。チェックを中断します。");
                        DisplayResults.blebreakFlg = false;

                    }
                    else if (false == System.Text.RegularExpressions.Regex.IsMatch(this.tgtrTagEnd.strbTagName.ToString(), @"^[a-zA-Z_\?].*$") ||
                        "".Equals(strNoSpaceNextTag) != true || true == "".Equals(strbCheckPassing.ToString()))
                    {
                        // 存在しない終了タグしか存在しない木になる場合はエラーになるまでのタグ情報を削除
                        if (this.tgtrChildTags.Count > 0)
                        {
                            this.tgtrChildTags.RemoveRange(0, this.tgtrChildTags.Count);
                        }

                        intParsingPosition = strForParsing.Length;
                        tgtrTagEnd.SetErrorMessage("タグ名に使用不可文字が使用されています。\n※以降の構造が正しく解釈できません。チェックを中断します。");
                        DisplayResults.blebreakFlg = false;
                    }
                    else if (ConvertParsing(this.strbTagName.ToString()) != ConvertParsing(this.tgtrTagEnd.strbTagName.ToString()))
                    {

                        // 存在しない終了タグしか存在しない木になる場合はエラーになるまでのタグ情報を削除
                        if (this.tgtrChildTags.Count > 0)
                        {
                            this.tgtrChildTags.RemoveRange(0, this.tgtrChildTags.Count);
                        }
                        intParsingPosition = strForParsing.Length;

                        // Reached when the names still differ after ConvertParsing. The comparison
                        // is case-sensitive, so <Amt> closed by </amt> lands here.
                        tgtrTagEnd.SetErrorMessage("タグの開始終了が正しくありません。開始タグを確認してください。\n※以降の構造が正しく解釈できません。チェックを中断します。");
                        DisplayResults.blebreakFlg = false;
                    }

                    // The closing tag is consumed even after an error. The position then passes
                    // the array length, and the >= check at the top of the loop still stops the
                    // loop.
                    intParsingPosition++;
                    return;

                }
                // 行始めが開始タグ
                else if (true == System.Text.RegularExpressions.Regex.IsMatch(ConvertParsing(strForParsing[intParsingPosition]), @"(^<[^/].*?>$)|(^<[^/]*[/]*?>$)") ||
                    intCheckTagEndCount > strForParsing.Length)
                {
                    // タグで処理する場合は終了タグフラグを初期化
                    intCheckTagEndCount = 0;

                    // 文字列が何も入ってない場合は枝情報の設定。
                    if (this.strbTagName.ToString().Equals(""))
                    {

                        // For an unnamed node, this segment becomes its opening tag, preceded by
                        // the pending whitespace, which is then cleared.
                        this.strbTagOrigin.Append(strbTabEtc);

                        // Yields, for example, "Document a=b" from "<Document a=b>", so
                        // ConvertTagToName gives the name "Document".
                        strbCheckPassing = new StringBuilder(
                            System.Text.RegularExpressions.Regex.Replace(
                                System.Text.RegularExpressions.Regex.Replace(strForParsing[intParsingPosition], @"[\r|\n|\t|<|>]", @" "), @"!!!000!!!.*!!!000!!!", "").Trim());

                        this.strbTagOrigin.Append(System.Text.RegularExpressions.Regex.Replace(strForParsing[intParsingPosition], @"!!!000!!!.*!!!000!!!", ""));
                        this.strbTagName = ConvertTagToName(strbCheckPassing);
                        strbTabEtc.Clear();
                        this.intLineNumber = intHandLineNumber;
                        // This is the same reserved-'<' check as for closing tags, but the message
                        // is appended to this node itself.
                        if (System.Text.RegularExpressions.Regex.Matches(this.strbTagOrigin.ToString(), @"<").Count > 1)
                        {
                            // 存在しない終了タグしか存在しない木になる場合はエラーになるまでのタグ情報を削除
                            if (this.tgtrChildTags.Count > 0)
                            {
                                this.tgtrChildTags.RemoveRange(0, this.tgtrChildTags.Count);
                            }

                            intParsingPosition = strForParsing.Length;
                            strbTagErrorMessage.Append("予約文字「＜」が使用されています。エスケープ文字を使用してください。(＜⇒＆lt;)\n※以降の構造が正しく解釈できません。チェックを中断します。");
                            DisplayResults.blebreakFlg = false;
                        }
                        else if (false == System.Text.RegularExpressions.Regex.IsMatch(this.strbTagName.ToString(), @"^[a-zA-Z_\?].*$") || "".Equals(this.strbTagName.ToString().Trim()))
                        {

                            // 存在しない終了タグしか存在しない木になる場合はエラーになるまでのタグ情報を削除
                            if (this.tgtrChildTags.Count > 0)
                            {
                                this.tgtrChildTags.RemoveRange(0, this.tgtrChildTags.Count);
                            }
                            intParsingPosition = strForParsing.Length;
                            strbTagErrorMessage.Append("タグ名に使用不可文字が使用されています。\n※以降の構造が正しく解釈できません。チェックを中断します。");
                            // An empty name is replaced by a placeholder so the reports have
                            // something to show in the name column.
                            if ("".Equals(this.strbTagName.ToString().Trim()))
                            {
                                this.strbTagName.Clear();
                                this.strbTagName.Append("タグ名未設定");
                            }
                            DisplayResults.blebreakFlg = false;
                        }
                        else if (true == System.Text.RegularExpressions.Regex.IsMatch(this.strbTagOrigin.ToString(), @".*/>"))
                        {
                            // The line is already in this node's opening text, so the end tag keeps
                            // no text of its own and the export writes the tag once.
                            this.tgtrTagEnd = new TagTree();
                            // For a self-closing tag such as "<Ustrd/>", StringBuilder.Replace
                            // edits this node's own name in place, turning "Ustrd/" into "Ustrd",
                            // and the end node copies it. The end node gets this node's line.
                            this.tgtrTagEnd.SetName(this.strbTagName.Replace("/", ""));
                            this.tgtrTagEnd.intLineNumber = this.intLineNumber;
                            // ネストしてON指定の場合、改行の影響から不正になるため終了タグに付け替えをする。
                            this.strbTagName.Clear();
                            this.strbTagName.Append(this.tgtrTagEnd.GetName().ToString());
                            // A self-closing tag has no value or children, so the node is complete
                            // and control goes back to the parent.
                            intParsingPosition++;
                            return;

                        }
                        // The opening tag is consumed, and the loop goes on to read this node's
                        // text, children and closing tag.
                        intParsingPosition++;
                    }
                    else
                    {
                        // Once the node is named, a nested opening tag starts a child. The
                        // recursive call fills the child and returns after the child's own closing
                        // tag.
                        this.tgtrChildTags.Add(new TagTree());
                        this.tgtrChildTags[this.tgtrChildTags.Count - 1].NewBranchList(strForParsing, ref intHandLineNumber, ref strbTabEtc, ref intParsingPosition);
                        if ("".Equals(this.tgtrChildTags[this.tgtrChildTags.Count - 1].GetName().ToString()))
                        {
                            // A child that got no name, because it met a closing tag or the end
                            // first, is removed.
                            this.tgtrChildTags.RemoveAt(this.tgtrChildTags.Count - 1);
                        }
                    }

                }
                // 行始め以外
                else
                {
                    // Reads every following segment up to the next tag into this node's value.
                    System.Text.StringBuilder strbValueArea = new System.Text.StringBuilder("");
                    int intValueLineCount = 0;
                    if (strForParsing.Length > intParsingPosition)
                    {
                        // The condition indexes the array directly; the break below ends the loop
                        // before the index passes the end.
                        while (!System.Text.RegularExpressions.Regex.IsMatch(ConvertParsing(strForParsing[intParsingPosition + intValueLineCount]), @"^<.*?>$"))
                        {
                            string strParsing = strForParsing[intParsingPosition + intValueLineCount];
                            strbValueArea.Append(strParsing);
                            intValueLineCount++;

                            int intLineNumberMarkerCount = System.Text.RegularExpressions.Regex.Matches(strParsing, @"!!!000!!!.*!!!000!!!").Count;
                            if (intLineNumberMarkerCount > 0)
                            {
                                // From the last marker match in the segment, the text between the
                                // first marker and the next one is parsed as the current line. A
                                // failed parse sets the line to 0.
                                int.TryParse(
                                    System.Text.RegularExpressions.Regex.Replace(
                                        System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Matches(strParsing, @"!!!000!!!.*!!!000!!!")[intLineNumberMarkerCount - 1].Value, @"^.*?!!!000!!!", ""),
                                        @"!!!000!!!.*?$", ""), out intHandLineNumber);
                                string strOnLineEtcCheck = System.Text.RegularExpressions.Regex.Replace(strParsing, @"!!!000!!!.*!!!000!!!", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");
                                // A segment that is only whitespace around a marker counts as
                                // indentation. For example, "\r\n\t\t" with a marker moves to
                                // strbTabEtc for the next tag's origin instead of into the value.
                                if ("".Equals(strOnLineEtcCheck.Trim()))
                                {
                                    strbTabEtc.Append(System.Text.RegularExpressions.Regex.Replace(strbValueArea.ToString(), @"!!!000!!!.*!!!000!!!", ""));
                                    strbValueArea.Clear();
                                }
                            }
                            this.strbTagValue.Append(System.Text.RegularExpressions.Regex.Replace(strbValueArea.ToString(), @"!!!000!!!.*!!!000!!!", ""));
                            strbValueArea.Clear();
                            // Stops when the next index would be past the end. For example,
                            // position 8 with count 2 in a 10-item array gives 10 < 11, so the
                            // loop breaks.
                            if (strForParsing.Length < (intParsingPosition + intValueLineCount + 1))
                            {
                                break;
                            }
                        }
                        // After the text, a following tag keeps the outer loop going and raises
                        // intCheckTagEndCount. If no segment follows, this call ends.
                        intParsingPosition = (intParsingPosition + intValueLineCount);
                        if (strForParsing.Length > intParsingPosition)
                        {
                            if (true == System.Text.RegularExpressions.Regex.IsMatch(ConvertParsing(strForParsing[intParsingPosition]), @"^<.*?>$"))
                            {
                                intCheckTagEndCount++;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 改行とタブを削除
        /// </summary>
        /// <param name="strParsing">構造情報</param>
        /// <returns name="改行とタブを削除した文字列"></returns>
        private string ConvertParsing(string strParsing)
        {
            // Removes line markers, CR, LF and tabs but keeps spaces, so "\t<Amt>\r\n" becomes
            // "<Amt>". It is used only for matching and comparing names, never for stored text.
            return System.Text.RegularExpressions.Regex.Replace(strParsing, @"!!!000!!!.*!!!000!!!", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");
        }

        /// <summary>
        /// 出力用のテキスト作成
        /// </summary>
        /// <param name="strbExportText">出力するテキスト</param>
        internal void MakeExport(ref StringBuilder strbExportText, ref int intErrorNumber)
        {
            // The unnamed root writes nothing of its own and only walks its children, so its value
            // and any message on it are not exported.
            if ("" == this.strbTagName.ToString())
            {
                foreach (TagTree tgtrHandChild in tgtrChildTags)
                {
                    tgtrHandChild.MakeExport(ref strbExportText, ref intErrorNumber);
                }
                return;
            }
            // The greedy Singleline match removes everything up to the last '>', leaving what
            // follows the tag; for example, "\t<Amt>\r\n" leaves "\r\n".
            string strTrailingText = System.Text.RegularExpressions.Regex.Replace(this.strbTagOrigin.ToString(), @".*>", "", RegexOptions.Singleline);
            if ("" != this.strbTagErrorMessage.ToString())
            {
                // On error, the full origin and the value come first, then the error number and
                // the message. The number is incremented before use, so numbering starts at 1.
                strbExportText.Append(this.strbTagOrigin);
                strbExportText.Append(this.strbTagValue);
                intErrorNumber++;
                strbExportText.Append("【エラーNo");
                strbExportText.Append(intErrorNumber);
                strbExportText.Append("】");
                strbExportText.Append(this.ReservationAddMsg(this.strbTagErrorMessage));

            }
            else
            {
                if ("".Equals(strTrailingText))
                {
                    strbExportText.Append(this.strbTagOrigin);
                }
                else
                {
                    // Only the trailing part at the end is cut off; the same whitespace in the
                    // indentation in front of the tag stays.
                    strbExportText.Append(this.strbTagOrigin.ToString(0, this.strbTagOrigin.Length - strTrailingText.Length));
                }
                strbExportText.Append(this.strbTagValue);
            }
            strbExportText.Append(strTrailingText);
            // Children, then the end node's text and its numbered error, keep the document order
            // of opening tag, content and closing tag.
            if (this.tgtrChildTags.Count > 0)
            {
                foreach (TagTree tgtrHandChild in tgtrChildTags)
                {
                    tgtrHandChild.MakeExport(ref strbExportText, ref intErrorNumber);
                }
            }

            if (null != tgtrTagEnd)
            {
                strbExportText.Append(tgtrTagEnd.strbTagOrigin);
                if ("" != tgtrTagEnd.strbTagErrorMessage.ToString())
                {
                    intErrorNumber++;
                    strbExportText.Append("【エラーNo");
                    strbExportText.Append(intErrorNumber);
                    strbExportText.Append("】");
                    strbExportText.Append(this.ReservationAddMsg(tgtrTagEnd.strbTagErrorMessage));
                }
            }
        }

        /// <summary>
        /// タグ(タグ スペース アトリビュート)をタグ名のみに変更する
        /// </summary>
        /// <param name="stbrName">タグ(タグ スペース アトリビュート)文字列</param>
        /// <returns name="変換後の文字列（タグ名のみ）"></returns>
        public StringBuilder ConvertTagToName(StringBuilder stbrName)
        {
            // Returns a new builder with the text before the first space, so "Document a=b" gives
            // "Document" and empty input gives an empty name. Callers turn CR, LF and tabs into
            // spaces first so that those separate words too.
            StringBuilder stbrUpdateName = new StringBuilder("");
            string[] strNameBreak = stbrName.ToString().Split(' ');
            if (strNameBreak.Length != 0)
            {
                stbrUpdateName.Append(strNameBreak[0]);
            }

            return stbrUpdateName;
        }

        /// <summary>
        /// タグの名前を設定。但し、変更しても枝はつながっているだけなので、この枝の情報だけ更新される
        /// </summary>
        /// <param name="strbNewName">設定するタグ名</param>
        public void SetName(StringBuilder strbNewName)
        {

            // Copies the text into the existing builder instead of swapping the builder, so paths
            // from ParsePath that hold this builder show the new name.
            this.strbTagName.Clear();
            this.strbTagName.Append(strbNewName);

        }

        /// <summary>
        /// タグのエラー情報を差し変える
        /// </summary>
        /// <param name="strErrorMessage">セットするエラー情報</param>
        public void SetErrorMessage(string strErrorMessage)
        {
            // Replaces the message, unlike the parsing and check paths, which append to it.
            this.strbTagErrorMessage.Clear();
            this.strbTagErrorMessage.Append(strErrorMessage);
        }

        /// <summary>
        /// タグの位置情報取得
        /// </summary>
        /// <returns name="位置情報"></returns>
        public System.Collections.Generic.List<StringBuilder> GetPath()
        {
            // Returns the node's own list, not a copy; the getters below also return live
            // builders, so changes made through them change the tree.
            return strbTagPath;

        }

        /// <summary>
        /// このタグWith枝の出力
        /// </summary>
        /// <returns name="このタグWith枝"></returns>
        public System.Collections.Generic.List<TagTree> GetChild()
        {
            return tgtrChildTags;

        }

        /// <summary>
        /// タグの値
        /// </summary>
        /// <returns name="タグの値"></returns>
        public StringBuilder GetValue()
        {
            return this.strbTagValue;

        }

        /// <summary>
        /// MXの場合、改行とタブとスペース付きのタグ
        /// </summary>
        /// <returns name="改行とタブとスペース付きのタグ"></returns>
        public StringBuilder GetTagOrigin()
        {
            return this.strbTagOrigin;

        }

        /// <summary>
        /// タグ名を出力（属性は出力しないので注意）
        /// </summary>
        /// <returns name="タグ名"></returns>
        public StringBuilder GetName()
        {
            return this.strbTagName;

        }

        /// <summary>
        /// エラー情報を確認
        /// </summary>
        /// <returns name="エラーが記載されているメッセージ情報"></returns>
        public StringBuilder GetErrorMessage()
        {
            return this.strbTagErrorMessage;

        }

        internal StringBuilder GetEndErrorMessage()
        {
            if (null == this.tgtrTagEnd)
            {
                // Returns a fresh empty builder when no closing tag was parsed, so callers can
                // read it without a null check.
                return new StringBuilder("");
            }
            else
            {
                return this.tgtrTagEnd.strbTagErrorMessage;
            }

        }

        /// <summary>
        /// 予約文字エラーがある場合は注意書きを追加したメッセージを返す
        /// </summary>
        private string ReservationAddMsg(StringBuilder stbrErrorMessage)
        {

            // 予約文字エラーある場合
            if (Regex.Matches(stbrErrorMessage.ToString(), "＜").Count > 0)
            {
                // 注意書きを追加
                return stbrErrorMessage.ToString() + "\r\n" + "※メッセージ内の予約文字（＜＞”’＆）は全角で出力されます。";
            }
            // Messages without a full-width '＜' come back unchanged. Messages with one get a note
            // line appended after a CR LF.
            return stbrErrorMessage.ToString();
        }


        /// <summary>
        /// MXSE共通エラーチェックロジックを実行
        /// </summary>
        /// <param name="pecThis">コントロール情報</param>
        internal bool PainErrorCheck(Pain001ErrorChecker pecThis)
        {
            // Runs the checker on this node, then depth-first on the children in order, and stops
            // at the first false. The checker's message is appended whether or not the check
            // passed, and nodes after a failure are not checked.
            bool blnCheckResult = false;
            blnCheckResult = pecThis.ErrorCheck(this);
            strbTagErrorMessage.Append(pecThis.GetErrorMessage());
            if (blnCheckResult != true)
            {
                return false;
            }
            else if (null != tgtrChildTags)
            {
                foreach (TagTree tgtrHandChild in tgtrChildTags)
                {
                    if (blnCheckResult == true)
                    {
                        // A false result is acted on at the next child or at the final return, so
                        // a failing child ends the walk of its siblings and every ancestor returns
                        // false.
                        blnCheckResult = tgtrHandChild.PainErrorCheck(pecThis);
                    }
                    else
                    { return blnCheckResult; }
                }
            }
            return blnCheckResult;
        }

        /// <summary>
        /// BAH共通エラーチェックロジックを実行
        /// </summary>
        /// <param name="becThis">コントロール情報</param>
        internal bool BAHErrorCheck(BAHErrorChecker becThis)
        {
            // Does the same walk as PainErrorCheck with a BAHErrorChecker: it checks this node,
            // appends the message, then checks the children in order until one fails.
            bool blnCheckResult = false;
            blnCheckResult = becThis.ErrorCheck(this);
            strbTagErrorMessage.Append(becThis.GetErrorMessage());
            if (blnCheckResult != true)
            {
                return false;
            }
            else if (null != tgtrChildTags)
            {
                foreach (TagTree tgtrHandChild in tgtrChildTags)
                {
                    if (blnCheckResult == true)
                    {
                        blnCheckResult = tgtrHandChild.BAHErrorCheck(becThis);
                    }
                    else
                    { return blnCheckResult; }
                }
            }
            return blnCheckResult;
        }

        /// <summary>
        /// 画面表示用情報
        /// </summary>
        internal void ShowErrorForDisp(ref StringBuilder strbResult, ref int intErrorNumber)
        {
            // Writes one block per error: the line number, a tab and the tag name, then the
            // numbered message and a blank line. The order is node, children, then closing tag.
            if ("" != this.strbTagErrorMessage.ToString())
            {
                strbResult.Append(intLineNumber);
                strbResult.Append("行目\t");
                strbResult.Append(strbTagName);
                strbResult.Append("\r\n");
                intErrorNumber++;
                strbResult.Append("【エラーNo");
                strbResult.Append(intErrorNumber);
                strbResult.Append("】");
                strbResult.Append(this.ReservationAddMsg(this.strbTagErrorMessage));
                strbResult.Append("\r\n\r\n");
            }
            foreach (TagTree tgtrHandChild in tgtrChildTags)
            {
                tgtrHandChild.ShowErrorForDisp(ref strbResult, ref intErrorNumber);
            }
            if (tgtrTagEnd != null && ("" != tgtrTagEnd.strbTagErrorMessage.ToString()))
            {
                // Closing-tag errors use the closing tag's own line and name.
                strbResult.Append(tgtrTagEnd.intLineNumber);
                strbResult.Append("行目\t");
                strbResult.Append(tgtrTagEnd.strbTagName);
                strbResult.Append("\r\n");
                intErrorNumber++;
                strbResult.Append("【エラーNo");
                strbResult.Append(intErrorNumber);
                strbResult.Append("】");
                strbResult.Append(this.ReservationAddMsg(tgtrTagEnd.strbTagErrorMessage));
                strbResult.Append("\r\n\r\n");
            }

        }


        /// <summary>
        /// XML検証用リスト変換
        /// </summary>
        private string ConvertListPathToCSVPath(List<StringBuilder> strbTagPath)
        {
            StringBuilder stbrCsv = new StringBuilder("");
            // Skips the first name unless it is the only one and joins the rest with "->". For
            // example, [?xml, Document, A, B] gives "Document->A->B", [?xml] gives "?xml" and an
            // empty list gives "".
            for (int i = 0; i <= strbTagPath.Count; i++)
            {
                if ((strbTagPath.Count).Equals(i))
                {
                    break;
                }
                if (i.Equals(0))
                {
                    if (1.Equals(strbTagPath.Count))
                    {
                        stbrCsv.Append(strbTagPath[i]);
                    }

                }
                else
                {
                    stbrCsv.Append(strbTagPath[i]);
                }

                if (i > 0 && i < strbTagPath.Count - 1)
                {
                    stbrCsv.Append(@"->");
                }

            }
            return stbrCsv.ToString();
        }

        /// <summary>
        /// エラー情報をCSV形式で出力
        /// </summary>
        /// <param name="strbOutputCSV">エクスポートするCSV</param>
        internal void MakeExCsv(ref StringBuilder strbOutputCSV, ref int intErrorNumber)
        {
            // Writes one row per error: line number, tag name, error number, the message in double
            // quotes and the path. Rows for closing-tag errors leave the path column empty.
            if ("" != strbTagErrorMessage.ToString())
            {
                strbOutputCSV.Append(intLineNumber);
                strbOutputCSV.Append("行目,");
                strbOutputCSV.Append(strbTagName);
                strbOutputCSV.Append(",");
                intErrorNumber++;
                strbOutputCSV.Append("【エラーNo");
                strbOutputCSV.Append(intErrorNumber);
                strbOutputCSV.Append("】,\"");
                strbOutputCSV.Append(ReservationAddMsg(strbTagErrorMessage));
                strbOutputCSV.Append("\",");
                strbOutputCSV.Append(ConvertListPathToCSVPath(this.strbTagPath));
                strbOutputCSV.Append("\r\n");
            }
            foreach (TagTree tgtrHandChild in tgtrChildTags)
            {
                tgtrHandChild.MakeExCsv(ref strbOutputCSV, ref intErrorNumber);
            }
            if (tgtrTagEnd != null && ("" != tgtrTagEnd.strbTagErrorMessage.ToString()))
            {
                strbOutputCSV.Append(tgtrTagEnd.intLineNumber);
                strbOutputCSV.Append("行目,");
                strbOutputCSV.Append(tgtrTagEnd.strbTagName);
                strbOutputCSV.Append(",");

                intErrorNumber++;
                strbOutputCSV.Append("【エラーNo");
                strbOutputCSV.Append(intErrorNumber);
                strbOutputCSV.Append("】,\"");
                strbOutputCSV.Append(this.ReservationAddMsg(tgtrTagEnd.strbTagErrorMessage));
                strbOutputCSV.Append("\",");
                strbOutputCSV.Append("\r\n");
            }

        }

        /// <summary>
        /// 相関チェック
        /// </summary>
        internal void CorrelationCheck()
        {
            // Checks only a node named ?xml whose first child is Document. NbOfTxs is looked for
            // among the children of Document's first child's first child, and CdtTrfTxInf is
            // counted under every PmtInf directly below Document's first child.
            int intNbOfTxs = 0;
            if ("?xml".Equals(this.strbTagName.ToString()) && 0 < this.tgtrChildTags.Count && "Document".Equals(this.tgtrChildTags[0].strbTagName.ToString()) && 0 < this.tgtrChildTags[0].tgtrChildTags.Count && 0 < this.tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags.Count && 0 < this.tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags.Count)
            {
                foreach (TagTree tgtrPainChild in this.tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags)
                {
                    if ("NbOfTxs".Equals(tgtrPainChild.strbTagName.ToString()))
                    {
                        try
                        {
                            // A value above 200 or one that fails to parse ends in the catch, and
                            // the throw only jumps there. The catch adds the message only if none
                            // is present, so it appears once. A failed parse leaves intNbOfTxs at
                            // 0, which skips the comparison below.
                            intNbOfTxs = int.Parse(tgtrPainChild.strbTagValue.ToString());
                            if (200 < intNbOfTxs)
                            {
                                tgtrPainChild.strbTagErrorMessage.Append("全体に含まれるトランザクション数を200件以内で指定してください。");
                                throw new DivideByZeroException();
                            }
                        }
                        catch
                        {
                            if ("".Equals(tgtrPainChild.strbTagErrorMessage.ToString()))
                            {
                                tgtrPainChild.strbTagErrorMessage.Append("全体に含まれるトランザクション数を200件以内で指定してください。");

                            }
                        }
                    }
                }


            }

            int intCdtTrfTxInf = 0;
            if ("?xml".Equals(this.strbTagName.ToString()) && 0 < this.tgtrChildTags.Count && "Document".Equals(this.tgtrChildTags[0].strbTagName.ToString()) && 0 < this.tgtrChildTags[0].tgtrChildTags.Count && 0 < this.tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags.Count)
            {
                foreach (TagTree tgtrPainChild in this.tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags)
                {
                    if ("PmtInf".Equals(tgtrPainChild.strbTagName.ToString()))
                    {
                        foreach (TagTree tgtrPainChildChild in tgtrPainChild.tgtrChildTags)
                        {
                            if ("CdtTrfTxInf".Equals(tgtrPainChildChild.strbTagName.ToString()))
                            {
                                // Counts CdtTrfTxInf entries across all PmtInf blocks together.
                                intCdtTrfTxInf++;
                            }
                        }
                    }
                }
            }

            // Runs only after a positive NbOfTxs was parsed, which requires the first path check
            // to have passed, so this indexing stays inside that tree. For example, NbOfTxs 3 with
            // 2 CdtTrfTxInf appends a message naming both counts.
            if (intNbOfTxs != intCdtTrfTxInf && 0 < intNbOfTxs)
            {
                foreach (TagTree tgtrPainChild in this.tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags[0].tgtrChildTags)
                {
                    if ("NbOfTxs".Equals(tgtrPainChild.strbTagName.ToString()))
                    {
                        tgtrPainChild.strbTagErrorMessage.Append("トランザクションNbOfTxs（");
                        tgtrPainChild.strbTagErrorMessage.Append(intNbOfTxs);
                        tgtrPainChild.strbTagErrorMessage.Append("件）が明細数CdtTrfTxInf（");
                        tgtrPainChild.strbTagErrorMessage.Append(intCdtTrfTxInf);
                        tgtrPainChild.strbTagErrorMessage.Append("件）と異なります。");

                    }
                }

            }

        }

        internal StringBuilder GetEndName()
        {
            // Handles null the same way as GetEndErrorMessage: an empty builder when there is no
            // closing tag, otherwise the end node's own name builder.
            if (null == this.tgtrTagEnd)
            {
                return new StringBuilder("");
            }
            else
            {
                return this.tgtrTagEnd.strbTagName;
            }


        }
    }
}
