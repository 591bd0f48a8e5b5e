/*
 * Builds a JSON table-of-contents tree from the help HTML for the session's language and serves it
 * as text. On the first request, solveTroubles flattens the headings so each holds one _Toc
 * anchor. Every numbered _Toc anchor then becomes a node, which findObject places under its
 * parent, and the edited HTML is saved back over the source. The JSON goes into a file beside the
 * source. Every request, the first included, answers by reading that file, so deleting it forces a
 * rebuild.
 */
using System;
using System.Web;
using System.Collections.Generic;
using HtmlAgilityPack;
using Newtonsoft.Json.Linq;
using System.Collections;
using Newtonsoft.Json;
using System.Text;
using System.IO;

namespace WebDesktopApp
{
    public class HelpHandler : OmniaBaseHandler
    {
        /// <summary>
        /// Puts the uppercased language part of the session culture into the help file name; for
        /// example, de-DE yields DE. If no file exists for that language, the EN name is returned.
        /// A missing Culture session entry throws.
        /// </summary>
        public static String GetHelpURL(HttpServerUtility server, System.Web.SessionState.HttpSessionState session)
        {
            String defaultHelpLocale = "en";
            String locale = session["Culture"].ToString().Split('-')[0];
            String filenameFormat = "help/{0} - OMNIA - user guide.htm";
            String helpURL = String.Format(filenameFormat, locale.ToUpper());
            if (!System.IO.File.Exists(server.MapPath(helpURL)))
            {
                helpURL = String.Format(filenameFormat, defaultHelpLocale.ToUpper());
            }
            return helpURL;
        }

        /// <summary>
        /// For each element of the given tag, finds the first descendant anchor whose name starts
        /// with _Toc. The heading's whole content and style are then replaced by one anchor that
        /// carries that name and the heading's cleaned text.
        /// </summary>
        private void solveTroubles(ref HtmlDocument doc, String tag)
        {
            HtmlNodeCollection nodes = doc.DocumentNode.SelectNodes("//" + tag);
            if(null != nodes)
            {
                foreach (HtmlNode node in nodes)
                {
                    HtmlNodeCollection anchors = node.SelectNodes(".//a");
                    if (null != anchors)
                    {
                        foreach (HtmlNode anchor in anchors)
                        {
                            HtmlAttribute at = anchor.Attributes["name"];
                            if (null != at)
                            {
                                try
                                {
                                    if (at.Value.StartsWith("_Toc"))
                                    {
                                        String text1 = node.InnerText.Replace("&nbsp;", " ").Replace("\r\n", " ").Replace("<![if !supportLists]>", "").Replace(" <![endif]>", "").Trim();
                                        node.RemoveAllChildren();
                                        node.Attributes.Remove("style");
                                        HtmlNode a = doc.CreateElement("a");
                                        a.Attributes["name"] = at;
                                        a.InnerHtml = text1;
                                        node.AppendChild(a);
                                        // The heading's children, including any further anchors,
                                        // have just been removed, so the loop stops at the first
                                        // match.
                                        break;
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Error(e.Message);
                                }
                            }
                        }
                    }

                }
            }
        }

        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);

            context.Response.ContentType = "text/plain";

            Hashtable map = new Hashtable();
            JArray nodes = new JArray();
            //Parse the help html
            String helpURL = GetHelpURL(context.Server, context.Session);
            HtmlDocument doc = new HtmlDocument();
            String sourcePath = context.Server.MapPath(helpURL);
            // The cache file sits beside the source under the same name with this extension;
            // whether it exists alone decides if the HTML is parsed again.
            String targetPath = Path.ChangeExtension(sourcePath, ".genereated");
            if (!File.Exists(targetPath))
            {
                doc.Load(sourcePath, Encoding.UTF8);

                solveTroubles(ref doc, "h1");
                solveTroubles(ref doc, "h2");
                solveTroubles(ref doc, "h3");
                solveTroubles(ref doc, "h4");
                solveTroubles(ref doc, "h5");

                HtmlNodeCollection h = doc.DocumentNode.SelectNodes("//a[@name]");
                foreach (HtmlNode node in h)
                {
                    HtmlAttribute href = node.Attributes["href"];
                    String tag = node.Attributes["name"].Value;
                    if (tag.StartsWith("_Toc"))
                    {
                        String text = node.InnerText.Replace("&nbsp;", " ").Replace("\r\n", " ").Replace("<![if !supportLists]>", "").Replace(" <![endif]>", "").Trim();
                        if (null == href)
                        {
                            // An anchor without an href is given one that points to its own name.
                            node.Attributes.Add("href", "#" + tag);
                        }
                        if (text.Length > 0 && text != "Figure")
                        {
                            // The first word of the heading is taken as its section code; for
                            // example, a heading starting with 2.3 gives the code 2.3.
                            String code = text.Split(new char[] { ' ', ' ' })[0];
                            String[] items = code.Split('.');
                            Boolean valid = false;
                            // The heading counts as numbered if any dot-separated part parses to a
                            // positive number. So 2.3 is kept, while a word such as Introduction
                            // parses to 0 and is skipped.
                            for (int i = 0; i < items.Length; i++)
                            {
                                int val = 0;
                                int.TryParse(items[i], out val);
                                if (val > 0)
                                {
                                    valid = true;
                                }
                            }
                            if (valid)
                            {
                                JObject node1 = new JObject();
                                node1.Add("text", text);
                                node1.Add("code", code);
                                node1.Add("leaf", true);
                                node1.Add("toc", tag);
                                node1["iconCls"] = "icon-area-omnia";

                                // Relies on document order: a section whose parent has not been
                                // added yet, or that has no parent, becomes a top-level node.
                                JObject parent = findObject(code, nodes);
                                if (null == parent)
                                {
                                    nodes.Add(node1);
                                }
                                else
                                {
                                    // A node that gains its first child stops being a leaf and
                                    // switches to the group icon.
                                    if (null == parent["children"])
                                    {
                                        parent.Add("children", new JArray());
                                        parent["leaf"] = false;
                                        parent["iconCls"] = "icon-areas-omnia";
                                    }
                                    ((JArray)parent["children"]).Add(node1);
                                }
                            }
                        }
                    }

                }
                // The source HTML is overwritten with the flattened headings and added hrefs
                // before the cache file is written.
                doc.Save(sourcePath);
                System.IO.File.WriteAllText(targetPath, JsonConvert.SerializeObject(nodes));
            }
            String buffer = System.IO.File.ReadAllText(targetPath);
            context.Response.Write(buffer);
        }

        /// <summary>
        /// Searches depth-first for the deepest node whose code plus a dot is a prefix of the given
        /// code. Example: if 2 has the child 2.3, the code 2.3.1 matches 2, descends, matches 2.3
        /// and returns it. The appended dot keeps 12.1 from matching 2. Only the first matching
        /// sibling is followed.
        /// </summary>
        private JObject findObject(String code, JArray array)
        {
            for (int i = 0; i < array.Count; i++)
            {
                JObject node = (JObject)array[i];
                String code2 = (String)node["code"];
                if (code.StartsWith(code2 + "."))
                {
                    if (null != node["children"])
                    {
                        JObject next = findObject(code, (JArray)node["children"]);
                        if (null != next)
                        {
                            return next;
                        }
                        else
                        {
                            return node;
                        }
                    }
                    else
                    {
                        return node;
                    }
                }
            }
            return null;
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
