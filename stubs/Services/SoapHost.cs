// Stand-in for the maker's SOAP web services, used for tests and local runs.
// A small SOAP 1.1 document/literal "wrapped" dispatcher: the operation name is the
// first element inside soap:Body, and it maps to a public method of the same name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Services
{
    public class SoapHost
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        private class Service
        {
            public object Target;
            public string Namespace;
        }

        private readonly Dictionary<string, Service> services =
            new Dictionary<string, Service>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        public void Register(string path, string ns, object target)
        {
            services[path] = new Service { Target = target, Namespace = ns };
        }

        public void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                Service service;
                // Only POST is answered and anything else gets 404, unlike an ASP.NET .asmx
                // service, which by default answers a GET with its help page.
                if (context.Request.HttpMethod != "POST"
                    || !services.TryGetValue(context.Request.Url.AbsolutePath, out service))
                {
                    response.StatusCode = 404;
                    return;
                }
                byte[] body;
                try
                {
                    body = Invoke(service, context.Request.InputStream);
                    response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }
                    Console.Error.WriteLine(ex);
                    body = Fault(ex.Message);
                    response.StatusCode = 500;
                }
                response.ContentType = "text/xml; charset=utf-8";
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            finally
            {
                response.Close();
            }
        }

        private byte[] Invoke(Service service, Stream input)
        {
            XmlReader reader = XmlReader.Create(input, new XmlReaderSettings { IgnoreWhitespace = true });
            reader.MoveToContent();
            if (!reader.ReadToDescendant("Body", SoapNs))
            {
                throw new Exception("No soap:Body in request");
            }
            reader.Read();
            reader.MoveToContent();
            if (reader.NodeType != XmlNodeType.Element)
            {
                throw new Exception("Empty soap:Body in request");
            }
            // The operation is taken from the local name of the first element in soap:Body, and
            // the SOAPAction header is never read, unlike ASP.NET .asmx services, which by default
            // route a request by its SOAPAction.
            string op = reader.LocalName;
            MethodInfo method = service.Target.GetType().GetMethod(op, BindingFlags.Public | BindingFlags.Instance);
            if (method == null)
            {
                throw new Exception("Unknown operation " + op);
            }

            // "out" parameters are not in the request; they follow the result in the response,
            // the way the client proxy reads them (results[1], results[2], ...).
            ParameterInfo[] parameters = method.GetParameters();
            List<XmlReflectionMember> members = new List<XmlReflectionMember>();
            List<XmlReflectionMember> outMembers = new List<XmlReflectionMember>();
            List<int> inIndexes = new List<int>();
            List<int> outIndexes = new List<int>();
            if (method.ReturnType != typeof(void))
            {
                outMembers.Add(new XmlReflectionMember { MemberName = op + "Result", MemberType = method.ReturnType });
            }
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].IsOut)
                {
                    outMembers.Add(new XmlReflectionMember
                    {
                        MemberName = parameters[i].Name,
                        MemberType = parameters[i].ParameterType.GetElementType()
                    });
                    outIndexes.Add(i);
                }
                else
                {
                    members.Add(new XmlReflectionMember { MemberName = parameters[i].Name, MemberType = parameters[i].ParameterType });
                    inIndexes.Add(i);
                }
            }
            XmlSerializer inSerializer = GetSerializer(service, "in " + op, op, members.ToArray());
            object[] inArgs = (object[])inSerializer.Deserialize(reader);
            object[] args = new object[parameters.Length];
            for (int i = 0; i < inIndexes.Count; i++)
            {
                args[inIndexes[i]] = inArgs[i];
            }
            object result = method.Invoke(service.Target, args);

            MemoryStream output = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            writer.WriteStartDocument();
            writer.WriteStartElement("soap", "Envelope", SoapNs);
            writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
            writer.WriteStartElement("soap", "Body", SoapNs);
            if (outMembers.Count == 0)
            {
                writer.WriteStartElement(op + "Response", service.Namespace);
                writer.WriteEndElement();
            }
            else
            {
                List<object> outValues = new List<object>();
                if (method.ReturnType != typeof(void))
                {
                    outValues.Add(result);
                }
                foreach (int i in outIndexes)
                {
                    outValues.Add(args[i]);
                }
                XmlSerializer outSerializer = GetSerializer(service, "out " + op, op + "Response", outMembers.ToArray());
                outSerializer.Serialize(writer, outValues.ToArray());
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            return output.ToArray();
        }

        private XmlSerializer GetSerializer(Service service, string key, string element, XmlReflectionMember[] members)
        {
            key = service.Namespace + " " + key;
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(key, out serializer))
                {
                    XmlMembersMapping mapping =
                        new XmlReflectionImporter().ImportMembersMapping(element, service.Namespace, members, true);
                    serializer = XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
                    serializers[key] = serializer;
                }
                return serializer;
            }
        }

        private static byte[] Fault(string message)
        {
            MemoryStream output = new MemoryStream();
            XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            writer.WriteStartDocument();
            writer.WriteStartElement("soap", "Envelope", SoapNs);
            writer.WriteStartElement("soap", "Body", SoapNs);
            writer.WriteStartElement("soap", "Fault", SoapNs);
            writer.WriteElementString("faultcode", "soap:Server");
            // The faultstring holds only the exception's message, unlike ASP.NET, which by default
            // puts "Server was unable to process request. --->" in front of it.
            writer.WriteElementString("faultstring", message);
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Flush();
            return output.ToArray();
        }
    }
}
