/*
 * Calls one method of a SOAP 1.1 service: parameters added beforehand become child elements of the
 * method element, the envelope is posted synchronously to ServiceURL, and the reply comes back
 * either raw or as the text of the method's Result element. A status outside 2xx throws with the
 * status code and body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace solteno.Model
{
    /// <summary>
    /// CALLS ONE METHOD OF THE SCHOOL'S WEB SERVICE (SOAP 1.1) WITH THE PARAMETERS ADDED TO IT
    /// </summary>
    public class CallWebService
    {
        public const string g_pServiceURL = "http://service.schoolportal.example/APPService.asmx";
        const string pNamespace = "http://tempuri.org/";
        /// <summary>
        /// One client is shared by every instance and every call.
        /// </summary>
        static readonly HttpClient objHttpClient = new HttpClient();

        string methodName;
        /// <summary>
        /// Each key must be a valid XML name, because it becomes an element holding its value as
        /// text.
        /// </summary>
        public Dictionary<string, string> parameters = new Dictionary<string, string>();

        public CallWebService(string methodName)
        {
            this.methodName = methodName;
        }

        //the service URL is a setting, else the app's own address
        public static string ServiceURL => Environment.GetEnvironmentVariable("SOLTENO_SERVICE_URL") is string pURL && pURL != "" ? pURL : g_pServiceURL;

        /// <summary>
        /// pRawXml true gives the whole SOAP answer, false the method's result text. A failed call throws.
        /// </summary>
        public string Invoke(bool pRawXml)
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace tempuri = pNamespace;
            // For method Login with UserName=a, the body holds a Login element and, inside it, a
            // UserName element with text a, both in the tempuri namespace.
            var envelope = new XDocument(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
                new XElement(soap + "Body", new XElement(tempuri + methodName, parameters.Select(p => new XElement(tempuri + p.Key, p.Value))))));

            var request = new HttpRequestMessage(HttpMethod.Post, ServiceURL)
            {
                Content = new StringContent(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8, "text/xml")
            };
            request.Headers.Add("SOAPAction", "\"" + pNamespace + methodName + "\"");

            using (var response = objHttpClient.Send(request))
            {
                // The body is read before the status check so that a failure message can include
                // it.
                string strAnswer = response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException(methodName + " failed: " + (int)response.StatusCode + " " + strAnswer);
                }
                if (pRawXml)
                {
                    return strAnswer;
                }
                // The Result element may appear at any depth, and a missing one yields an empty
                // string.
                var result = XDocument.Parse(strAnswer).Descendants(tempuri + (methodName + "Result")).FirstOrDefault();
                return result == null ? "" : result.Value;
            }
        }
    }
}
