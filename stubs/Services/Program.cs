// Stand-in for the maker's SOAP web services, used for tests and local runs.
// Usage: Services.exe <port>   (listens on http://127.0.0.1:<port>/)
// SOAP services at their .asmx paths; a state agency's employer website under /agency/ (Agency.cs);
// the 94x editor pages (form940editor.aspx, form941editor.aspx) beside the Form94xWebService .asmx.
using System;
using System.Net;
using System.Threading;

namespace Services
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Services.exe <port>");
                return 2;
            }
            int port = int.Parse(args[0]);

            GSService.BaseUrl = "http://127.0.0.1:" + port + "/";
            SoapHost host = new SoapHost();
            GSService gsService = new GSService();
            Form94xWebService form94x = new Form94xWebService(gsService);
            host.Register("/webservice/magnet.asmx", MagNET.Namespace, new MagNET());
            host.Register("/webservices/GSService/GSService.asmx", GSService.Namespace, gsService);
            host.Register(Form94xWebService.ServicePath, Form94xWebService.Namespace, form94x);
            host.Register("/webservices/propto/webservices.asmx", ProPTO.Namespace, new ProPTO());

            Agency agency = new Agency();

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.Out.WriteLine("ready");
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                if (path.StartsWith("/agency", StringComparison.OrdinalIgnoreCase))
                {
                    ThreadPool.QueueUserWorkItem(delegate { agency.Handle(context); });
                }
                else if (path.StartsWith(Form94xWebService.PageFolder, StringComparison.OrdinalIgnoreCase)
                    && path.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase))
                {
                    ThreadPool.QueueUserWorkItem(delegate { form94x.HandlePage(context); });
                }
                else
                {
                    ThreadPool.QueueUserWorkItem(delegate { host.Handle(context); });
                }
            }
        }
    }
}
