/*
 * Sends request objects to a server as encrypted JSON over HTTP POST, returns the decrypted
 * response bytes, and separately builds URL-encoded form strings. The three post methods share the
 * same steps: force TLS 1.2 on ServicePointManager, build an octet-stream POST with an optional
 * token header, serialize and encrypt the body with fwAES256, read the whole response into memory,
 * then decrypt it. They differ only in the request type they accept. Results come back through out
 * parameters, and the bool return marks success. Only WebException is caught, so other exceptions,
 * such as any thrown by serialization or encryption, reach the caller.
 */
using SoldaNor.Launcher;
using SoldaNor.Launcher.Models;
using SoldaNor.Updater.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;

namespace SoldaNor.Updater
{
    /// <summary>
    /// Holds no fields, so each call depends only on its arguments and the process-wide
    /// ServicePointManager settings.
    /// </summary>
    public class ClsRestAPI : IDisposable
    {
        /// <summary>
        /// Releases nothing; it only tells the garbage collector to skip finalization, so calling
        /// it more than once has no further effect.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On success ResponseContent holds the decrypted reply and ResponseError stays empty; on a
        /// WebException ResponseContent stays null and ResponseError holds the exception message.
        /// </summary>
        public bool UpdateHistory_PostRequest(string url, reqUpdateHistory requestData, string token, out byte[] ResponseContent, out string ResponseError)
        {
            // Out parameters must be assigned before any return, and these defaults are what the
            // caller sees on the failure path.
            ResponseContent = null;
            ResponseError = string.Empty;

            try
            {
                //To avoid Error : The request was aborted: Could not create SSL/TLS secure channel
                ServicePointManager.Expect100Continue = true;
                // Both settings are static, so they apply to every later request in the process,
                // and assigning Tls12 replaces any other enabled protocols.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.ContentType = "application/octet-stream";
                req.Method = "POST";
                // Sends the current user's default credentials if the server issues an
                // authentication challenge.
                req.Credentials = CredentialCache.DefaultCredentials;

                if (!string.IsNullOrEmpty(token))
                {
                    // A null or empty token sends the request without this header.
                    req.Headers.Add("X-Authenticate-Token", token);
                }

                // The body is encrypted bytes rather than JSON text, which matches the
                // octet-stream content type set above.
                byte[] SerializedData = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(requestData));

                using (BinaryWriter writer = new BinaryWriter(req.GetRequestStream()))
                {
                    // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, and
                    // leaving the using block closes the request stream before GetResponse is
                    // called.
                    writer.Write(SerializedData);
                    writer.Flush();
                    writer.Close();
                }

                // GetResponse throws WebException for connection failures and for non-success HTTP
                // status codes, and those land in the catch below.
                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                byte[] receivedResult = null;

                using (BinaryReader reader = new BinaryReader(rsp.GetResponseStream()))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        byte[] buffer = new byte[4096];
                        int read;
                        // Read returns 0 only at end of stream, so a 10000-byte reply is copied as
                        // 4096, 4096 and 1808 bytes before the loop stops.
                        while ((read = reader.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memoryStream.Write(buffer, 0, read);
                        }

                        receivedResult = memoryStream.ToArray();
                    }
                }

                ResponseContent = fwAES256.DecryptToBytes(receivedResult);
                return true;
            }
            catch (WebException ex)
            {
                ResponseError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same request and response handling as UpdateHistory_PostRequest, with a
        /// reqGetFileInfoList body.
        /// </summary>
        public bool UpdateInfoList_PostRequest(string url, reqGetFileInfoList requestData, string token, out byte[] ResponseContent, out string ResponseError)
        {
            ResponseContent = null;
            ResponseError = string.Empty;

            try
            {
                //To avoid Error : The request was aborted : Could not create SSL/TLS secure channel
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.ContentType = "application/octet-stream";
                req.Method = "POST";
                req.Credentials = CredentialCache.DefaultCredentials;

                if (!string.IsNullOrEmpty(token))
                {
                    req.Headers.Add("X-Authenticate-Token", token);
                }

                byte[] SerializedData = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(requestData));

                using (BinaryWriter writer = new BinaryWriter(req.GetRequestStream()))
                {
                    writer.Write(SerializedData);
                    writer.Flush();
                    writer.Close();
                }

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                byte[] receivedResult = null;

                using (BinaryReader reader = new BinaryReader(rsp.GetResponseStream()))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        byte[] buffer = new byte[4096];
                        int read;
                        while ((read = reader.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memoryStream.Write(buffer, 0, read);
                        }
                        receivedResult = memoryStream.ToArray();
                    }
                }

                ResponseContent = fwAES256.DecryptToBytes(receivedResult);
                return true;
            }
            catch (WebException ex)
            {
                ResponseError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same request and response handling as UpdateHistory_PostRequest, with a reqDownloadFiles
        /// body.
        /// </summary>
        public bool UpdateFile_PostRequest(string url, reqDownloadFiles requestData, string token, out byte[] ResponseContent, out string ResponseError)
        {
            ResponseContent = null;
            ResponseError = string.Empty;

            try
            {
                //To avoid Error : The request was aborted : Could not create SSL/TLS secure channel
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.ContentType = "application/octet-stream";
                req.Method = "POST";
                req.Credentials = CredentialCache.DefaultCredentials;

                if (!string.IsNullOrEmpty(token))
                {
                    req.Headers.Add("X-Authenticate-Token", token);
                }

                byte[] SerializedData = fwAES256.EncryptToBytes(JsonConvert.SerializeObject(requestData));

                using (BinaryWriter writer = new BinaryWriter(req.GetRequestStream()))
                {
                    writer.Write(SerializedData);
                    writer.Flush();
                    writer.Close();
                }

                HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
                byte[] receivedResult = null;

                using (BinaryReader reader = new BinaryReader(rsp.GetResponseStream()))
                {
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        byte[] buffer = new byte[4096];
                        int read;
                        while ((read = reader.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memoryStream.Write(buffer, 0, read);
                        }
                        receivedResult = memoryStream.ToArray();
                    }
                }

                ResponseContent = fwAES256.DecryptToBytes(receivedResult);
                return true;
            }
            catch (WebException ex)
            {
                ResponseError = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Joins each URL-encoded key and value as key=value followed by an ampersand, keeping the
        /// trailing one; for example, a=1 2 and b=x give "a=1+2&amp;b=x&amp;". An empty dictionary
        /// gives an empty string.
        /// </summary>
        public string PostString(Dictionary<string, string> postVariables)
        {
            string Result = string.Empty;
            try
            {
                foreach (KeyValuePair<string, string> item in postVariables)
                {
                    Result += HttpUtility.UrlEncode(item.Key) + "=" + HttpUtility.UrlEncode(item.Value) + "&";
                }
                return Result;
            }
            catch (Exception ex)
            {
                // Any exception, including a null dictionary, is logged through fwError, and the
                // caller gets whatever pairs were appended before the failure rather than an
                // exception.
                using (fwError error = new fwError())
                {
                    error.ErrorLogFileSave(ex);
                }
                return Result;
            }
        }
    }
}
