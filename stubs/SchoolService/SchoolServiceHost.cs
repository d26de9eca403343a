// Stand-in for the school's web service (the real one can't be had here): answers the app's SOAP 1.1 calls at the path of
// the app's default service URL, from its own SQLite data.
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace SchoolService
{
    public static class SchoolServiceHost
    {
        public const string ServicePath = "/APPService.asmx";
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        // Settings: DataFolder (default: "data" beside the service), OtpMinutes (default 5), ForgotPwdKey (the key text
        // the app decodes IsForgotPwdValidUser's answer with).
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var app = builder.Build();
            var config = app.Configuration;
            var data = new SchoolData(config["DataFolder"] ?? Path.Combine(AppContext.BaseDirectory, "data"));
            data.CreateDatabases(Path.Combine(AppContext.BaseDirectory, "seed"));
            var methods = new ServiceMethods(data, TimeSpan.FromMinutes(config.GetValue("OtpMinutes", 5.0)), config["ForgotPwdKey"] ?? "<TRIPLE_DES_KEY>");

            app.MapPost(ServicePath, async (HttpContext context) =>
            {
                var call = (await XDocument.LoadAsync(context.Request.Body, LoadOptions.None, context.RequestAborted))
                    .Descendants(Soap + "Body").Elements().First();
                var parameters = call.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
                string method = call.Name.LocalName;
                string answer;
                try
                {
                    answer = new XElement(Tempuri + (method + "Response"), new XElement(Tempuri + (method + "Result"), methods.Call(method, parameters))).ToString(SaveOptions.DisableFormatting);
                    context.Response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    answer = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
                    context.Response.StatusCode = 500;
                }
                context.Response.ContentType = "text/xml; charset=utf-8";
                await context.Response.WriteAsync("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap.NamespaceName + "\"><soap:Body>" + answer + "</soap:Body></soap:Envelope>");
            });
            return app;
        }
    }
}
