/*
 * Loads and stores account settings in a Windows INI file next to the executable, and keeps them
 * with session values in static properties that the whole program shares. ParseConfig reads each
 * WEBFAX_ value from section WEBFAX of ACCOUNT.ini through ReadConfig. ReadConfig builds the path
 * with GetFilePath, calls GetPrivateProfileString, and uses a default when the key is missing or
 * empty. WriteConfig writes one key back to the same file but leaves the in-memory properties
 * unchanged, so ParseConfig must run again before a written value shows up in them. ParseConfig
 * does not touch the SESSION_ members, and GetGlobalCodeJson returns a fixed JSON table of numeric
 * codes with country names.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendaRio.Welladex
{
    internal static partial class AccountConfig
    {
        /// <summary>
        /// No CharSet is given, so strings are marshalled as ANSI and the runtime binds to the ANSI
        /// export of this function. Characters outside the system code page are therefore not
        /// written as typed. By the Win32 contract, a null val deletes the key and a null key
        /// deletes the whole section.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// This is also bound as ANSI. The function copies at most size minus one characters into
        /// retVal and always null-terminates, so a longer stored value comes back cut short.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Every WEBFAX_ property below is assigned by ParseConfig. Until ParseConfig runs, the
        /// string properties are null and the Boolean ones are false.
        /// </summary>
        public static String WEBFAX_FAX_SENDTYPE { get; set; }
        public static String WEBFAX_ALARM_TYPE { get; set; }
        /// <summary>
        /// Each Boolean WEBFAX_ property is true only when the INI text is exactly "1". Any other
        /// text, including "true", "yes" or "01", gives false, and so does a missing key, because
        /// the default passed is "0".
        /// </summary>
        public static Boolean WEBFAX_ALARM_SEND_OK { get; set; }
        public static Boolean WEBFAX_ALARM_SEND_FAIL { get; set; }
        public static Boolean WEBFAX_ALARM_RECV_OK { get; set; }
        public static Boolean WEBFAX_ALARM_BROADCAST { get; set; }
        public static Boolean WEBFAX_ALARM_APPROVAL_REQUEST { get; set; }
        public static Boolean WEBFAX_USER_AUTOLOGIN { get; set; }
        public static Boolean WEBFAX_AUTO_START { get; set; }
        /// <summary>
        /// This property holds the raw INI text, with "60000" used when the key is absent or empty.
        /// Nothing here checks that it is numeric, so any non-numeric text is passed on unchanged.
        /// </summary>
        public static String WEBFAX_ALARM_TERM { get; set; }
        public static String WEBFAX_ALARM_HIDETERM { get; set; }
        /// <summary>
        /// The proxy fields and the user credentials below are kept exactly as written in the INI
        /// file. ReadConfig does no decoding or transformation, and a missing key leaves them as
        /// String.Empty rather than null.
        /// </summary>
        public static String WEBFAX_PROXY_PASSWORD { get; set; }
        public static String WEBFAX_PROXY_PORT { get; set; }
        public static String WEBFAX_PROXY_SERVER { get; set; }
        public static String WEBFAX_PROXY_TYPE { get; set; }
        public static String WEBFAX_PROXY_ID { get; set; }
        public static Boolean WEBFAX_USER_CHECK { get; set; }
        /// <summary>
        /// This property, like WEBFAX_ALARM_TYPE, WEBFAX_PROXY_TYPE and WEBFAX_MDMSEL, stores a
        /// numeric-looking value as a string. Callers must parse it themselves and decide what to
        /// do with text that does not parse.
        /// </summary>
        public static String WEBFAX_USEPOST { get; set; }
        public static String WEBFAX_USER_ID { get; set; }
        public static String WEBFAX_USER_PW { get; set; }
        /// <summary>
        /// This one defaults to "-1" when the key is absent or empty, unlike the other
        /// selector-style fields, which default to "0" or "2".
        /// </summary>
        public static String WEBFAX_MDMSEL { get; set; }

        /// <summary>
        /// This is a plain static field, not a property, and it starts as false. ParseConfig never
        /// changes it, so it keeps whatever value was last assigned to it.
        /// </summary>
        public static Boolean SESSION_ISVALID = false;
        /// <summary>
        /// ParseConfig assigns none of the SESSION_ members, and the INI file is never read into
        /// them. They start at their type defaults (null, false or 0); the two exceptions are
        /// SESSION_ISVALID and SESSION_IMAGE_QUALITY, which are given initial values.
        /// </summary>
        public static String SESSION_PCAPPTOKEN { get; set; }
        public static String SESSION_COMNAME{ get; set; }
        public static String SESSION_COMID { get; set; }
        public static String SESSION_USERID { get; set; }
        public static String SESSION_USERPW { get; set; }
        public static String SESSION_USERNAME { get; set; }
        public static String SESSION_USERTYPE { get; set; }
        public static String SESSION_DEPTNAME { get; set; }
        public static Boolean SESSION_USING_GLOBALFAX { get; set; }
        public static Boolean SESSION_USING_BULKFAX { get; set; }
        public static String SESSION_IMAGE_EDITPATH { get; set; }
        /// <summary>
        /// This is a field with an initializer rather than an auto-property. It holds "196" as text
        /// from type initialization onward, until something assigns a different value.
        /// </summary>
        public static String SESSION_IMAGE_QUALITY = "196";
        public static Boolean SESSION_USEARGOS { get; set; }

        /// <summary>
        /// These three flags are independent Booleans. Nothing here stops more than one of them
        /// from being true at the same time.
        /// </summary>
        public static Boolean SESSION_WHENDETECTED_CANSEND { get; set; }
        public static Boolean SESSION_WHENDETECTED_MASKING { get; set; }
        public static Boolean SESSION_WHENDETECTED_APPROVAL { get; set; }

        /// <summary>
        /// This group has eight integers, each starting at 0. The second group below uses the same
        /// eight suffixes, so any code that handles one group must be changed in step with the
        /// other.
        /// </summary>
        public static int SESSION_POLICY1_RRN { get; set; }
        public static int SESSION_POLICY1_EM { get; set; }
        public static int SESSION_POLICY1_AN { get; set; }
        public static int SESSION_POLICY1_CN { get; set; }
        public static int SESSION_POLICY1_PN { get; set; }
        public static int SESSION_POLICY1_PPN { get; set; }
        public static int SESSION_POLICY1_FRN { get; set; }
        public static int SESSION_POLICY1_DLN { get; set; }

        /// <summary>
        /// This is a second set of the same eight suffixes. The two sets are entirely separate, and
        /// no value is copied between them.
        /// </summary>
        public static int SESSION_POLICY2_RRN { get; set; }
        public static int SESSION_POLICY2_EM { get; set; }
        public static int SESSION_POLICY2_AN { get; set; }
        public static int SESSION_POLICY2_CN { get; set; }
        public static int SESSION_POLICY2_PN { get; set; }
        public static int SESSION_POLICY2_PPN { get; set; }
        public static int SESSION_POLICY2_FRN { get; set; }
        public static int SESSION_POLICY2_DLN { get; set; }
        /// <summary>
        /// Re-reads every WEBFAX_ setting from disk and overwrites the in-memory values. It must
        /// run before those properties are used, and again after WriteConfig, because writing does
        /// not refresh them. If the file cannot be read, ReadConfig returns String.Empty, which
        /// makes each string setting empty and each Boolean setting false.
        /// </summary>
        public static void ParseConfig() 
        {
            // The first argument is the file name, not the section. "ACCOUNT" resolves to
            // ACCOUNT.ini in the startup folder, and "WEBFAX" is the section inside that file.
            WEBFAX_ALARM_TYPE = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_TYPE", "0");
            // For example, "ALARM_SEND_OK=1" gives true. "ALARM_SEND_OK=0", an empty
            // "ALARM_SEND_OK=" or a missing key all give false.
            WEBFAX_ALARM_SEND_OK = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_SEND_OK", "0") == "1";
            WEBFAX_ALARM_SEND_FAIL = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_SEND_FAIL", "0") == "1";
            WEBFAX_ALARM_RECV_OK  = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_RECV_OK", "0") == "1";
            WEBFAX_ALARM_BROADCAST = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_BROADCAST", "0") == "1";
            WEBFAX_ALARM_APPROVAL_REQUEST = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_APPROVAL_REQUEST", "0") == "1";
            WEBFAX_ALARM_HIDETERM = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_HIDETERM", "0");
            WEBFAX_USER_AUTOLOGIN = ReadConfig("ACCOUNT", "WEBFAX", "USER_AUTOLOGIN", "0") == "1";
            WEBFAX_AUTO_START = ReadConfig("ACCOUNT", "WEBFAX", "AUTO_START", "0") == "1";
            WEBFAX_USER_CHECK = ReadConfig("ACCOUNT", "WEBFAX", "USER_CHECK", "0") == "1";
            // If the file contains "ALARM_TERM=", the empty value is treated like a missing key,
            // so the property becomes "60000" and not an empty string.
            WEBFAX_ALARM_TERM = ReadConfig("ACCOUNT", "WEBFAX", "ALARM_TERM", "60000");
            // The default here is String.Empty. An absent key, an empty value and a failed read
            // therefore all give the same result, and callers cannot tell these cases apart.
            WEBFAX_PROXY_PASSWORD = ReadConfig("ACCOUNT", "WEBFAX", "PROXY_PASSWORD", String.Empty);
            WEBFAX_PROXY_PORT = ReadConfig("ACCOUNT", "WEBFAX", "PROXY_PORT", String.Empty);
            WEBFAX_PROXY_SERVER = ReadConfig("ACCOUNT", "WEBFAX", "PROXY_SERVER", String.Empty);
            WEBFAX_PROXY_TYPE = ReadConfig("ACCOUNT", "WEBFAX", "PROXY_TYPE", "0");
            WEBFAX_PROXY_ID = ReadConfig("ACCOUNT", "WEBFAX", "PROXY_ID", String.Empty);
            WEBFAX_USER_CHECK = ReadConfig("ACCOUNT", "WEBFAX", "USER_CHECK", "0") == "1";
            WEBFAX_USEPOST = ReadConfig("ACCOUNT", "WEBFAX", "USEPOST", "0");
            WEBFAX_USER_ID = ReadConfig("ACCOUNT", "WEBFAX", "USER_ID", String.Empty);
            WEBFAX_USER_PW = ReadConfig("ACCOUNT", "WEBFAX", "USER_PW", String.Empty);
            WEBFAX_MDMSEL = ReadConfig("ACCOUNT", "WEBFAX", "MDMSEL", "-1");
            // Because empty values fall back to the default, an INI line "FAX_SENDTYPE=" still
            // produces "2". A key cannot be cleared to empty through the file once it has a
            // non-empty default.
            WEBFAX_FAX_SENDTYPE = ReadConfig("ACCOUNT", "WEBFAX", "FAX_SENDTYPE", "2");
        }

        /// <summary>
        /// Reads one value from the INI file named fileName in the startup folder. It returns
        /// defaultValue when the key is missing or its value is empty, and String.Empty if any
        /// exception is thrown. The native call's return value is not checked; only the text left
        /// in the buffer decides the result.
        /// </summary>
        public static String ReadConfig(String fileName, String section, String key, String defaultValue)
        {
            try
            {
                // The empty initial value is always replaced, by one branch or the other, before
                // the method returns.
                String value = String.Empty;
                // The buffer is 1024 characters, and its Capacity is passed as the size. A stored
                // value longer than 1023 characters is therefore returned cut short, not in full.
                StringBuilder retVal = new StringBuilder(1024);
                // A null default makes the native call return an empty string for a missing key.
                // That leaves the default logic below in managed code, so a missing key and an
                // empty value are handled the same way.
                GetPrivateProfileString(section, key, null, retVal, retVal.Capacity, GetFilePath(fileName));
                // For example, with "MDMSEL=" or no MDMSEL key at all, the buffer is empty and the
                // method returns "-1". With "MDMSEL=3", it returns "3".
                if (String.IsNullOrEmpty(retVal.ToString()))
                {
                    value = defaultValue;
                }
                else
                {
                    value = retVal.ToString();
                }
                return value;
            }
            catch (Exception){
                // This returns String.Empty, not defaultValue. On a failure, callers such as
                // ParseConfig end up with empty strings and false flags instead of their declared
                // defaults.
                return String.Empty;
            };
        }

        /// <summary>
        /// Always writes to ACCOUNT.ini in the startup folder, so values read from other files
        /// through ReadConfig are never changed by this method. The caller gets no indication of
        /// whether the write succeeded, because the native result is ignored and exceptions are
        /// caught.
        /// </summary>
        public static void WriteConfig(string section, string key,string val)
        {
            try
            {
                // The section and key go straight to the Win32 call. A null val removes the key
                // and a null key removes the section, and the next ParseConfig will then show the
                // default values.
                WritePrivateProfileString(section, key, val, GetFilePath("ACCOUNT"));
            }catch(Exception){}
        }

        /// <summary>
        /// Builds a full path from the executable's folder plus fileName plus ".ini". For example,
        /// fileName "ACCOUNT" becomes "&lt;startup folder&gt;\ACCOUNT.ini". Because the path is
        /// absolute, the result does not depend on the current working directory. fileName is used
        /// as given, with no checks or escaping.
        /// </summary>
        static String GetFilePath(String fileName)
        {
            try
            {
                // Application.StartupPath has no trailing separator, so the backslash is added
                // here. If an exception occurs, the method returns an empty string, and the native
                // profile calls then receive an empty file path.
                return Application.StartupPath + "\\" + fileName + ".ini";
            }
            catch(Exception){ return String.Empty; };
        }


        /// <summary>
        /// Returns a constant JSON object whose "national" array holds objects with a numeric
        /// nationalCode and a Korean nationalName. Each call returns the same literal, and any
        /// parsing is up to the caller.
        /// </summary>
        public static String GetGlobalCodeJson()
        {
            // In this verbatim literal each doubled quote becomes one quote character, and the
            // tabs before the commas are ordinary JSON whitespace. Codes are not unique: 1 appears
            // for two names. Some codes have four or five digits, such as 35818 and 99534. Entries
            // are not sorted by numeric code, so a lookup keyed on nationalCode alone loses one of
            // the entries that share a code, and the first array entry is not the smallest code.
            return @"{""national"":[
                            {""nationalCode"":1	,	""nationalName"":""미국""},
                            {""nationalCode"":1340,	""nationalName"":""미국령 버진아일랜드""},
                            {""nationalCode"":1670,	""nationalName"":""북마리아나 제도""},
                            {""nationalCode"":1671,	""nationalName"":""괌""},
                            {""nationalCode"":1684,	""nationalName"":""아메리칸사모아""},
                            {""nationalCode"":1787,	""nationalName"":""푸에르토리코""},
                            {""nationalCode"":1	,	""nationalName"":""캐나다""},
                            {""nationalCode"":1441,	""nationalName"":""버뮤다""},
                            {""nationalCode"":1242,	""nationalName"":""바하마""},
                            {""nationalCode"":1246,	""nationalName"":""바베이도스""},
                            {""nationalCode"":1264,	""nationalName"":""앵귈라""},
                            {""nationalCode"":1268,	""nationalName"":""앤티가 바부다""},
                            {""nationalCode"":1284,	""nationalName"":""영국령 버진아일랜드""},
                            {""nationalCode"":1345,	""nationalName"":""케이맨 제도""},
                            {""nationalCode"":1473,	""nationalName"":""그레나다""},
                            {""nationalCode"":1649,	""nationalName"":""터크스 케이커스 제도""},
                            {""nationalCode"":1664,	""nationalName"":""몬트세랫""},
                            {""nationalCode"":1721,	""nationalName"":""신트마르턴""},
                            {""nationalCode"":1758,	""nationalName"":""세인트루시아""},
                            {""nationalCode"":1767,	""nationalName"":""도미니카 연방""},
                            {""nationalCode"":1784,	""nationalName"":""세인트빈센트 그레나딘""},
                            {""nationalCode"":1809,	""nationalName"":""도미니카 공화국""},
                            {""nationalCode"":1868,	""nationalName"":""트리니다드 토바고""},
                            {""nationalCode"":1869,	""nationalName"":""세인트키츠 네비스""},
                            {""nationalCode"":1876,	""nationalName"":""자메이카""},
                            {""nationalCode"":20	,	""nationalName"":""이집트""},
                            {""nationalCode"":211	,	""nationalName"":""남수단""},
                            {""nationalCode"":212	,	""nationalName"":""모로코, 서사하라""},
                            {""nationalCode"":213	,	""nationalName"":""알제리""},
                            {""nationalCode"":216	,	""nationalName"":""튀니지""},
                            {""nationalCode"":218	,	""nationalName"":""리비아""},
                            {""nationalCode"":220	,	""nationalName"":""감비아""},
                            {""nationalCode"":221	,	""nationalName"":""세네갈""},
                            {""nationalCode"":222	,	""nationalName"":""모리타니""},
                            {""nationalCode"":223	,	""nationalName"":""말리""},
                            {""nationalCode"":224	,	""nationalName"":""기니""},
                            {""nationalCode"":225	,	""nationalName"":""코트디부아르""},
                            {""nationalCode"":226	,	""nationalName"":""부르키나파소""},
                            {""nationalCode"":227	,	""nationalName"":""니제르""},
                            {""nationalCode"":228	,	""nationalName"":""토고""},
                            {""nationalCode"":229	,	""nationalName"":""베냉""},
                            {""nationalCode"":230	,	""nationalName"":""모리셔스""},
                            {""nationalCode"":231	,	""nationalName"":""라이베리아""},
                            {""nationalCode"":232	,	""nationalName"":""시에라리온""},
                            {""nationalCode"":233	,	""nationalName"":""가나""},
                            {""nationalCode"":234	,	""nationalName"":""나이지리아""},
                            {""nationalCode"":235	,	""nationalName"":""차드""},
                            {""nationalCode"":236	,	""nationalName"":""중앙아프리카 공화국""},
                            {""nationalCode"":237	,	""nationalName"":""카메룬""},
                            {""nationalCode"":238	,	""nationalName"":""카보베르데""},
                            {""nationalCode"":239	,	""nationalName"":""상투메 프린시페""},
                            {""nationalCode"":240	,	""nationalName"":""적도 기니""},
                            {""nationalCode"":241	,	""nationalName"":""가봉""},
                            {""nationalCode"":242	,	""nationalName"":""콩고 공화국""},
                            {""nationalCode"":243	,	""nationalName"":""콩고 민주 공화국""},
                            {""nationalCode"":244	,	""nationalName"":""앙골라""},
                            {""nationalCode"":245	,	""nationalName"":""기니비사우""},
                            {""nationalCode"":246	,	""nationalName"":""디에고 가르시아""},
                            {""nationalCode"":247	,	""nationalName"":""어센션섬""},
                            {""nationalCode"":248	,	""nationalName"":""세이셸""},
                            {""nationalCode"":249	,	""nationalName"":""수단""},
                            {""nationalCode"":250	,	""nationalName"":""르완다""},
                            {""nationalCode"":251	,	""nationalName"":""에티오피아""},
                            {""nationalCode"":252	,	""nationalName"":""소말리아""},
                            {""nationalCode"":253	,	""nationalName"":""지부티""},
                            {""nationalCode"":254	,	""nationalName"":""케냐""},
                            {""nationalCode"":255	,	""nationalName"":""탄자니아""},
                            {""nationalCode"":256	,	""nationalName"":""우간다""},
                            {""nationalCode"":257	,	""nationalName"":""부룬디""},
                            {""nationalCode"":258	,	""nationalName"":""모잠비크""},
                            {""nationalCode"":260	,	""nationalName"":""잠비아""},
                            {""nationalCode"":261	,	""nationalName"":""마다가스카르""},
                            {""nationalCode"":262	,	""nationalName"":""레위니옹""},
                            {""nationalCode"":263	,	""nationalName"":""짐바브웨""},
                            {""nationalCode"":264	,	""nationalName"":""나미비아""},
                            {""nationalCode"":265	,	""nationalName"":""말라위""},
                            {""nationalCode"":266	,	""nationalName"":""레소토""},
                            {""nationalCode"":267	,	""nationalName"":""보츠와나""},
                            {""nationalCode"":268	,	""nationalName"":""에스와티니""},
                            {""nationalCode"":269	,	""nationalName"":""코모로""},
                            {""nationalCode"":27	,	""nationalName"":""남아프리카 공화국""},
                            {""nationalCode"":290	,	""nationalName"":""세인트헬레나""},
                            {""nationalCode"":291	,	""nationalName"":""에리트레아""},
                            {""nationalCode"":297	,	""nationalName"":""아루바""},
                            {""nationalCode"":298	,	""nationalName"":""페로 제도""},
                            {""nationalCode"":299	,	""nationalName"":""그린란드""},
                            {""nationalCode"":30	,	""nationalName"":""그리스""},
                            {""nationalCode"":31	,	""nationalName"":""네덜란드""},
                            {""nationalCode"":32	,	""nationalName"":""벨기에""},
                            {""nationalCode"":33	,	""nationalName"":""프랑스""},
                            {""nationalCode"":34	,	""nationalName"":""스페인""},
                            {""nationalCode"":350	,	""nationalName"":""지브롤터""},
                            {""nationalCode"":351	,	""nationalName"":""포르투갈""},
                            {""nationalCode"":352	,	""nationalName"":""룩셈부르크""},
                            {""nationalCode"":353	,	""nationalName"":""아일랜드""},
                            {""nationalCode"":354	,	""nationalName"":""아이슬란드""},
                            {""nationalCode"":355	,	""nationalName"":""알바니아""},
                            {""nationalCode"":356	,	""nationalName"":""몰타""},
                            {""nationalCode"":357	,	""nationalName"":""키프로스""},
                            {""nationalCode"":358	,	""nationalName"":""핀란드""},
                            {""nationalCode"":35818,	""nationalName"":""올란드 제도""},
                            {""nationalCode"":359	,	""nationalName"":""불가리아""},
                            {""nationalCode"":36	,	""nationalName"":""헝가리""},
                            {""nationalCode"":370	,	""nationalName"":""리투아니아""},
                            {""nationalCode"":371	,	""nationalName"":""라트비아""},
                            {""nationalCode"":372	,	""nationalName"":""에스토니아""},
                            {""nationalCode"":373	,	""nationalName"":""몰도바""},
                            {""nationalCode"":374	,	""nationalName"":""아르메니아""},
                            {""nationalCode"":375	,	""nationalName"":""벨라루스""},
                            {""nationalCode"":376	,	""nationalName"":""안도라""},
                            {""nationalCode"":377	,	""nationalName"":""모나코""},
                            {""nationalCode"":378	,	""nationalName"":""산마리노""},
                            {""nationalCode"":379	,	""nationalName"":""바티칸 시국""},
                            {""nationalCode"":380	,	""nationalName"":""우크라이나""},
                            {""nationalCode"":381	,	""nationalName"":""세르비아""},
                            {""nationalCode"":382	,	""nationalName"":""몬테네그로""},
                            {""nationalCode"":383	,	""nationalName"":""코소보""},
                            {""nationalCode"":385	,	""nationalName"":""크로아티아""},
                            {""nationalCode"":386	,	""nationalName"":""슬로베니아""},
                            {""nationalCode"":387	,	""nationalName"":""보스니아 헤르체고비나""},
                            {""nationalCode"":389	,	""nationalName"":""북마케도니아""},
                            {""nationalCode"":39	,	""nationalName"":""이탈리아""},
                            {""nationalCode"":40	,	""nationalName"":""루마니아""},
                            {""nationalCode"":41	,	""nationalName"":""스위스""},
                            {""nationalCode"":420	,	""nationalName"":""체코""},
                            {""nationalCode"":421	,	""nationalName"":""슬로바키아""},
                            {""nationalCode"":423	,	""nationalName"":""리히텐슈타인""},
                            {""nationalCode"":43	,	""nationalName"":""오스트리아""},
                            {""nationalCode"":44	,	""nationalName"":""영국""},
                            {""nationalCode"":45	,	""nationalName"":""덴마크""},
                            {""nationalCode"":46	,	""nationalName"":""스웨덴""},
                            {""nationalCode"":47	,	""nationalName"":""노르웨이""},
                            {""nationalCode"":48	,	""nationalName"":""폴란드""},
                            {""nationalCode"":49	,	""nationalName"":""독일""},
                            {""nationalCode"":500	,	""nationalName"":""포클랜드,""},
                            {""nationalCode"":501	,	""nationalName"":""벨리즈""},
                            {""nationalCode"":502	,	""nationalName"":""과테말라""},
                            {""nationalCode"":503	,	""nationalName"":""엘살바도르""},
                            {""nationalCode"":504	,	""nationalName"":""온두라스""},
                            {""nationalCode"":505	,	""nationalName"":""니카라과""},
                            {""nationalCode"":506	,	""nationalName"":""코스타리카""},
                            {""nationalCode"":507	,	""nationalName"":""파나마""},
                            {""nationalCode"":508	,	""nationalName"":""생피에르 미클롱""},
                            {""nationalCode"":509	,	""nationalName"":""아이티""},
                            {""nationalCode"":51	,	""nationalName"":""페루""},
                            {""nationalCode"":52	,	""nationalName"":""멕시코""},
                            {""nationalCode"":53	,	""nationalName"":""쿠바""},
                            {""nationalCode"":54	,	""nationalName"":""아르헨티나""},
                            {""nationalCode"":55	,	""nationalName"":""브라질""},
                            {""nationalCode"":56	,	""nationalName"":""칠레""},
                            {""nationalCode"":57	,	""nationalName"":""콜롬비아""},
                            {""nationalCode"":58	,	""nationalName"":""베네수엘라""},
                            {""nationalCode"":590	,	""nationalName"":""과들루프,""},
                            {""nationalCode"":591	,	""nationalName"":""볼리비아""},
                            {""nationalCode"":592	,	""nationalName"":""가이아나""},
                            {""nationalCode"":593	,	""nationalName"":""에콰도르""},
                            {""nationalCode"":594	,	""nationalName"":""프랑스령 기아나""},
                            {""nationalCode"":595	,	""nationalName"":""파라과이""},
                            {""nationalCode"":596	,	""nationalName"":""마르티니크""},
                            {""nationalCode"":597	,	""nationalName"":""수리남""},
                            {""nationalCode"":598	,	""nationalName"":""우루과이""},
                            {""nationalCode"":599	,	""nationalName"":""카리브 네덜란드""},
                            {""nationalCode"":5993,	""nationalName"":""신트외스타티위스섬""},
                            {""nationalCode"":5994,	""nationalName"":""사바섬""},
                            {""nationalCode"":5997,	""nationalName"":""보네르섬""},
                            {""nationalCode"":5999,	""nationalName"":""퀴라소""},
                            {""nationalCode"":60	,	""nationalName"":""말레이시아""},
                            {""nationalCode"":61	,	""nationalName"":""오스트레일리아""},
                            {""nationalCode"":62	,	""nationalName"":""인도네시아""},
                            {""nationalCode"":63	,	""nationalName"":""필리핀""},
                            {""nationalCode"":64	,	""nationalName"":""뉴질랜드, 핏케언 제도""},
                            {""nationalCode"":65	,	""nationalName"":""싱가포르""},
                            {""nationalCode"":66	,	""nationalName"":""태국""},
                            {""nationalCode"":670	,	""nationalName"":""동티모르""},
                            {""nationalCode"":672	,	""nationalName"":""오스트레일리아의 외부 영토""},
                            {""nationalCode"":673	,	""nationalName"":""브루나이""},
                            {""nationalCode"":674	,	""nationalName"":""나우루""},
                            {""nationalCode"":675	,	""nationalName"":""파푸아뉴기니""},
                            {""nationalCode"":676	,	""nationalName"":""통가""},
                            {""nationalCode"":677	,	""nationalName"":""솔로몬 제도""},
                            {""nationalCode"":678	,	""nationalName"":""바누아투""},
                            {""nationalCode"":679	,	""nationalName"":""피지""},
                            {""nationalCode"":680	,	""nationalName"":""팔라우""},
                            {""nationalCode"":681	,	""nationalName"":""왈리스 푸투나""},
                            {""nationalCode"":682	,	""nationalName"":""쿡 제도""},
                            {""nationalCode"":683	,	""nationalName"":""니우에""},
                            {""nationalCode"":685	,	""nationalName"":""사모아""},
                            {""nationalCode"":686	,	""nationalName"":""키리바시""},
                            {""nationalCode"":687	,	""nationalName"":""누벨칼레도니""},
                            {""nationalCode"":688	,	""nationalName"":""투발루""},
                            {""nationalCode"":689	,	""nationalName"":""프랑스령 폴리네시아""},
                            {""nationalCode"":690	,	""nationalName"":""토켈라우""},
                            {""nationalCode"":691	,	""nationalName"":""미크로네시아 연방""},
                            {""nationalCode"":692	,	""nationalName"":""마셜 제도""},
                            {""nationalCode"":7	,	""nationalName"":""러시아""},
                            {""nationalCode"":81	,	""nationalName"":""일본""},
                            {""nationalCode"":84	,	""nationalName"":""베트남""},
                            {""nationalCode"":852	,	""nationalName"":""홍콩""},
                            {""nationalCode"":853	,	""nationalName"":""마카오""},
                            {""nationalCode"":855	,	""nationalName"":""캄보디아""},
                            {""nationalCode"":856	,	""nationalName"":""라오스""},
                            {""nationalCode"":86	,	""nationalName"":""중화인민공화국""},
                            {""nationalCode"":880	,	""nationalName"":""방글라데시""},
                            {""nationalCode"":886	,	""nationalName"":""중화민국""},
                            {""nationalCode"":90	,	""nationalName"":""터키""},
                            {""nationalCode"":91	,	""nationalName"":""인도""},
                            {""nationalCode"":92	,	""nationalName"":""파키스탄""},
                            {""nationalCode"":93	,	""nationalName"":""아프가니스탄""},
                            {""nationalCode"":94	,	""nationalName"":""스리랑카""},
                            {""nationalCode"":95	,	""nationalName"":""미얀마(버마)""},
                            {""nationalCode"":960	,	""nationalName"":""몰디브""},
                            {""nationalCode"":961	,	""nationalName"":""레바논""},
                            {""nationalCode"":962	,	""nationalName"":""요르단""},
                            {""nationalCode"":963	,	""nationalName"":""시리아""},
                            {""nationalCode"":964	,	""nationalName"":""이라크""},
                            {""nationalCode"":965	,	""nationalName"":""쿠웨이트""},
                            {""nationalCode"":966	,	""nationalName"":""사우디아라비아""},
                            {""nationalCode"":967	,	""nationalName"":""예멘""},
                            {""nationalCode"":968	,	""nationalName"":""오만""},
                            {""nationalCode"":970	,	""nationalName"":""팔레스타인""},
                            {""nationalCode"":971	,	""nationalName"":""아랍에미리트""},
                            {""nationalCode"":972	,	""nationalName"":""이스라엘""},
                            {""nationalCode"":973	,	""nationalName"":""바레인""},
                            {""nationalCode"":974	,	""nationalName"":""카타르""},
                            {""nationalCode"":975	,	""nationalName"":""부탄""},
                            {""nationalCode"":976	,	""nationalName"":""몽골""},
                            {""nationalCode"":977	,	""nationalName"":""네팔""},
                            {""nationalCode"":98	,	""nationalName"":""이란""},
                            {""nationalCode"":992	,	""nationalName"":""타지키스탄""},
                            {""nationalCode"":993	,	""nationalName"":""투르크메니스탄""},
                            {""nationalCode"":994	,	""nationalName"":""아제르바이잔""},
                            {""nationalCode"":995	,	""nationalName"":""조지아""},
                            {""nationalCode"":99534,	""nationalName"":""남오세티야""},
                            {""nationalCode"":99544,	""nationalName"":""압하지야""},
                            {""nationalCode"":996	,	""nationalName"":""키르기스스탄""},
                            {""nationalCode"":998	,	""nationalName"":""우즈베키스탄""}]}"; 
        }

    }
}
