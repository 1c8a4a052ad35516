// Stand-in for the maker's picture web service ImagesbService.asmx: answers the SOAP 1.1 calls
// UploadFile(fs, fileName) and GetImage(fileName) on 127.0.0.1 only, keeping each picture
// under its name in a folder.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace U8Server
{
    public class ImageService
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public ImageService(string folder, int port)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                using (HttpListenerResponse response = context.Response)
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlElement call = (XmlElement)request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
                    string file = Path.Combine(folder, Value(call, "fileName"));
                    string result;
                    if (call.LocalName == "UploadFile")
                        result = Upload(file, Value(call, "fs"));
                    else
                        result = File.Exists(file) ? Convert.ToBase64String(File.ReadAllBytes(file)) : "";

                    byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                        + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                        + "<" + call.LocalName + "Response xmlns=\"http://tempuri.org/\"><" + call.LocalName + "Result>"
                        + SecurityElement.Escape(result) + "</" + call.LocalName + "Result></" + call.LocalName + "Response>"
                        + "</soap:Body></soap:Envelope>");
                    response.ContentType = "text/xml; charset=utf-8";
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
        }

        private static string Upload(string file, string base64)
        {
            try
            {
                File.WriteAllBytes(file, Convert.FromBase64String(base64));
                return "1";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private static string Value(XmlElement call, string name)
        {
            XmlNode node = call.GetElementsByTagName(name, "http://tempuri.org/")[0];
            return node == null ? "" : node.InnerText;
        }
    }
}
