// Stand-in for the outside video-wall management server: its PerspectiveMgtAPI SOAP service
// (RPC/literal), which WebServicesApp.PerspectiveMgtAPIImpl.PerspectiveMgtAPI calls for WS_Videowall.
// It answers the operations WS_Videowall uses, keeps the sessions and the wall (displays, sources,
// perspectives and their displets, read from wall.xml at start) in memory, and writes each call
// and each change it makes to standard output.
// Usage: mono VideowallServer.exe http://127.0.0.1:8085/
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace VideowallServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Api = "http://openapi.cms.barco.com/";
        static readonly Dictionary<string, string> sessions = new Dictionary<string, string>();
        static XElement wall;

        static void Main(string[] args)
        {
            wall = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wall.xml"));
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("listening on " + args[0]);
            while (true)
            {
                var ctx = listener.GetContext();
                XElement reply;
                try
                {
                    var call = XDocument.Load(ctx.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    if (call.Name.Namespace != Api) throw new ArgumentException("no operation " + call.Name);
                    reply = new XElement(Api + (call.Name.LocalName + "Response"), Answer(call.Name.LocalName, call));
                    ctx.Response.StatusCode = 200;
                }
                catch (Exception e)
                {
                    Console.WriteLine("fault: " + e.Message);
                    reply = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message));
                    ctx.Response.StatusCode = 500;
                }
                var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", reply));
                var body = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>Runs one operation; returns the content of its response element (null: none).</summary>
        static object Answer(string op, XElement call)
        {
            Func<int, XElement> arg = i => call.Element("arg" + i);
            if (op == "startSession")
            {
                string id = Guid.NewGuid().ToString("N");
                sessions[id] = (string)arg(0);
                Console.WriteLine("startSession {0} ({1})", id, sessions[id]);
                return new XElement("return", new XElement("id", id));
            }
            string session = (string)arg(0)?.Element("id");
            if (session == null || !sessions.ContainsKey(session)) throw new ArgumentException("no open session " + session);
            Console.WriteLine("{0} ({1})", op, sessions[session]);
            switch (op)
            {
                case "configureSessionTimout":
                    Console.WriteLine("  session timeout {0}", (long)arg(1));
                    return null;
                case "endSession":
                    sessions.Remove(session);
                    return null;
                case "listDisplays":
                    return List("display");
                case "listPerspectives":
                    return List("perspective");
                case "listSources":
                    return List("source");
                case "getDisplaysInfo":
                    return Items(arg(1), "display", DisplayInfo);
                case "getPerspectivesInfo2":
                    return Items(arg(1), "perspective", PerspectiveInfo2);
                case "getSourcesInfo":
                    return Items(arg(1), "source", SourceInfo);
                case "getPerspectiveInfo2":
                    return new XElement("return", PerspectiveInfo2(Find("perspective", arg(1))));
                case "getSourceInfo":
                    return new XElement("return", SourceInfo(Find("source", arg(1))));
                case "getDispletInfo":
                    return new XElement("return", DispletInfo(Find("displet", arg(1))));
                case "getDispletInfo2":
                    var displet = Find("displet", arg(1));
                    return new XElement("return", DispletInfo(displet), Copy(displet, "name", "x", "y", "width", "height"),
                        new XElement("parentPerspectiveID", (string)displet.Parent.Attribute("id")));
                case "setDispletInfo":
                    displet = Find("displet", arg(1));
                    foreach (string setting in arg(3).Elements("item"))
                    {
                        if (setting != "source") throw new ArgumentException("setting " + setting + " not supported");
                        var source = Find("source", arg(2).Element("sourceId"));
                        displet.SetAttributeValue("source", (string)source.Attribute("id"));
                        Console.WriteLine("  displet {0} shows source {1}", (string)displet.Attribute("id"), (string)source.Attribute("id"));
                    }
                    return null;
                case "findDisplay":
                    var display = wall.Elements("display").FirstOrDefault(d => (string)d.Attribute("name") == (string)arg(1));
                    if (display == null) throw new ArgumentException("no display named " + (string)arg(1));
                    return ObjectId("return", display);
                case "getDisplayInfo3":
                    return new XElement("return", Copy(Find("display", arg(1)), "width", "height"));
                case "unshareAllPerspectivesFromDisplay":
                    display = Find("display", arg(1));
                    display.Elements("open").Remove();
                    Console.WriteLine("  display {0} shows no perspective", (string)display.Attribute("id"));
                    return null;
                case "openPerspectiveOnDisplay":
                    display = Find("display", arg(1));
                    var perspective = Find("perspective", arg(2));
                    display.Add(new XElement("open", new XAttribute("perspective", (string)perspective.Attribute("id")),
                        new XAttribute("x", (int)arg(3)), new XAttribute("y", (int)arg(4)), new XAttribute("width", (int)arg(5)), new XAttribute("height", (int)arg(6))));
                    Console.WriteLine("  display {0} shows perspective {1} at {2},{3} size {4}x{5}", (string)display.Attribute("id"),
                        (string)perspective.Attribute("id"), (int)arg(3), (int)arg(4), (int)arg(5), (int)arg(6));
                    return null;
            }
            throw new ArgumentException("operation " + op + " not supported");
        }

        /// <summary>The wall element of the given kind whose id an objectId element names.</summary>
        static XElement Find(string kind, XElement objectId)
        {
            int id = (int)objectId.Element("id");
            var found = wall.Descendants(kind).FirstOrDefault(e => (int)e.Attribute("id") == id);
            if (found == null) throw new ArgumentException("no " + kind + " " + id);
            return found;
        }

        static XElement List(string kind)
        {
            return new XElement("return", wall.Elements(kind).Select(e => ObjectId("item", e)));
        }

        static XElement Items(XElement ids, string kind, Func<XElement, object> info)
        {
            return new XElement("return", ids.Elements("item").Select(id => new XElement("item", info(Find(kind, id)))));
        }

        static XElement ObjectId(string name, XElement e)
        {
            return new XElement(name, new XElement("id", (string)e.Attribute("id")));
        }

        static IEnumerable<XElement> Copy(XElement e, params string[] names)
        {
            return names.Select(n => new XElement(n, (string)e.Attribute(n)));
        }

        static object DisplayInfo(XElement d)
        {
            return new object[] { Copy(d, "name", "height", "width"), ObjectId("displayId", d) };
        }

        static object PerspectiveInfo2(XElement p)
        {
            return new object[] { ObjectId("perspectiveId", p), Copy(p, "name", "width", "height"), p.Elements("displet").Select(d => ObjectId("displetIds", d)) };
        }

        static object SourceInfo(XElement s)
        {
            return new object[] { ObjectId("sourceId", s), Copy(s, "name") };
        }

        static object DispletInfo(XElement d)
        {
            return new object[] { ObjectId("displetId", d), new XElement("sourceId", new XElement("id", (string)d.Attribute("source"))) };
        }
    }
}
