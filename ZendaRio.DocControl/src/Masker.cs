/*
 * Masks sensitive text in a TIF page. It reads a print-data text file in which each run of text
 * carries a bracketed header with its box, font size, style fields and font name. Do joins the
 * runs into one document string and records a DetectedTextCommand per run, holding the run's start
 * and end offsets in that string. It then applies every policy in the static list, in order,
 * replacing matched characters with a mask character. Masking never changes the string's length,
 * so the recorded offsets stay valid. Commands whose span touches a masked match are flagged,
 * repainted onto the image with their masked text, and the TIF is saved over itself. Policies must
 * be added through AddPolicy or AddPolicies before Do runs. Most failures are caught and returned
 * as false, an empty string or the unchanged text.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace ZendaRio.DocControl
{
    public class Masker : IDisposable
    {
        /// <summary>
        /// Shared by every call to Do. Policies run in the order they were added; ClearPolicies
        /// empties the list and AddPolicy or AddPolicies append to it.
        /// </summary>
        private static List<DetectingPolicy> _arrPolicy = new List<DetectingPolicy>();

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns true only when every step through ReDraw succeeds. On an exception it returns
        /// false, and docText keeps whatever had been built or masked up to that point.
        /// </summary>
        public static bool Do(string tifFilePath, string biTextFilePath, out string docText)
        {
            docText = String.Empty;
            try
            {
                string[] lines = File.ReadAllLines(biTextFilePath, Encoding.Default);
                List<DetectedTextCommand> vCommands = new List<DetectedTextCommand>();
                // Starts at zero, and each "Page N:" header adds one, so runs after the first
                // header get page 1 and runs before any header get page 0.
                int iCursorOfPageNo = 0;
                Regex pageCheckRegex = new Regex("^Page (\\d+):");
                for (int index = 0; index < lines.Length; index++)
                {
                    if (String.IsNullOrEmpty(lines[index]) == false)
                    {
                        Match match = pageCheckRegex.Match(lines[index]);
                        if (match.Success == true)
                        {
                            // Header lines only move the page counter and add no text or commands.
                            iCursorOfPageNo++;
                            continue;
                        }

                        // The text built so far is passed in so that each new command's offsets
                        // count from the start of the whole document, not from this line.
                        string strPlainText = ParsePrintData(lines[index],
                            iCursorOfPageNo, vCommands, docText);
                        docText += strPlainText;
                    }
                }

                // Each policy sees the text already masked by the ones before it. Since masking
                // keeps the length, the command offsets set during parsing still line up.
                for (int i = 0; i != _arrPolicy.Count; i++)
                {
                    docText = ApplyPolicy(_arrPolicy[i], docText, vCommands);
                }

                return ReDraw(tifFilePath, docText, vCommands);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Parses one line of BI print data into drawing commands and their plain text
        /// </summary>
        /// <param name="target">Parsing Target String</param>
        /// <param name="pageNo">Current document Page Number</param>
        /// <param name="vCommands">Image Draw Commands</param>
        /// <param name="orgText">Existing document content</param>
        /// <returns>Plain text constructed from targets</returns>
        private static string ParsePrintData(string target, int pageNo, List<DetectedTextCommand> vCommands, string orgText)
        {
            try
            {
                string strPlainText = string.Empty;

                // Each match is one run: a [[left,top,right,bottom][size][three style
                // fields][font]] header followed by text that has no '[' except in the escaped
                // forms. One line can hold several runs.
                Regex regex = new Regex(@"\[\[(\d+),(\d+),(\d+),(\d+)\]\[(\d+)\]\[([^,]*),([^,]*),([^\]]*)\]\[([^\]]*)\]\]((?:\\\[|\\|\\\]|[^\[])+)");
                MatchCollection matchCollection = regex.Matches(target);

                foreach (Match matchResult in matchCollection)
                {
                    string pattern = @"\[\[(\d+),(\d+),(\d+),(\d+)\]\[(\d+)\]\[([^,]*),([^,]*),([^\]]*)\]\[([^\]]*)\]\]";
                    Regex R = new Regex(pattern);
                    Match M = R.Match(matchResult.Value);

                    // The run's text is whatever follows the header. A run with no text produces
                    // neither text nor a command.
                    string strText = matchResult.Value.Replace(M.Value, "");
                    if (String.IsNullOrEmpty(strText) == false)
                    {
                        string strDrawingInfo = M.Value;

                        DetectedTextCommand drawCMD = new DetectedTextCommand();

                        pattern = @"\[(\d+),(\d+),(\d+),(\d+)\]";
                        R = new Regex(pattern);
                        Match pointMC = R.Match(strDrawingInfo);

                        // Each field is removed from the header once it is read, so the looser
                        // patterns that follow, such as \[(\d+)\] and \[([^\]]*)\], find the next
                        // field rather than one already taken.
                        strDrawingInfo = strDrawingInfo.Replace(pointMC.Value, "");
                        string[] points = pointMC.Value.Split(new char[] { ',' });

                        // For a run whose header begins [[10,20,50,30][12], the split gives "[10",
                        // "20", "30" and "50]" with their brackets trimmed. The box becomes left
                        // 10, top 20, right 50 and bottom 30, and the size becomes 12.
                        drawCMD.left = int.Parse(points[0].Substring(1));
                        drawCMD.top = int.Parse(points[1]);
                        drawCMD.right = int.Parse(points[2]);
                        drawCMD.bottom = int.Parse(points[3].Substring(0, points[3].Length - 1));  // last point value is end with ']' string

                        pattern = @"\[(\d+)\]";
                        R = new Regex(pattern);
                        Match sizeMC = R.Match(strDrawingInfo);

                        strDrawingInfo = strDrawingInfo.Replace(sizeMC.Value, "");
                        drawCMD.fontSize = int.Parse(sizeMC.Value.Substring(1, sizeMC.Value.Length - 2));

                        pattern = @"\[([^,]*),([^,]*),([^\]]*)\]";
                        R = new Regex(pattern);
                        Match propMC = R.Match(strDrawingInfo);

                        strDrawingInfo = strDrawingInfo.Replace(propMC.Value, "");
                        string[] props = propMC.Value.Split(new char[] { ',' });
                        drawCMD.IsBold = !string.IsNullOrEmpty(props[0].Substring(2));
                        drawCMD.IsUnderLine = !string.IsNullOrEmpty(props[1]);
                        drawCMD.IsItalic = !string.IsNullOrEmpty(props[2].Substring(1, props[2].Length - 1));

                        pattern = @"\[([^\]]*)\]";
                        R = new Regex(pattern);
                        Match fontMC = R.Match(strDrawingInfo);

                        // The last bracketed field left in the header is the font name; for
                        // "[Arial]" the brackets are cut, leaving Arial.
                        drawCMD.fontName = fontMC.Value.Substring(1, fontMC.Value.Length - 2);

                        // The previous command may come from an earlier line, because the list
                        // grows across all lines.
                        if (vCommands != null && vCommands.Count > 0)
                        {
                            DetectedTextCommand prevCMD = vCommands[vCommands.Count - 1];

                            // A run on the same top as the previous one but not starting where
                            // that one ended is taken to be a separate word. For example, a
                            // previous right of 50 and a new left of 60 adds one space, and the
                            // new run's start offset moves past that space.
                            if (prevCMD.right != drawCMD.left && prevCMD.top == drawCMD.top)
                            {
                                strPlainText += " ";    
                            }
                        }

                        drawCMD.PageNo = pageNo;
                        // Offsets form a half-open span in the full document text. With 40
                        // characters before this line, one inserted space and the text "Name",
                        // posBegin is 41 and posEnd is 45.
                        drawCMD.posBegin = (orgText+strPlainText).Length;
                        drawCMD.posEnd = drawCMD.posBegin + strText.Length;
                        drawCMD.IsRedraw = false;

                        strPlainText += strText;
                        vCommands.Add(drawCMD);
                    }
                }

                return strPlainText;
            }
            catch (Exception)
            {
                // Any failure drops the whole line's text from the document.
                return string.Empty;
            }
        }

        /// <summary>
        /// Masking Policy 목록에 새로운 policy 를 추가합니다.
        /// </summary>
        public static void AddPolicy(string regex, MaskingPattern pMaskingPattern)
        {
            // A call with an empty regex or a null pattern adds nothing and reports nothing. The
            // verify callback and type of the new policy are left unset.
            try
            {
                if (String.IsNullOrEmpty(regex)
                    || pMaskingPattern == null)
                {
                    return;
                }

                DetectingPolicy mp = new DetectingPolicy();
                mp.regex = regex;
                mp.pMaskingPattern = pMaskingPattern;

                _arrPolicy.Add(mp);
            }
            catch (Exception)
            {
                // JUST Consumed.. do notihing! because..caller method call many...for문이 계속돈다..
            }
        }

        /// <summary>
        /// Empties the policy list, so that a new selection replaces the old one.
        /// </summary>
        public static void ClearPolicies()
        {
            _arrPolicy.Clear();
        }

        /// <summary>
        /// Checks all entries before adding any. If one has an empty regex or a null pattern, the
        /// list is left as it was. The same policy objects are appended, not copies.
        /// </summary>
        public static void AddPolicies(List<DetectingPolicy> vPolicies)
        {
            try
            {
                for (int i = 0; i != vPolicies.Count; i++)
                {
                    if (String.IsNullOrEmpty(vPolicies[i].regex)
                        || vPolicies[i].pMaskingPattern == null)
                    {
                        return;
                    }
                }

                _arrPolicy.InsertRange(_arrPolicy.Count, vPolicies);
            }
            catch (Exception)
            {
                // JUST Consumed.. do notihing! because..caller method call many...for문이 계속돈다..
            }
        }

        /// <summary>
        /// Masks every accepted match of the policy in docText and flags the commands the match
        /// overlaps for redrawing. The matches are found in the text as it was on entry. An invalid
        /// regex or a pattern returning null ends the method through the catch, which returns the
        /// text as masked so far.
        /// </summary>
        public static string ApplyPolicy(DetectingPolicy policy, string docText, List<DetectedTextCommand> vCommands)
        {
            try
            {
                Regex regPolicy = new Regex(policy.regex);
                MatchCollection matchCollection = regPolicy.Matches(docText);
                foreach (Match match in matchCollection)
                {
                    int iMatchedLength = match.Value.Length;
                    // A callback that returns false skips this match without masking it.
                    if (policy.callback != null
                        && policy.callback(match.Value) == false)
                    {
                        continue;
                    }

                    bool[] maskingArray = policy.pMaskingPattern.GetMaskingPosition(iMatchedLength);
                    // A position array of the wrong length stops the whole policy, not only this
                    // match. Matches already masked stay masked.
                    if (maskingArray.Length != iMatchedLength)
                    {
                        return docText;
                    }

                    char maskingChar = policy.pMaskingPattern.GetMaskingChar();
                    char[] docTextArray = docText.ToArray();

                    for (int i = 0; i < iMatchedLength; i++)
                    {
                        if (maskingArray[i] == true)
                        {
                            // The match came from text of the same length, so match.Index + i
                            // always falls inside the array.
                            docTextArray[match.Index + i] = maskingChar;
                        }
                    }

                    docText = new string(docTextArray);
                    int iPos = match.Index;
                    int iEndPos = match.Index + match.Value.Length;

                    // Skips the commands that end at or before the match start. Commands are in
                    // document order, so the first one left is where the match begins.
                    int iCursor = 0;
                    for (; iCursor != vCommands.Count; iCursor++)
                    {
                        if (vCommands[iCursor].posEnd <= iPos)
                        {
                            continue;
                        }

                        break;
                    }

                    // A match lying past the last command's text stops this policy, leaving later
                    // matches masked in no command.
                    if (iCursor == vCommands.Count)
                    {
                        return docText;
                    }

                    // Flags commands until one ends at or after the match end. Example: spans
                    // [0,5), [6,12) and [12,20) with a match at 4 of length 5 (end 9) flag the
                    // first two and stop.
                    for (; iCursor != vCommands.Count; iCursor++)
                    {
                        vCommands[iCursor].IsRedraw = true;
                        if (vCommands[iCursor].posEnd >= iEndPos)
                        {
                            break;
                        }
                    }

                    if (iCursor == vCommands.Count)
                    {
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
        /// Repaints only the flagged commands, each with the slice of masked text its offsets
        /// cover, then writes the result as a TIFF over the source path. A failed DrawText returns
        /// false and nothing is saved.
        /// </summary>
        public static bool ReDraw(string tifFilePath, string docText, List<DetectedTextCommand> vCommands)
        {
            try
            {
                Image img = Image.FromFile(tifFilePath);
                FrameDimension frameDimension = new FrameDimension(img.FrameDimensionsList[0]);
                int pageCount = img.GetFrameCount(frameDimension);

                for (int i =0; i < vCommands.Count; i++)
                {
                    DetectedTextCommand drawCMD = vCommands[i];

                    if (drawCMD.IsRedraw)
                    {
                        // The slice is the run's original text with its masked characters, since
                        // masking keeps positions.
                        String strMaskedText = docText.Substring(drawCMD.posBegin, drawCMD.posEnd - drawCMD.posBegin);

                        // DrawText returns a new image and disposes the one passed in, so img must
                        // be reassigned each time.
                        img = DrawText(img, strMaskedText, drawCMD.left, drawCMD.top, drawCMD.right, drawCMD.bottom,
                            drawCMD.fontSize, drawCMD.fontName, drawCMD.IsBold, drawCMD.IsItalic, drawCMD.IsUnderLine);
                        if (img == null)
                        {
                            return false;
                        }
                    }
                }

                // The masked page replaces the TIF in place; the file is released before it is written.
                Bitmap masked = new Bitmap(img);
                img.Dispose();
                masked.Save(tifFilePath, ImageFormat.Tiff);
                masked.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Draws text over a box of the image, on a white fill
        /// </summary>
        /// <param name="img">Destination Image</param>
        /// <param name="text">Overlapping Text</param>
        /// <param name="x1">Destination Rectangle x1</param>
        /// <param name="y1">Destination Rectangle y1</param>
        /// <param name="x2">Destination Rectangle x2</param>
        /// <param name="y2">Destination Rectangle y2</param>
        /// <param name="fontSize">Font Size</param>
        /// <param name="fontName">Font Name</param>
        /// <param name="isBold">Is Bold Font</param>
        /// <param name="isItalic">Is Italic Font</param>
        /// <param name="isUnderLine">Is Underline Font</param>
        /// <returns>Manipulated Image</returns>
        public static Image DrawText(Image img, String text, int x1, int y1, int x2, int y2,
            int fontSize, string fontName, bool isBold, bool isItalic, bool isUnderLine)
        {
            try
            {
                // The box is built from two corners. For (10,20) and (50,30) it is 40 wide and 10
                // high.
                Rectangle rect = new Rectangle(x1, y1, x2 - x1, y2 - y1);
                Bitmap bitmap = new Bitmap(img);

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                Graphics graphic = Graphics.FromImage(bitmap);

                // The chain sets exactly the styles whose flags are true, the same as combining
                // Bold, Italic and Underline for each true flag.
                FontStyle fs = FontStyle.Regular;
                if (isBold == true && isItalic == true && isUnderLine == true)
                {
                    fs = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
                }
                else if (isBold == true && isItalic == true && isUnderLine == false)
                {
                    fs = FontStyle.Bold | FontStyle.Italic;
                }
                else if (isBold == true && isItalic == false && isUnderLine == true)
                {
                    fs = FontStyle.Bold | FontStyle.Underline;
                }
                else if (isBold == true && isItalic == false && isUnderLine == false)
                {
                    fs = FontStyle.Bold;
                }
                else if (isBold == false && isItalic == true && isUnderLine == true)
                {
                    fs = FontStyle.Italic | FontStyle.Underline;
                }
                else if (isBold == false && isItalic == true && isUnderLine == false)
                {
                    fs = FontStyle.Italic;
                }
                else if (isBold == false && isItalic == false && isUnderLine == true)
                {
                    fs = FontStyle.Underline;
                }
                else if (isBold == false && isItalic == false && isUnderLine == false)
                {
                    fs = FontStyle.Regular;
                }

                Font newFont = new Font(fontName, fontSize, fs);

                float newSize = 0.0f;

                // Grows the font in steps of 0.2 from the given size until the text is at least as
                // wide as the box. For size 12 and text measuring 35 in a 40-wide box, it tries
                // 12.2, 12.4 and so on. Text already wider keeps the given size.
                while (graphic.MeasureString(text, newFont).Width < rect.Width)
                {
                    newSize += 0.2f;
                    newFont.Dispose();
                    newFont = new Font(fontName, fontSize + newSize, fs);
                }

                // The white fill covers the original glyphs before the masked text is drawn
                // centred in the same box.
                graphic.FillRectangle(Brushes.White, rect);
                graphic.DrawString(text, newFont, Brushes.Black, rect, format);
                newFont.Dispose();
                format.Dispose();
                graphic.Dispose();

                // The drawing is on a copy (an indexed TIF page takes no Graphics), which takes the image's place.
                img.Dispose();
                return bitmap;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    /// <summary>
    /// One text run from the print data: its box and font, the page it came from, and its half-open
    /// span [posBegin, posEnd) in the document text that Masker.Do builds.
    /// </summary>
    public class DetectedTextCommand
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
        public int fontSize;
        public bool IsBold;
        public bool IsUnderLine;
        public bool IsItalic;
        public string fontName;

        public int PageNo;
        public int posBegin;
        public int posEnd;
        /// <summary>
        /// Set by ApplyPolicy when a masked match touches this run's span; only flagged runs are
        /// repainted.
        /// </summary>
        public bool IsRedraw;
        public string type;     // detected type tag (rrn, dln, ...), set by ClsDetect
    }

    /// <summary>
    /// Masking Rule Info
    /// </summary>
    public class DetectingPolicy
    {
        public String regex; // plain regex string
        /// <summary>
        /// Optional. When it is set and returns false for a match's text, that match is left
        /// unmasked.
        /// </summary>
        public VerifyCallback callback;
        public MaskingPattern pMaskingPattern;
        public string type;     // type tag of the detected data (rrn, dln, ...)
    }

    /// <summary>
    /// Base Masking Pattern Class for overriding
    /// </summary>
    public class MaskingPattern
    {
        /// <summary>
        /// Which characters of a match of the given length are masked; overridden by each pattern
        /// </summary>
        /// <param name="length">length of the matched text</param>
        /// <returns>Masking position array of masked char, if true need masking else unmasking</returns>
        public virtual bool[] GetMaskingPosition(int length)
        {
            // A policy that uses this base class masks nothing: the null array ends ApplyPolicy
            // through its catch.
            return null;
        }

        /// <summary>
        /// The mask character; asterisk unless a pattern overrides it
        /// </summary>
        /// <returns>masking character</returns>
        public virtual char GetMaskingChar()
        {
            return '*';
        }
    }

    /// <summary>
    /// Straight Masking Pattern(overriding)
    /// </summary>
    public class StraightMaskingPattern : MaskingPattern
    {
        private int _nCount; // masking count
        private int _nOffset; // masking offset
        private char _chMaskingChar; // masking character

        /// <summary>
        /// Construct Straight Masker
        /// </summary>
        /// <param name="nCount">masking count param</param>
        /// <param name="nOffset">masking offset param</param>
        /// <param name="chMaskingChar">masking character</param>
        public StraightMaskingPattern(int nCount, int nOffset = 0, char chMaskingChar = '*')
        {
            _nCount = nCount;
            _nOffset = nOffset;
            _chMaskingChar = chMaskingChar;
        }

        /// <summary>
        /// masking position decision
        /// </summary>
        /// <param name="length"></param>
        /// <returns>boolean array for masking(true: need masking ... false: don't need masking)</returns>
        public override bool[] GetMaskingPosition(int length)
        {
            try
            {
                // All positions start false, so the early return below masks nothing.
                bool[] maskingArray = new bool[length];

                // A count of zero means everything from the offset to the end.
                int nMaskingLength = _nCount == 0 ? length : _nCount;
                int nMaskingBeginPos = _nOffset;
                // An offset at or past the end masks nothing.
                if (nMaskingBeginPos >= length)
                {
                    return maskingArray;
                }

                int nMaskingEndPos = nMaskingBeginPos + nMaskingLength;
                // The span is cut at the end of the match. For length 6, count 2 and offset 1,
                // positions 1 and 2 are masked. With count 0 and offset 2, positions 2 to 5 are
                // masked.
                if (nMaskingEndPos > length)
                {
                    nMaskingEndPos = length;
                }

                for (int i = nMaskingBeginPos; i < nMaskingEndPos; i++)
                {
                    maskingArray[i] = true;
                }

                return maskingArray;
            }
            catch (Exception)
            {
                // A negative length or offset throws, and null is returned, which ApplyPolicy
                // treats as a failure.
                return null;
            }
        }

        public override char GetMaskingChar()
        {
            return _chMaskingChar;
        }
    }

    /// <summary>
    /// Reverse Straight Masking Pattern
    /// Offset 만큼 뒤에서 부터 앞쪽 방향으로 Masking 을 적용함
    /// </summary>
    public class ReverseStraightMaskingPattern : MaskingPattern
    {
        private int _nCount; // masking count
        private int _nOffset; // masking offset
        private char _chMaskingChar; // masking character

        public ReverseStraightMaskingPattern(int nCount, int nOffset, char chMaskingChar)
        {
            _nCount = nCount;
            _nOffset = nOffset;
            _chMaskingChar = chMaskingChar;
        }

        public override bool[] GetMaskingPosition(int length)
        {
            try
            {
                bool[] maskingArray = new bool[length];

                // Here the offset counts back from the end of the match, and masking runs
                // backwards from there, with a count of zero meaning everything before it.
                int nMaskingLength = _nCount == 0 ? length : _nCount;
                if (length <= _nOffset)
                {
                    return maskingArray;
                }

                // For length 10, offset 2 and count 3, the masked span ends before 8 and starts at
                // 5, so positions 5, 6 and 7 are masked. If the count is larger than the room
                // before the offset, masking starts at 0.
                int nEndOffsetContent = length - _nOffset;
                int nBeginOffsetMasking;
                if (nEndOffsetContent < nMaskingLength)
                {
                    nBeginOffsetMasking = 0;
                }
                else
                {
                    nBeginOffsetMasking = nEndOffsetContent - nMaskingLength;
                }

                for (int i = nBeginOffsetMasking; i < nEndOffsetContent; i++)
                {
                    maskingArray[i] = true;
                }

                return maskingArray;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override char GetMaskingChar()
        {
            return _chMaskingChar;
        }
    }

    /// <summary>
    /// All Masking Pattern
    /// Begin 와 End 를 기준으로 그 사이에 해당하는 부분을 전체적으로  Masking 을 적용함
    /// </summary>
    class AllMaskingPattern : MaskingPattern
    {
        private int _nBeginOffset; // masking offset
        private int _nEndOffset;
        private char _chMaskingChar; // masking character

        public AllMaskingPattern(int nBeginOffset = 0, int nEndOffset = 0, char chMaskingChar = '*')
        {
            _nBeginOffset = nBeginOffset;
            _nEndOffset = nEndOffset;
            _chMaskingChar = chMaskingChar;
        }

        /// <summary>
        /// masking position decision
        /// </summary>
        /// <param name="length">masking length</param>
        /// <returns>boolean array for masking(true: need masking ... false: don't need masking)</returns>
        public override bool[] GetMaskingPosition(int length)
        {
            try
            {
                bool[] maskingArray = new bool[length];

                // Masks from the begin offset up to, but not including, length minus the end
                // offset.
                int nFrom = _nBeginOffset;
                if (nFrom >= length)
                {
                    return maskingArray;
                }

                if (length < _nEndOffset)
                {
                    return maskingArray;
                }

                int nTo;
                // For length 8, begin 2 and end 3, positions 2, 3 and 4 are masked. When the begin
                // offset is at or past this limit, the loop masks nothing.
                nTo = length - _nEndOffset;

                for (int i = nFrom; i < nTo; i++)
                {
                    maskingArray[i] = true;
                }

                return maskingArray;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override char GetMaskingChar()
        {
            return _chMaskingChar;
        }
    }

    /// <summary>
    /// Alternately Masking Pattern
    /// Begin 와 End 를 기준으로 그 사이에 해당하는 부분을 하나건너 하나씩 Masking 을 적용함. ex) 1,3,5,7,9....
    /// </summary>
    class AlternatelyMaskingPattern : MaskingPattern
    {
        private int _nBeginOffset; // masking offset
        private int _nEndOffset;
        private char _chMaskingChar; // masking character

        public AlternatelyMaskingPattern(int nBeginOffset = 0, int nEndOffset = 0, char chMaskingChar = '*')
        {
            _nBeginOffset = nBeginOffset;
            _nEndOffset = nEndOffset;
            _chMaskingChar = chMaskingChar;
        }

        /// <summary>
        /// masking position decision
        /// </summary>
        /// <param name="length"></param>
        /// <returns>boolean array for masking(true: need masking ... false: don't need masking)</returns>
        public override bool[] GetMaskingPosition(int length)
        {
            try
            {
                bool[] maskingArray = new bool[length];

                // Like the all-masking range, but only every second position from the begin offset
                // is masked.
                int nFrom = _nBeginOffset;
                if (nFrom >= length)
                {
                    return maskingArray;
                }

                if (length < _nEndOffset)
                {
                    return maskingArray;
                }

                int nTo;
                nTo = length - _nEndOffset;

                // For length 8, begin 1 and end 1 the limit is 7, so positions 1, 3 and 5 are
                // masked.
                for (int i = nFrom; i < nTo; i += 2)
                {
                    maskingArray[i] = true;
                }

                return maskingArray;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override char GetMaskingChar()
        {
            return _chMaskingChar;
        }
    }
}
