/*
 * Finds regex-matched spans in text taken from a print job or a PDF and reports them as JSON
 * grouped by page. Init loads two static policy lists that every caller shares, so it must run
 * before DoDetect or DoPDFDetect, and each Init call replaces both lists. A detect call joins the
 * input lines into one document string and records one DetectedTextCommand per text run, holding
 * its page and character range. Each policy's matches then flag the commands they overlap.
 * MakeDetectedData merges adjacent flagged commands into groups, pulls the matched text back out
 * of each group, and serializes the groups per page.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ZendaRio.DocControl
{
    /// <summary>
    /// All detection methods and the policy lists are static, so every instance and caller shares
    /// one policy set.
    /// </summary>
    public class ClsDetect : IDisposable
    {
        public void Dispose()
        {
            // Nothing is released here; the call only takes the object off the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Initialize Detect
        /// </summary>
        /// <param name="argosElement">Argos Element(Detected data)</param>
        /// <returns>success or failure</returns>
        public static bool Init(string argosElement)
        {
            try
            {
                // Because the lists are cleared first, a failed print-policy check leaves both
                // lists empty. A failed PDF-policy check leaves only the print policies loaded.
                Clear();
                // Stored so that GetPDFMaskingPolicies can rebuild the same PDF policies later
                // without the element being passed again.
                _argosElement = argosElement;
                var policyProvider = new PredefinedMaskingPolicyProvider();
                policyProvider.SelectMaskingElement(argosElement);

                // Print policies are validated and appended first. The PDF policies are loaded
                // only when every print policy passed AddPolicies' checks.
                var isSuccess  = AddPolicies(policyProvider.GetMaskingPolicies());
                if (isSuccess)
                {
                    isSuccess = AddPDFPolicies(policyProvider.GetPDFMaskingPolicies());
                }
                return isSuccess;
            }
            catch (Exception)
            {
                // An exception from the provider is reported only as false, and the print policies
                // may already be loaded by then.
                return false;
            }
        }

        /// <summary>
        /// get pdf masking policies as json
        /// </summary>
        /// <returns>json string, empty on failure</returns>
        public static string GetPDFMaskingPolicies()
        {
            try
            {
                var policyProvider = new PredefinedMaskingPolicyProvider();
                // Depends on the _argosElement stored by the last Init call. The provider is
                // rebuilt here instead of reading _arrPDFPolicy, so Init's validation result does
                // not affect this output.
                policyProvider.SelectMaskingElement(_argosElement);

                return JsonConvert.SerializeObject(policyProvider.GetPDFMaskingPolicies());
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Detect Characteristic data
        /// </summary>
        /// <param name="arrText">pdf text data(Page number, text)</param>
        /// <param name="detectedData">Detected text</param>
        /// <param name="docORGText">original document text</param>
        /// <param name="vCommands">commands list, one per text run</param>
        /// <param name="errorMsg">error message</param>
        /// <returns>success or failure</returns>
        public static bool DoPDFDetect(string[] arrText, out string detectedData, out string docORGText, out List<DetectedTextCommand> vCommands, out string errorMsg)
        {
            detectedData = string.Empty;
            docORGText = string.Empty;
            // vCommands is created here and filled in place, so on failure the caller still
            // receives the commands recorded before the exception.
            vCommands = new List<DetectedTextCommand>();
            try
            {
                string target = string.Empty;
                // Counts "Page N:" header lines instead of reading N. Runs before the first header
                // get page 0, and the first header starts page 1 whatever its number.
                int pageNo = 0;
                for (int i = 0; i < arrText.Length; i++)
                {
                    // Null or empty lines add no command and no text.
                    if (string.IsNullOrEmpty(arrText[i]))
                        continue;

                    //Page number
                    Regex r = new Regex(@"^Page (\d+):");
                    // Header lines advance the page counter and add no text, so they never appear
                    // in docORGText or in any command range.
                    if (r.Match(arrText[i]).Success)
                    {
                        pageNo++;
                        continue;
                    }
                    //Parse print data
                    target += ParsePDFData(arrText[i], pageNo, vCommands, target);
                }
                // ApplyPDFPolicy returns its input unchanged, so target stays equal to this string
                // and the command ranges keep indexing it.
                docORGText = target;
                //Check Policy
                for (int i = 0; i != _arrPDFPolicy.Count; i++)
                {
                    // Policies run in list order, and a later policy overwrites the type of any
                    // command an earlier one flagged.
                    target = ApplyPDFPolicy(_arrPDFPolicy[i], target, vCommands);
                }

                // On this path errorMsg comes from MakeDetectedData and is empty unless building
                // the JSON fails. Each group's text is re-extracted there with the print policies
                // in _arrPolicy.
                return MakeDetectedData(vCommands, docORGText, out detectedData, out errorMsg);
            }
            catch (Exception exception)
            {
                // The message puts the exception's message, source, stack trace and target site on
                // separate lines.
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                msg.Append("Err Message : " + exception.Message);
                msg.Append(Environment.NewLine);
                msg.Append("Err Source : " + exception.Source);
                msg.Append(Environment.NewLine);
                msg.Append("Err StackTrace : " + exception.StackTrace);
                msg.Append(Environment.NewLine);
                msg.Append("Err TargetSite : " + exception.TargetSite);

                errorMsg = msg.ToString();
            }
            // Reached only after the catch block; the success path returns from inside the try.
            return false;
        }

        /// <summary>
        /// Parse PDF data
        /// </summary>
        /// <param name="target">target text(characteristic print data)</param>
        /// <param name="pageNo">page number</param>
        /// <param name="vCommands">commands list</param>
        /// <param name="orgText">text of the document so far</param>
        /// <returns>Parse text</returns>
        private static string ParsePDFData(string target, int pageNo, List<DetectedTextCommand> vCommands, string orgText)
        {
            try
            {
                string result = string.Empty;
                // One command per PDF line, with no rectangle or font data; only the page, the
                // range and the redraw flag are set.
                DetectedTextCommand command = new DetectedTextCommand();
                command.PageNo = pageNo;
                // result is still empty here, so posBegin is the length of the document text built
                // from the earlier lines.
                command.posBegin = (orgText + result).Length;
                command.posEnd = command.posBegin + target.Length;
                command.IsRedraw = false;

                result += target;

                vCommands.Add(command);
                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// apply policy
        /// </summary>
        /// <param name="policy">target policy</param>
        /// <param name="docText">document text</param>
        /// <param name="vCommands">command list</param>
        /// <returns>text applied policy</returns>
        private static string ApplyPDFPolicy(DetectingPDFPolicy policy, string docText, List<DetectedTextCommand> vCommands)
        {
            try
            {
                // The pattern is compiled on every call. An invalid pattern throws and is caught
                // below, which returns the text and keeps any flags already set.
                Regex r = new Regex(policy.regex);
                var matchList = r.Matches(docText);
                foreach (Match m in matchList)
                {
                    // A null callback accepts every match. Otherwise the callback must approve the
                    // matched text, and a false result skips the match.
                    if (policy.callback == null || policy.callback(m.Value))
                    {
                        int start = m.Index;
                        int end = m.Index + m.Value.Length;

                        // Commands are in ascending order and do not overlap, so the first command
                        // whose end passes the match start holds the match's first character.
                        int top = 0;
                        for (; top != vCommands.Count; top++)
                        {
                            if (vCommands[top].posEnd > start)
                                break;
                        }
                        // When no command reaches the start, the method stops and ignores this
                        // policy's remaining matches.
                        if (top == vCommands.Count)
                            return docText;

                        // Flags each command from that one on until a command's end reaches the
                        // match end. Example: with commands 0-5, 5-12 and 12-20, a match at index
                        // 7 of length 8 (start 7, end 15) flags the second and third commands.
                        for (; top != vCommands.Count; top++)
                        {
                            // 해당되는 정책에 명령이 정확하게 맞는 경우...
                            vCommands[top].type = ConvertArgosIntTypeToString(policy.type);
                            vCommands[top].IsRedraw = true;

                            // 해당 문서 중 한 명령 문서가 결과 문서 단어 마지막인 경우...
                            if (vCommands[top].posEnd >= end)
                                break;
                        }
                        // Running past the last command without reaching the match end also stops
                        // processing of the remaining matches.
                        if (top == vCommands.Count)
                            return docText;
                    }
                }
                // The text is never altered; this method matters only through the flags it sets on
                // vCommands.
                return docText;
            }
            catch (Exception)
            {
                return docText;
            }
        }

        /// <summary>
        /// add detecting policy
        /// </summary>
        /// <param name="vPolicies">policies</param>
        /// <returns>success or failure</returns>
        private static bool AddPDFPolicies(List<DetectingPDFPolicy> vPolicies)
        {
            try
            {
                // Every policy is checked before any is added, so one empty regex rejects the
                // whole batch and leaves _arrPDFPolicy unchanged.
                for (int i = 0; i != vPolicies.Count; i++)
                {
                    if (string.IsNullOrEmpty(vPolicies[i].regex))
                        return false;
                }
                // Inserting at Count appends the batch after any existing PDF policies.
                _arrPDFPolicy.InsertRange(_arrPDFPolicy.Count, vPolicies);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string ConvertArgosIntTypeToString(int type)
        {
            try
            {
                string tag = string.Empty;
                // Maps the integer policy type codes 0 to 7 onto the string tags stored in
                // DetectedTextCommand.type. Any other code gives an empty tag.
                switch (type)
                {
                    case 0:
                        {
                            tag = "rrn";
                        }
                        break;
                    case 1:
                        {
                            tag = "dln";
                        }
                        break;
                    case 2:
                        {
                            tag = "frn";
                        }
                        break;
                    case 3:
                        {
                            tag = "cn";
                        }
                        break;
                    case 4:
                        {
                            tag = "pn";
                        }
                        break;
                    case 5:
                        {
                            tag = "an";
                        }
                        break;
                    case 6:
                        {
                            tag = "em";
                        }
                        break;
                    case 7:
                        {
                            tag = "ppn";
                        }
                        break;
                }
                return tag;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Detect Characteristic data
        /// </summary>
        /// <param name="arrText">print data(Page number, text)</param>
        /// <param name="detectedData">Detected text</param>
        /// <param name="docORGText">original document text</param>
        /// <param name="vCommands">commands list, one per text run</param>
        /// <param name="errorMsg">error message</param>
        /// <returns>success or failure</returns>
        public static bool DoDetect(string[] arrText, out string detectedData, out string docORGText, out List<DetectedTextCommand> vCommands, out string errorMsg)
        {
            detectedData = string.Empty;
            docORGText = string.Empty;
            vCommands = new List<DetectedTextCommand>();
            try
            {
                string target = string.Empty;
                int pageNo = 0;
                // Walks the lines the same way as DoPDFDetect, but a line can hold several
                // formatted runs, and ParsePrintData splits them into commands.
                for (int i = 0; i < arrText.Length; i++)
                {
                    if (string.IsNullOrEmpty(arrText[i]))
                        continue;

                    //Page number
                    Regex r = new Regex(@"^Page (\d+):");
                    if (r.Match(arrText[i]).Success)
                    {
                        pageNo++;
                        continue;
                    }
                    //Parse print data
                    target += ParsePrintData(arrText[i], pageNo, vCommands, target);
                }
                docORGText = target;
                //Check Policy
                for (int i = 0; i != _arrPolicy.Count; i++)
                {
                    // Uses the print policies, whose type is already a string tag.
                    target = ApplyPolicy(_arrPolicy[i], target, vCommands);
                }

                return MakeDetectedData(vCommands, docORGText, out detectedData, out errorMsg);
            }
            catch (Exception exception)
            {
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                msg.Append("Err Message : " + exception.Message);
                msg.Append(Environment.NewLine);
                msg.Append("Err Source : " + exception.Source);
                msg.Append(Environment.NewLine);
                msg.Append("Err StackTrace : " + exception.StackTrace);
                msg.Append(Environment.NewLine);
                msg.Append("Err TargetSite : " + exception.TargetSite);

                errorMsg = msg.ToString();
            }
            return false;
        }

        /// <summary>
        /// Parse print data
        /// </summary>
        /// <param name="target">target text(characteristic print data)</param>
        /// <param name="pageNo">page number</param>
        /// <param name="vCommands">commands list</param>
        /// <param name="orgText">text of the document so far</param>
        /// <returns>Parse text</returns>
        private static string ParsePrintData(string target, int pageNo, List<DetectedTextCommand> vCommands, string orgText)
        {
            try
            {
                string result = string.Empty;
                // A run is a header
                // [[left,top,right,bottom][fontSize][bold,underline,italic][fontName]] followed by
                // text that ends at the next unescaped "[". The backslash escapes stay in the
                // text.
                Regex r = new Regex(@"\[\[(\d+),(\d+),(\d+),(\d+)\]\[(\d+)\]\[([^,]*),([^,]*),([^\]]*)\]\[([^\]]*)\]\]((?:\\\[|\\|\\\]|[^\[])+)");
                var matchList = r.Matches(target);
                foreach (Match m in matchList)
                {
                    // The header pattern without the text part isolates the header so it can be
                    // removed from the run.
                    Regex r1 = new Regex(@"\[\[(\d+),(\d+),(\d+),(\d+)\]\[(\d+)\]\[([^,]*),([^,]*),([^\]]*)\]\[([^\]]*)\]\]");
                    var m1 = r1.Match(m.Value);

                    var text = m.Value.Replace(m1.Value,"");

                    if (!string.IsNullOrEmpty(text))
                    {
                        // The header alone, whatever the run holds.
                        var value = m1.Value;

                        DetectedTextCommand command = new DetectedTextCommand();
                        //Rect size
                        Regex r2 = new Regex(@"\[(\d+),(\d+),(\d+),(\d+)\]");
                        var m2 = r2.Match(value);
                        value = value.Replace(m2.Value, "");

                        // Splitting "[10,20,30,40]" on commas gives "[10", "20", "30" and "40]".
                        // The first piece therefore drops its leading bracket and the last piece
                        // drops its trailing one.
                        var tmpRect = m2.Value.Split(',');
                        command.left = int.Parse(tmpRect[0].Substring(1));
                        command.top = int.Parse(tmpRect[1]);
                        command.right = int.Parse(tmpRect[2]);
                        command.bottom = int.Parse(tmpRect[3].Substring(0, tmpRect[3].Length - 1));
                        //Font size
                        Regex r3 = new Regex(@"\[(\d+)\]");
                        var m3 = r3.Match(value);
                        value = value.Replace(m3.Value, "");

                        // Strips the brackets from a value such as "[12]" to parse 12.
                        command.fontSize = int.Parse(m3.Value.Substring(1, m3.Value.Length - 2));
                        //Font decoration
                        Regex r4 = new Regex(@"\[([^,]*),([^,]*),([^\]]*)\]");
                        // With the rectangle and size removed, the value starts
                        // "[[bold,underline,italic]". This match includes the outer bracket, so
                        // the first piece starts with two brackets, which Substring(2) removes.
                        var m4 = r4.Match(value);
                        value = value.Replace(m4.Value, "");

                        var tmpFontDecoration = m4.Value.Split(',');
                        // Each flag is true when its field is non-empty. Example: "[[1,,]" gives
                        // bold true, underline false and italic false, because the italic piece
                        // "]" yields an empty substring.
                        command.IsBold = tmpFontDecoration[0].Substring(2) == string.Empty ? false : true;
                        command.IsUnderLine = tmpFontDecoration[1] == string.Empty ? false : true;
                        command.IsItalic = tmpFontDecoration[2].Substring(1, tmpFontDecoration[2].Length - 1) == string.Empty ? false : true;
                        //Font name
                        Regex r5 = new Regex(@"\[([^\]]*)\]");
                        // After the decoration is removed, the value is "[fontName]]", and this
                        // match takes the inner name.
                        var m5 = r5.Match(value);
                        command.fontName = m5.Value.Substring(1, m5.Value.Length - 2);


                        if (vCommands != null && vCommands.Count > 0)
                        {
                            // Compares with the last command recorded so far, which may come from
                            // an earlier line or page.
                            var preCommand = vCommands[vCommands.Count - 1];
                            //글자가 잘릴시 추가 space 바로 다음 오른쪽에 있지 않고, 높이가 같은 경우 글자가 중간에 짤려 space를 추가한 경우
                            if (preCommand.right != command.left && preCommand.top == command.top)
                            {
                                // The space is added before posBegin is computed, so this
                                // command's range leaves it out. Example: the previous run has
                                // right 30, this run has left 35, and both have top 20, so one
                                // space is inserted.
                                result += " ";
                            }
                        }

                        command.PageNo = pageNo;
                        // orgText holds the earlier lines and result holds the earlier runs of
                        // this line, so the range indexes the full document string that DoDetect
                        // builds.
                        command.posBegin = (orgText + result).Length;
                        command.posEnd = command.posBegin + text.Length;
                        command.IsRedraw = false;

                        result += text;

                        vCommands.Add(command);
                    }
                }

                return result;
            }
            catch (Exception)
            {
                // If parsing fails, for example on a header number beyond int range, the line adds
                // no text.
                return string.Empty;
            }
        }

        /// <summary>
        /// apply policy
        /// </summary>
        /// <param name="policy">target policy</param>
        /// <param name="docText">document text</param>
        /// <param name="vCommands">command list</param>
        /// <returns>text applied policy</returns>
        private static string ApplyPolicy(DetectingPolicy policy, string docText, List<DetectedTextCommand> vCommands)
        {
            try
            {
                // Marks commands the same way as ApplyPDFPolicy, except that the policy's string
                // type is stored directly.
                Regex r = new Regex(policy.regex);
                var matchList = r.Matches(docText);
                foreach (Match m in matchList)
                {
                    if (policy.callback == null || policy.callback(m.Value))
                    {
                        int start = m.Index;
                        int end = m.Index + m.Value.Length;

                        int top = 0;
                        for (; top != vCommands.Count; top++)
                        {
                            if (vCommands[top].posEnd > start)
                                break;
                        }
                        if (top == vCommands.Count)
                            return docText;

                        for (; top != vCommands.Count; top++)
                        {
                            // 해당되는 정책에 명령이 정확하게 맞는 경우...
                            vCommands[top].type = policy.type;
                            vCommands[top].IsRedraw = true;

                            // 해당 문서 중 한 명령 문서가 결과 문서 단어 마지막인 경우...
                            if (vCommands[top].posEnd >= end)
                                break;
                        }
                        if (top == vCommands.Count)
                            return docText;
                    }
                }
                return docText;
            }
            catch (Exception)
            {
                return docText;
            }
        }

        /// <summary>
        /// add detecting policy
        /// </summary>
        /// <param name="vPolicies">policies</param>
        /// <returns>success or failure</returns>
        private static bool AddPolicies(List<DetectingPolicy> vPolicies)
        {
            try
            {
                for (int i = 0; i != vPolicies.Count; i++)
                {
                    // A print policy is rejected for a null or empty regex or for a type equal to
                    // the empty string. One rejected policy blocks the whole batch.
                    if (string.IsNullOrEmpty(vPolicies[i].regex) || vPolicies[i].type == string.Empty)
                        return false;
                }
                _arrPolicy.InsertRange(_arrPolicy.Count, vPolicies);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tries the print policies in order and returns the first non-empty extraction, or empty
        /// when none matches.
        /// </summary>
        public static string GetDetected(string text)
        {
            try
            {
                string result = string.Empty;
                for (int i = 0; i != _arrPolicy.Count; i++)
                {
                    result = GetDetectedText(_arrPolicy[i], text);
                    if (!string.IsNullOrEmpty(result))
                        return result;
                }
                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// get detected text
        /// </summary>
        /// <param name="policy">policy</param>
        /// <param name="text">target text</param>
        /// <returns>detected text(extract text)</returns>
        private static string GetDetectedText(DetectingPolicy policy, string text)
        {
            try
            {
                string result = string.Empty;
                Regex r = new Regex(policy.regex);
                var matchList = r.Matches(text);
                // The loop keeps overwriting result, so the last match in the text is returned.
                // Example: the pattern \d+ on "a1b22" yields "22".
                foreach (Match m in matchList)
                {
                    result = m.Value;
                }
                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Make DLP Server send Detected Data
        /// </summary>
        /// <param name="vCommands">command list</param>
        /// <param name="docText">target text</param>
        /// <param name="detectedData">detected data</param>
        /// <param name="errorMsg">error message</param>
        /// <returns>success or failure</returns>
        private static bool MakeDetectedData(List<DetectedTextCommand> vCommands, string docText, out string detectedData, out string errorMsg)
        {
            detectedData = string.Empty;
            errorMsg = string.Empty;
            try
            {
                // pageNo starts at 0, and first records that no page is open yet, so the first
                // page change starts collecting instead of storing an empty page.
                int pageNo = 0;
                bool first = true;
                List<DetectedData> result = new List<DetectedData>();
                DetectedData pageData = new DetectedData();
                pageData.detailData = new List<DetectedDetailData>();
                for (int i = 0; i < vCommands.Count; i++)
                {
                    var command = vCommands[i];
                    if (command.IsRedraw)
                    {

                        // detecting text
                        int start = command.posBegin;

                        // 페이지 넘어가면 ...
                        if (pageNo != command.PageNo)
                        {
                            pageNo = command.PageNo;
                            if (!first)
                            {
                                result.Add(pageData);
                                pageData = new DetectedData();
                                pageData.detailData = new List<DetectedDetailData>();
                            }
                            first = false;
                        }

                        // Extends the group over the following flagged commands. i ends on the
                        // last flagged command of the run, and the outer i++ then moves past it.
                        // Example: flags F,T,T,F,T give the groups 1-2 and 4-4.
                        for (int j = 1; j <= vCommands.Count; j++)
                        {
                            if (i + j >= vCommands.Count)
                            {
                                i = i + j - 1;
                                break;
                            }

                            // Commands flagged by different matches or policies merge into one
                            // group when they are adjacent in the list.
                            if (!vCommands[i + j].IsRedraw)
                            {
                                i = i + j - 1;
                                break;
                            }
                        }

                        command = vCommands[i];
                        pageData.pageNumber = pageNo;   // the page of the group's first command

                        DetectedDetailData detailData = new DetectedDetailData();
                        detailData.type = command.type; //가장 마지막 명령어의 type
                        // The group spans from the first command's posBegin to the last command's
                        // posEnd in docText. The print policies run again on that slice to pull
                        // out just the matched text, which can be shorter than the group.
                        detailData.detectedData = GetDetected(docText.Substring(start, command.posEnd - start));
                        pageData.detailData.Add(detailData);
                    }
                }
                // The last page is added here because the loop adds a page only when the next one
                // begins.
                if (pageData.detailData.Count != 0)
                    result.Add(pageData);

                //Make json string
                detectedData = JsonConvert.SerializeObject(result);

                return true;
            }
            catch (Exception exception)
            {
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                msg.Append("Err Message : " + exception.Message);
                msg.Append(Environment.NewLine);
                msg.Append("Err Source : " + exception.Source);
                msg.Append(Environment.NewLine);
                msg.Append("Err StackTrace : " + exception.StackTrace);
                msg.Append(Environment.NewLine);
                msg.Append("Err TargetSite : " + exception.TargetSite);

                errorMsg = msg.ToString();
            }
            return false;
        }

        private static void Clear()
        {
            try
            {
                // New lists replace the old ones instead of clearing them, so a list reference
                // taken before Init still holds the earlier policies.
                _arrPolicy = new List<DetectingPolicy>();
                _arrPDFPolicy = new List<DetectingPDFPolicy>();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Public static lists that Init fills and every caller shares. DoDetect and GetDetected
        /// read _arrPolicy, and DoPDFDetect reads _arrPDFPolicy.
        /// </summary>
        public static List<DetectingPolicy> _arrPolicy = new List<DetectingPolicy>(); //printing policy
        public static List<DetectingPDFPolicy> _arrPDFPolicy = new List<DetectingPDFPolicy>();
        /// <summary>
        /// The element passed to the last Init call, read by GetPDFMaskingPolicies.
        /// </summary>
        private static string _argosElement = string.Empty;
    }
}
