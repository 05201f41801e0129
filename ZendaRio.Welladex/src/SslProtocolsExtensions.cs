/*
 * Exposes TLS 1.1 and 1.2 constants for both SslProtocols and SecurityProtocolType, plus a setter
 * for the process-wide protocol.
 */
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Net;

namespace ZendaRio.Welladex
{
    public class SslProtocolsExtensions
    {
        public const SslProtocols _Tls11 = SslProtocols.Tls11;

        public const SslProtocols _Tls12 = SslProtocols.Tls12;

        public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;

        public static void SetSecurityProtocol(SecurityProtocolType securityProtocolType)
        {
            // The assignment replaces the whole set, so passing Tls12 alone disables Tls11.
            ServicePointManager.SecurityProtocol = securityProtocolType;
        }
    }
}
