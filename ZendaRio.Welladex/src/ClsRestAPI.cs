/*
 * Sends a byte payload as an HTTP POST through RestSharp and returns the raw response bytes or an
 * error text.
 */
using RestSharp;
using System;

namespace ZendaRio.Welladex
{
    class ClsRestAPI : IDisposable
    {
        #region " [ IDisposable 멤버 ] "

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion


        /// <summary>
        /// Returns true only for status 200, with ResponseContent set to the raw body; otherwise it
        /// returns false with ResponseError filled and ResponseContent left null.
        /// </summary>
        public bool RestExecute(string url, string resource, string token, byte[] RequestContent, out byte[] ResponseContent, out string ResponseError)
        {
            ResponseContent = null;
            ResponseError = string.Empty;

            // These ServicePointManager settings are process-wide, so every call replaces any
            // protocol set elsewhere, such as by SslProtocolsExtensions, with TLS 1.2 alone.
            System.Net.ServicePointManager.Expect100Continue = true;
            System.Net.ServicePointManager.SecurityProtocol =
                System.Net.SecurityProtocolType.Tls12;

            RestClient client = new RestClient(url);

            var request = new RestRequest(resource, Method.POST);
            if (string.IsNullOrEmpty(token) == false)
            {
                request.AddHeader("X-Authenticate-Token", token);
            }

            request.AddHeader("Content-Type", "application/octet-stream");
            request.AddParameter("application/octet-stream", RequestContent, ParameterType.RequestBody);

            try
            {
                IRestResponse executeResponse = client.Execute(request);

                // Other success codes such as 201 or 204 take the failure branch.
                if (executeResponse.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    ResponseContent = executeResponse.RawBytes;
                    return true;
                }
                else
                {
                    // A transport failure with no HTTP status reports the exception message; an
                    // HTTP error reports the server's status description.
                    ResponseError = executeResponse.ErrorException != null
                        ? executeResponse.ErrorException.Message
                        : executeResponse.StatusDescription;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ResponseError = ex.Message;
                return false;
            }
        }

    }
}
