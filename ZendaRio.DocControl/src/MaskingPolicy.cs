/*
 * Holds a fixed set of regular-expression rules for spotting ID-style numbers, card, account and
 * phone numbers, passport-style codes and email addresses in text, and hands out the rules whose
 * type is switched on. The constructor fills a static rule list and turns every type on.
 * SelectMaskingElement then sets the per-type on/off flags from a semicolon-separated string.
 * GetMaskingPolicies and GetPDFMaskingPolicies both walk the rule list in insertion order and copy
 * each enabled rule into a DetectingPolicy or DetectingPDFPolicy. Two rules carry a checksum
 * callback that confirms a regex match by its digits, using StripNumbers to drop every non-digit
 * first.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace ZendaRio.DocControl
{
    internal class PredefinedMaskingPolicyProvider
    {
        /// <summary>
        /// Each value's number is also its index into ElementTags and into the flag string of
        /// SelectMaskingElement. eET_START and eET_RRN are both 0, so eET_DRIVERNUM is 1 and the
        /// values run up to eET_CRN at 8. eET_KEYWORD (9) and eET_END (10) have no tag and no flag.
        /// </summary>
        public enum ElementType
        {
            eET_START = 0,
            eET_RRN = 0,
            eET_DRIVERNUM,
            eET_FRN,
            eET_CARDNUM,
            eET_PHONENUM,
            eET_BANKNUM,
            eET_EMAIL,
            eET_PASSPORT,
            eET_CRN,
            eET_KEYWORD,
            eET_END
        }
        /// <summary>
        /// Type tag of each ElementType (index = the type's value), as the server's policy lists and the detection
        /// results name them.
        /// </summary>
        public static readonly string[] ElementTags = { "rrn", "dln", "frn", "cn", "pn", "an", "em", "ppn", "crn" };
        /// <summary>
        /// On/off flag per element type, filled for keys 0 to 8 by the constructor's
        /// SelectMaskingElement call. It is static, so every provider instance reads and writes the
        /// same flags.
        /// </summary>
        private static Dictionary<ElementType, bool> _DicUsingElement = new Dictionary<ElementType, bool>();
        /// <summary>
        /// All predefined rules in the order the constructor adds them, static like the flags.
        /// Several rules can share one type, and all of them follow that type's single flag.
        /// </summary>
        private static List<PredefinedMaskingPolicy> _listPolicies = new List<PredefinedMaskingPolicy>();
        /// <summary>
        /// Sets the flags from a string of exactly nine ';'-separated fields, with field i going to
        /// the type whose value is i; "1" enables it and any other text disables it. A string with
        /// another field count changes nothing, and a null string throws inside the try and is
        /// ignored. Example: "1;0;1;1;1;1;1;1;1" turns off only eET_DRIVERNUM, so both
        /// driver-number rules drop out of the Get results.
        /// </summary>
        public void SelectMaskingElement(string element)
        {
            try
            {
                string[] arElements = element.Split(';');
                if (arElements.Length != ElementTags.Length)
                    return;
                for (int i = 0; i < ElementTags.Length; i++)
                {
                    if (arElements[i] == "1")
                        _DicUsingElement[(ElementType)i] = true;
                    else _DicUsingElement[(ElementType)i] = false;
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// Builds a new DetectingPolicy for each rule whose type flag is true, keeping rule order.
        /// Its type is the tag string from ElementTags, and its AllMaskingPattern is made from the
        /// rule's two offsets and '*'. Any exception yields null rather than a partial list, so
        /// callers must handle null; with every flag off the result is an empty list.
        /// </summary>
        public List<DetectingPolicy> GetMaskingPolicies()
        {
            try
            {
                var listPolicies = new List<DetectingPolicy>();
                for (int i = 0; i != _listPolicies.Count; i++)
                {
                    if (_DicUsingElement[_listPolicies[i].eMET] == true)
                    {
                        var maskingPolicy = new DetectingPolicy();
                        maskingPolicy.regex = _listPolicies[i].regex;
                        // The enum's numeric value picks the tag, e.g. eET_PHONENUM (4) gives
                        // "pn".
                        maskingPolicy.type = ElementTags[(int)_listPolicies[i].eMET];
                        maskingPolicy.callback = _listPolicies[i].callback;
                        maskingPolicy.pMaskingPattern = new AllMaskingPattern(_listPolicies[i].nBeginOffset, _listPolicies[i].nEndOffset, '*');
                        listPolicies.Add(maskingPolicy);
                    }
                }
                return listPolicies;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// The same enabled policies for PDF documents, each with its type's number and its masking range.
        /// </summary>
        public List<DetectingPDFPolicy> GetPDFMaskingPolicies()
        {
            // Unlike GetMaskingPolicies there is no try/catch, so a failing flag lookup throws to
            // the caller. The type is the enum number (e.g. 5 for eET_BANKNUM) instead of its tag,
            // and the offsets are copied unchanged.
            var listPolicies = new List<DetectingPDFPolicy>();
            for (int i = 0; i != _listPolicies.Count; i++)
            {
                if (_DicUsingElement[_listPolicies[i].eMET] == true)
                {
                    var pdfPolicy = new DetectingPDFPolicy();
                    pdfPolicy.type = (int)_listPolicies[i].eMET;
                    pdfPolicy.regex = _listPolicies[i].regex;
                    pdfPolicy.beginOffset = _listPolicies[i].nBeginOffset;
                    pdfPolicy.endOffset = _listPolicies[i].nEndOffset;
                    pdfPolicy.callback = _listPolicies[i].callback;
                    listPolicies.Add(pdfPolicy);
                }
            }
            return listPolicies;
        }

        /// <summary>
        /// Enables all nine types, then appends fifteen rules to the shared static list; the order
        /// of the Add calls is the order the Get methods return them. Only the first rule and the
        /// card rule get a verifying callback. A new PredefinedMaskingPolicy is created for every
        /// rule because the list keeps references, so reusing one object would overwrite earlier
        /// entries.
        /// </summary>
        public PredefinedMaskingPolicyProvider()
        {
            SelectMaskingElement("1;1;1;1;1;1;1;1;1");
            var policy = new PredefinedMaskingPolicy();

            // eET_START equals eET_RRN, so this rule is reported with the tag "rrn". Pattern: two
            // digits, month 01–12, day 01–31, an optional gap of up to two spaces around a hyphen
            // or en dash, a digit 0–4 or 9, then six digits, 13 digits in all.
            policy.eMET = ElementType.eET_START;
            policy.regex = "(\\d{2})(0[1-9]|1[0-2])(0[1-9]|[12][0-9]|3[0-1])(?:(?:\\s{0,2}[\\-–])?\\s{0,2})([1-4]|[90])(\\d{6})";
            policy.callback = new VerifyCallback(VerifyCallback_RRN);
            policy.nBeginOffset = 6;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);
            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_EMAIL;
            // Local part and domain are letters or digits with single '-', '_' or '.' only between
            // them, followed by a dot and a two- or three-letter ending.
            policy.regex = "([0-9a-zA-Z](?:[-_.]?[0-9a-zA-Z])*\\@[0-9a-zA-Z](?:[-_.]?[0-9a-zA-Z])*\\.[a-zA-Z]{2,3})";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_BANKNUM;
            // Two account layouts, 6-2-5/6 or 4-3-6 digits, where each gap is one whitespace or a
            // hyphen/en dash with up to two spaces on either side. The closing negative lookahead,
            // repeated in most numeric rules below, refuses a match followed by more digits,
            // either directly or after such a dash, so the first part of a longer number is not
            // taken.
            policy.regex = "(?:(?:(\\d{6})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{5}|\\d{6}))|(?:(\\d{4})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{6})))(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_BANKNUM;
            // All layouts start with three digits: 3-3-6, 3-5-3, 3-2-6/7, 3-6-3/5, 3-2-5-1,
            // 3-2-4-3, 3-6-2-3 and 3-5-3-2, with the same required gaps as the rule above.
            policy.regex = "(\\d{3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(?:(?:(?:(?:(\\d{3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{6}))|(?:(\\d{5})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{3})))|(?:(?:(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{6}|\\d{7}))|(?:(\\d{6})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{3}|\\d{5}))))|(?:(?:(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(?:(?:(\\d{5})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{1}))|(?:(\\d{4})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{3}))))|(?:(?:(\\d{6})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{3}))|(?:(\\d{5})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})))))(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_CARDNUM;
            // First digit 3, 4, 5, 6 or 9, then either 4-4-4-4 (16 digits) or 4-6-5 (15 digits)
            // grouping; every gap is optional, so unbroken digit runs match too.
            policy.regex = "([34569])(\\d{3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(?:(?:(\\d{4})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{4})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{4}))|(?:(\\d{6})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{5})))(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = new VerifyCallback(VerifyCallback_CreditCard);
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_PHONENUM;
            // Area codes 02, 031–033, 041–043, 051–053, 061–063, 044, 054, 064, 055 and 070, with
            // a ')' allowed after the code, then 3 or 4 digits and 4 digits.
            policy.regex = "(0(?:2|(?:[3456][1-3])|(?:[456]4)|55|70))(?:\\s{0,2}[\\-–\\)]\\s{0,2}|\\s)?(\\d{3,4})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{4})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_PHONENUM;
            // Text such as 070 1234 5678 fits both this rule and the previous one; here the body
            // is fixed at 4-4 and the gap before the last four is required.
            policy.regex = "(070)(?:\\s{0,2}[\\-–\\)]\\s{0,2}|\\s)?(\\d{4})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{4})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_PHONENUM;
            // Codes 011 and 016–019, then a middle group of 3 or 4 digits starting with 2–9, then
            // four digits.
            policy.regex = "(01[16789])(?:\\s{0,2}[\\-–\\)]\\s{0,2}|\\s)?([2-9]\\d{2,3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{4})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_PHONENUM;
            // 010 with a four-digit middle group starting 2–9, then four digits; the gaps are
            // optional, so 01023456789 matches.
            policy.regex = "(010)(?:\\s{0,2}[\\-–\\)]\\s{0,2}|\\s)?([2-9]\\d{3})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{4})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_PASSPORT;
            // A leading non-alphanumeric character or the start of the text, then one of m, s, r,
            // o, d in either case and eight digits, captured as group 1. The lookahead needs one
            // more character that is not a digit, hyphen or letter, so an identifier that ends the
            // text does not match. The leading character is part of the whole match but not of
            // group 1.
            policy.regex = "(?:[^\\da-zA-Z]|^)((?:[mMsSrRoOdD])\\d{8})(?=(?:[^\\d\\-a-zA-Z]))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_PASSPORT;
            // Same boundaries as the rule above, with two letters and seven digits.
            policy.regex = "(?:[^\\da-zA-Z]|^)((?:[a-zA-Z][a-zA-Z])\\d{7})(?=(?:[^\\d\\-a-zA-Z]))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_CRN;
            // Digits grouped 3-2-5, with the first digit 1–6 and both gaps required.
            policy.regex = "([1-6]\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{5})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";      
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_FRN;
            // Six digits shaped loosely like a date ([01] then any digit, [0-3] then any digit),
            // an optional gap, a digit 5–8 and six more. Like the first rule it uses nBeginOffset
            // 6, but it has no callback.
            policy.regex = "(\\d{2}[01][0-9][0-3][0-9])(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?([5-8])(\\d{6})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 6;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_DRIVERNUM;
            // One of sixteen Hangul region names, an optional gap, then digits grouped 2-6-2 with
            // required gaps.
            policy.regex = "(서울|부산|경기|강원|충북|충남|전북|전남|경북|경남|제주|대구|인천|대전|울산|광주)(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)?(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{6})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);

            policy = new PredefinedMaskingPolicy();
            policy.eMET = ElementType.eET_DRIVERNUM;
            // A numeric form with a two-digit code from 11–23, 25 or 26 in place of the name; here
            // the first gap is required too.
            policy.regex = "(11|12|13|14|15|16|17|18|19|20|21|22|23|25|26)(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{6})(?:\\s{0,2}[\\-–]\\s{0,2}|\\s)(\\d{2})(?!(?:(?:\\s{0,2}[\\-–]\\s{0,2})?\\d+))";
            policy.callback = null;
            policy.nBeginOffset = 0;
            policy.nEndOffset = 0;
            _listPolicies.Add(policy);
        }

        /// <summary>
        /// Reduces the text to its digits, requires exactly 13, and checks the last digit against a
        /// weighted sum of the first twelve, with weights (i % 8) + 2, i.e. 2–9 then 2–5. The check
        /// digit is (11 - sum % 11) % 10. Example: twelve 1s give 44 + 14 = 58, 58 % 11 = 3 and 11
        /// - 3 = 8, so "1111111111118" passes. Any exception returns false.
        /// </summary>
        bool VerifyCallback_RRN(string source)
        {
            try
            {
                string szStripped = StripNumbers(source);
                if (string.IsNullOrEmpty(szStripped))
                {
                    return false;
                }
                if (szStripped.Length != 13)
                {
                    return false;
                }
                int nResult = 0;
                for (int i = 0; i < (szStripped.Length - 1); i++)
                {
                    char c = szStripped[i];
                    if (i < szStripped.Length)
                    {
                        nResult += int.Parse(c.ToString()) * ((i % 8) + 2);
                    }
                }
                int nValue = ((11 - (nResult % 11)) % 10);
                if (nValue.ToString() != szStripped[szStripped.Length - 1].ToString())
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        bool VerifyCallback_FRN(string source)
        {
            try
            {
                int nResult = 0;
                string szStripped = StripNumbers(source);
                if (string.IsNullOrEmpty(szStripped))
                {
                    return false;
                }
                if (szStripped.Length != 13)
                {
                    return false;
                }
                if (int.Parse(szStripped.Substring(7, 2)) % 2 != 0)
                {
                    return false;
                }
                for (int i = 0; i < 12; i++)
                {
                    nResult += int.Parse(szStripped.Substring(i, 1)) * ((i % 8) + 2);
                }
                if ((((11 - (nResult % 11)) % 10) + 2) % 10 == int.Parse(szStripped.Substring(12, 1)))
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Luhn check: after stripping to digits there must be 13–19 of them. Walking from the
        /// rightmost digit, every second one (starting with the second from the right) is doubled
        /// and reduced by 9 when it reaches 10 or more, and the total must be a multiple of 10.
        /// Example: 4111111111111111 gives eight undoubled 1s (8), seven doubled 1s (14) and the
        /// leading 4 doubled (8), total 30, so it passes.
        /// </summary>
        bool VerifyCallback_CreditCard(string source)
        {
            try
            {
                string szStripped = StripNumbers(source);
                // Null or empty text strips to an empty string and fails here.
                if (szStripped.Length > 19 || szStripped.Length < 13)
                {
                    return false;
                }

                bool odd = false;
                int n = szStripped.Length;
                int sum = 0;
                for (int i = n - 1; i >= 0; i--)
                {
                    int j = int.Parse(szStripped[i].ToString());
                    if (odd)
                    {
                        j *= 2;
                        if (j >= 10)
                        {
                            j -= 9;
                        }
                    }
                    sum += j;
                    odd = !odd;
                }
                if (sum % 10 == 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps only the digits: every non-digit character is removed, so "12-34 5" becomes
        /// "12345". Null or empty input, or an exception, gives an empty string.
        /// </summary>
        private string StripNumbers(string value)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    return string.Empty;
                }

                return Regex.Replace(value, @"\D", "");
            }
            catch (Exception e)
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// One predefined rule as the provider stores it: its type (the flag key and tag index), the
    /// regex text, the two offsets copied into the masking output, and an optional verifying
    /// callback that is null where the rule has none.
    /// </summary>
    internal class PredefinedMaskingPolicy
    {
        public PredefinedMaskingPolicyProvider.ElementType eMET;
        public string regex;
        public int nBeginOffset;
        public int nEndOffset;
        public VerifyCallback callback;
    }
}
