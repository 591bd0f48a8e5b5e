/*
 * Receives an uploaded file, saves it only when its extension is in the list from GetExtensions,
 * and writes an UploadResponse as JSON. Only the first posted file is considered. Accepted files
 * go to AttachmentsTempDir with a timestamp added to the name. fileStatus 0 means saved and 1
 * means the extension was rejected, while success is false only when an exception occurs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using WebDesktopApp.WS_Events;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace WebDesktopApp
{
    public partial class Upload : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpContext s = HttpContext.Current;
            var response = new JArray();
            var configFac = string.Empty;
            try
            {
                // With no posted files nothing is written, and the empty response is still flushed
                // and ended.
                if (s.Request.Files.Count > 0)
                {
                    string path = "";
                    string fileName = "";
                    var jsonRes = new UploadResponse();
                    HttpFileCollection postedFiles = Request.Files;
                    if (postedFiles.Count > 0)
                    {
                        fileName = postedFiles[0].FileName;
                        string ext = Path.GetExtension(fileName);
                        ext = ext.ToLower();
                        // Entries are trimmed, stripped of leading '*' and '.', and lower-cased
                        // before comparing. For example, "*.PDF, .png" allows "Scan.PNG", because
                        // ".png" becomes "png". A file with no extension is always rejected.
                        if (ext != "" && GetExtensions().Split(',').Select(x => x.Trim().TrimStart('*', '.').ToLower()).Contains(ext.TrimStart('.')))
                        {
                            // Adds a per-second timestamp between the base name and the extension,
                            // so repeated uploads of the same name rarely collide.
                            fileName = Path.GetFileNameWithoutExtension(fileName) + " " + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ext;
                            path = ConfigurationManager.AppSettings["AttachmentsTempDir"] + "\\" + fileName;
                            postedFiles[0].SaveAs(path);
                            jsonRes.fileStatus = 0;
                        }
                        else
                        {
                            jsonRes.fileStatus = 1;
                        }
                    }

                    // success is true for rejected files as well. Clients must check fileStatus to
                    // tell a saved file from a refused one.
                    jsonRes.success = true;
                    jsonRes.File = fileName;

                    s.Response.ContentType = "text/html";
                    s.Response.Write(JsonConvert.SerializeObject(jsonRes));

                }

            }
            catch (Exception ex)
            {
                // A failure in the configuration service, the extension check or SaveAs lands
                // here. fileStatus keeps its default 0, so success must be checked first.
                var jsonRes = new UploadResponse();
                jsonRes.success = false;
                jsonRes.File = "";
                s.Response.ContentType = "text/html";
                s.Response.Write(JsonConvert.SerializeObject(jsonRes));
            }

            s.Response.Flush();
            s.Response.End();


        }

        /// <summary>
        /// Falls back to pdf, png and jpg when the configuration service returns an empty string.
        /// </summary>
        private string GetExtensions()
        {
            string complete = "*.pdf,*.png,*.jpg";

            WebDesktopApp.WS_Configuration.WS_Configuration configSvcProxy = new WebDesktopApp.WS_Configuration.WS_Configuration();
            string extensions = configSvcProxy.GetAttachmentExtensions();
            if (extensions != "")
                complete = extensions;

            return complete;
        }
    }
    /// <summary>
    /// The property names, including the lower-case ones, are serialized as they are and become the
    /// client's JSON keys.
    /// </summary>
    public class UploadResponse
    {
        public bool success { get; set; }
        public string File { get; set; }
        public int fileStatus { get; set; }
    }
}
