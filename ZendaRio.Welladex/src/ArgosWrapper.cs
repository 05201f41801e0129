using System;
using System.IO;

namespace ZendaRio.Welladex {
    public class ArgosWrapper {
        /// <summary>
        /// Argos 모듈을 사용하기 위한 초기화를 실행합니다.
        /// </summary>
        /// <param name="argosElement">기본적으로 제공되는 Argos Element 정보</param>
        public static bool PrepareFind(string argosElement) {
            // Any exception from Init is reported as false, the same as a refused init.
            try {
                return DocControl.procArgos.Init(argosElement);
            } catch (Exception) {

                return false;
            }
        }

        /// <summary>
        /// 정규표현식에 검색되는 데이터를 찾습니다.
        /// </summary>
        /// <param name="biTextPath">BI 추출 데이터 파일 경로(암호화되어 있는 파일입니다.)</param>
        /// <param name="detectedData">일치하는 문자열, NULL 일수도 있습니다.</param>
        public static bool CallFind(string biTextPath, out string detectedData, out string errorMsg) {
            // Both outputs start empty, so they stay empty when reading the file throws before
            // Find runs.
            detectedData = String.Empty;
            errorMsg = String.Empty;
            try {
                // When Find returns false, any message it set is replaced with "Find : NULL"; only
                // exceptions keep their own message.
                if (DocControl.procArgos.Find(File.ReadAllLines(biTextPath), out detectedData, out errorMsg) == false) {
                    errorMsg = "Find : " + "NULL";
                    return false;
                }
                return true;
            } catch (Exception e) {
                errorMsg = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Argos 리더에서 지정한 정책에 따라서 문서에 Masking을 가합니다.
        /// </summary>
        /// <param name="tifFilePath">ContentImage Tiff File Path</param>
        /// <returns>function Result</returns>
        public static bool Masking(string tifFilePath) {
            try {
                return DocControl.procArgos.Redraw(tifFilePath);
            } catch (Exception) {

                return false;
            }
        }

        public static bool IsExistArgosDLL(out string notExistFileName) {
            notExistFileName = String.Empty;
            try {
                // WEBFAX_MODULEFILEPATH is joined by plain concatenation, so it must end with a
                // path separator. Files are checked in this order and only the first missing name
                // is reported.
                if (File.Exists(FaxConfig.WEBFAX_MODULEFILEPATH + "ZendaRio.DocControl.dll") == false) {
                    notExistFileName = "ZendaRio.DocControl.dll";
                    return false;
                }

                if (File.Exists(FaxConfig.WEBFAX_MODULEFILEPATH + "ePapyrusPDFSDK.dll") == false) {
                    notExistFileName = "ePapyrusPDFSDK.dll";
                    return false;
                }

                if (File.Exists(FaxConfig.WEBFAX_MODULEFILEPATH + "elveVio.dll") == false) {
                    notExistFileName = "elveVio.dll";
                    return false;
                }

                return true;
            } catch (Exception) {

                return false;
            }
        }
    }
}
