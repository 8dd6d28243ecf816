/*
 * Sends signed JSON POST requests to the video platform's gateway. SetPlatformInfo stores the key,
 * secret and base address in static fields that every later HttpPost reads, so it must run first,
 * and each new call replaces the settings for all callers. HttpPost signs the path with Sign,
 * sends the body through one shared HttpClient and returns the raw response bytes, or null when
 * anything in the exchange throws.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

namespace VELDAREN.OBDELIA.Hikvision.Client
{
    /// <summary>
    /// 平台网关的HTTP客户端：按网关的签名规则签名后POST JSON
    /// </summary>
    public class HikvisionClient
    {
        private const string Accept = "*/*";
        private const string ContentType = "application/json";

        private static string _appKey;
        private static string _secret;
        private static string _baseAddress;

        /// <summary>
        /// 平台使用自签名证书，因此接受任何服务端证书
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient(new HttpClientHandler
        {
            ServerCertificateCustomValidationCallback = HttpClientHandler.DangerousAcceptAnyServerCertificateValidator
        })
        { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        /// <summary>
        /// 设置平台信息
        /// </summary>
        public static void SetPlatformInfo(string appKey, string secret, string ip, int port, bool isHttps)
        {
            _appKey = appKey;
            _secret = secret;
            _baseAddress = (isHttps ? "https://" : "http://") + ip + ":" + port;
        }

        /// <summary>
        /// POST请求，返回应答内容的字节；请求失败时返回null
        /// </summary>
        /// <param name="uri">接口地址，如 /artemis/api/resource/v1/regions/root</param>
        /// <param name="body">JSON请求体</param>
        /// <param name="timeout">超时时间，单位秒</param>
        public static byte[] HttpPost(string uri, string body, int timeout)
        {
            try
            {
                using HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, _baseAddress + uri);
                request.Headers.TryAddWithoutValidation("Accept", Accept);
                request.Headers.Add("x-ca-key", _appKey);
                request.Headers.Add("x-ca-signature-headers", "x-ca-key");
                request.Headers.Add("x-ca-signature", Sign(uri));
                request.Content = new ByteArrayContent(Encoding.UTF8.GetBytes(body ?? ""));
                request.Content.Headers.TryAddWithoutValidation("Content-Type", ContentType);

                using CancellationTokenSource cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeout));
                using HttpResponseMessage response = _httpClient.Send(request, cts.Token);
                // A non-success status is not treated as an error: its body is returned like any
                // other.
                return response.Content.ReadAsByteArrayAsync(cts.Token).GetAwaiter().GetResult();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string Sign(string uri)
        {
            string stringToSign = "POST\n" + Accept + "\n" + ContentType + "\n" + "x-ca-key:" + _appKey + "\n" + uri;
            using HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(_secret));
            return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(stringToSign)));
        }
    }
}
