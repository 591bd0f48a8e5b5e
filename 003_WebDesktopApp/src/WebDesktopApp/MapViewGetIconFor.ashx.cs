/*
 * Renders map marker icons as PNG images from query-string parameters, picking one of three
 * drawing paths by objecttype. The iv_controller path stamps a 96-pixel error badge on an existing
 * image, the intersection path stacks status layers on a 31x31 canvas, and the generic path scales
 * a layer image, optionally recolours it and adds a 16-pixel alarm badge. Small lookup methods
 * turn status codes and alarm counts into app-relative icon paths. The drawing code maps those
 * paths to disk through the _context field, which ProcessRequest sets first, so every helper
 * depends on it.
 */
using System;
using System.Linq;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WebDesktopApp
{
    public class MapViewGetIconFor : OmniaBaseHandler
    {
        HttpContext _context = null;

        public override void ProcessRequest(HttpContext context)
        {

            var cachePolicy = context.Response.Cache;
            _context = context;
           Bitmap img = null;
           // Any parse failure, missing file or GDI+ error in the branches below is caught at the
           // end and only logged, and since the response is written only after drawing, the client
           // then gets no image body.
           try
            {
                switch (context.Request["objecttype"])
                {
                    case "iv_controller":
                        // al, aw and aka are required integers; a missing or non-numeric value
                        // makes int.Parse throw, which ends the request through the catch below.
                        int active_Alarms = int.Parse(context.Request["al"]);
                        int activeWorkOnSite = int.Parse(context.Request["aw"]);
                        int activeAcknowledgedAlarms = int.Parse(context.Request["aka"]);
                        String img_to_opaque = _context.Server.MapPath(context.Request["image"]);
                        // Passes 0 manual alarms and big=true, so the result is a -big variant and
                        // never the all-manual icon; an empty string means there is nothing to
                        // overlay.
                        string error_icon = getIconForErrorMode(activeWorkOnSite, active_Alarms, activeAcknowledgedAlarms,0, true); 
                        Image iv_img = Image.FromFile(img_to_opaque);
                        Graphics gfx_iv = Graphics.FromImage(iv_img);
                        // When no badge applies, this unmodified copy of the file image is the one
                        // sent.
                        img = new Bitmap(iv_img); //dirty fix for error: "A generic error occurred in GDI+"
                        if(error_icon != "") {
                            Image error_img = Image.FromFile(_context.Server.MapPath(error_icon));
                            int err_w = 96;
                            // Places the square badge in the top-right corner: for a
                            // 300-pixel-wide image, xpos = 300 - 96 = 204.
                            int xpos = iv_img.Width - err_w;
                            int ypos = 0;
                            gfx_iv.DrawImage(error_img, xpos, ypos, err_w, err_w);
                            error_img.Dispose();
                            // Copied again after drawing so the sent bitmap includes the badge;
                            // the copy made earlier in this branch predates it.
                            img = new Bitmap(iv_img);
                        }
                        break;
                    case "intersection":
                        // opt holds four flags separated by '|', in the order operation mode,
                        // controller status, roadside unit, error mode; e.g. "1|0|1|1" shows all
                        // but the status layer, and any non-zero number counts as true. Fewer than
                        // four parts throws IndexOutOfRangeException, caught below.
                        var opt = context.Request["opt"].Split('|');
                        bool showControllerOperationMode = Convert.ToBoolean(int.Parse(opt[0]));
                        bool showControllerStatus = Convert.ToBoolean(int.Parse(opt[1]));
                        bool showRoadsideUnitStatus = Convert.ToBoolean(int.Parse(opt[2]));
                        bool showErrorMode = Convert.ToBoolean(int.Parse(opt[3]));

                        int controllerOperationMode = int.Parse(context.Request["cop"]);
                        int controllerStatus = int.Parse(context.Request["cs"]);

                        // rds is read only when the roadside layer is shown, so it may be absent
                        // otherwise; the 0 used instead is never drawn because the same flag gates
                        // that layer.
                        int roadsideUnitStatus = showRoadsideUnitStatus ? int.Parse(context.Request["rds"]) : 0;

                        // The whole query string is the cache key, so any difference in parameter
                        // values or their order gives a separate entry.
                        String key_i = _context.Request.QueryString.ToString();

                        Object img_i = null;
                        if (img_i == null)
                        { 
                            int active_Alarms_i = int.Parse(context.Request["al"]);
                            int activeWorkOnSite_i = int.Parse(context.Request["aw"]);
                            int activeAcknowledgedAlarms_i = int.Parse(context.Request["aka"]);
                            // ama is required here even when showErrorMode is false, because all
                            // four counts are parsed before drawing.
                            int activeManualAlarms_i = int.Parse(context.Request["ama"]);

                            img = GetIntersectionImage(controllerOperationMode, controllerStatus, roadsideUnitStatus,
                                showControllerOperationMode, showControllerStatus, showRoadsideUnitStatus, showErrorMode,
                                active_Alarms_i, activeWorkOnSite_i, activeAcknowledgedAlarms_i, activeManualAlarms_i);
                            _context.Cache[key_i] = img;
                        }
                        else
                        {
                            img = (Bitmap)img_i;
                        }

                        break;
                    case "generic":
                        // imagepath is relative to Img/layers/, which GetObjectImage prepends.
                        String imgPath = context.Request["imagepath"];
                        String key = _context.Request.QueryString.ToString();
                        Object imgg = null;
                        if (imgg == null)
                        {
                            // w and h set the output size in pixels; the layer image is stretched
                            // to fill it.
                            int w = int.Parse(context.Request["w"]);
                            int h = int.Parse(context.Request["h"]);

                            int active_Alarms_g = int.Parse(context.Request["al"]);
                            int activeSpecialAlarms = 0;
                            // lal is optional; without it special alarms count as 0, so only al
                            // can raise a badge.
                            if (!String.IsNullOrEmpty(context.Request["lal"]))
                            {
                                activeSpecialAlarms = int.Parse(context.Request["lal"]);
                            }
                            int alarmIconPosition = int.Parse(context.Request["p"]);
                            // wx and wy are optional; -1 marks them as absent, and GetObjectImage
                            // uses them only when both are present and the badge is at RightTop.
                            int alarmIconXspan = context.Request["wx"] != null ? int.Parse(context.Request["wx"]) : -1;
                            int alarmIconYspan = context.Request["wy"] != null ? int.Parse(context.Request["wy"]) : -1;

                            Nullable<Color> externalColor = null;
                            Nullable<Color> internalColor = null;

                            // Recolouring happens only when both colours are given, as hex without
                            // '#', e.g. ecolor=FF0000 becomes #FF0000; FromHtml throws on bad hex,
                            // which the catch logs.
                            if (context.Request["ecolor"] != null && context.Request["icolor"] != null)
                            {
                                externalColor = (System.Drawing.ColorTranslator.FromHtml("#" + context.Request["ecolor"]));
                                internalColor = (System.Drawing.ColorTranslator.FromHtml("#" + context.Request["icolor"]));
                            }


                            img = GetObjectImage(
                                imgPath, w, h, true,
                                active_Alarms_g, 
                                activeSpecialAlarms,
                                alarmIconPosition,
                                alarmIconXspan,
                                alarmIconYspan,
                                internalColor, externalColor);

                            _context.Cache[key] = img;
                        }
                        else
                        {
                            img = (Bitmap)imgg;
                        }
                        break;
                    // Any other objecttype leaves img null, so img.Save below throws and the catch
                    // only logs it.
                    default:
                        break;

                }

                // Encodes to PNG in memory first so the full byte array can be written under the
                // image/png content type in one call.
                MemoryStream ms = new MemoryStream();
                img.Save(ms, ImageFormat.Png);
                Byte[] bitmapData = ms.ToArray();
                context.Response.ContentType = "image/png";
                context.Response.BinaryWrite(bitmapData);
                context.Response.Flush();
                img.Dispose();

            }

           catch (Exception err)
           {
               Logger.Error(err);
           }
        }


        /// <summary>
        /// Returns false so instances are not reused; the handler keeps per-request state in
        /// _context.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns a new bitmap the size of source in which every pixel whose RGB equals
        /// toReplace's RGB takes replacement's RGB while keeping its own alpha; alpha plays no part
        /// in the match. For example, with toReplace black and replacement red, a pixel (A=128, 0,
        /// 0, 0) becomes (128, 255, 0, 0). source is only read, and the GetPixel/SetPixel loop
        /// makes width × height calls each way.
        /// </summary>
        private static Bitmap ReplaceColor(Bitmap source, Color toReplace, Color replacement)  
        {  
            Bitmap result = new Bitmap(source.Width, source.Height);            
            for (int i = 0; i < source.Width; i++)  
            {  
                for (int j = 0; j < source.Height; j++) 
                {  
                    Color pixel = source.GetPixel(i, j);  
                    if (pixel.R == toReplace.R && pixel.G == toReplace.G && pixel.B == toReplace.B)  
                    {  
                        Color newColor = Color.FromArgb((int)pixel.A, (int)replacement.R, (int)replacement.G, (int)replacement.B);  
                        result.SetPixel(i, j, newColor);  
                    }  
                    else  
                    {  
                        result.SetPixel(i, j, pixel);  
                    }  
                }  
            }
            return result;
        }  


        /// <summary>
        /// Builds a w×h bitmap from the layer file under Img/layers/ stretched to full size, an
        /// optional two-colour recolour, then an optional 16×16 alarm badge. The badge is
        /// warning.png when activeAlarms &gt; 0, otherwise warning-yellow.png when
        /// activeSpecialAlarms &gt; 0, otherwise none.
        /// </summary>
        private Bitmap GetObjectImage(String imagePath, int w, int h, bool showErrorMode, int activeAlarms, int activeSpecialAlarms, int alarmIconPosition, int alarmIconXspan, int alarmIconYspan, Nullable<Color> internalColor, Nullable<Color> externalColor)
        {

            Bitmap img = new Bitmap(w, h);
            Graphics gfx = Graphics.FromImage(img);
            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            Image obj = Image.FromFile(_context.Server.MapPath("Img/layers/" + imagePath));
            // This Bicubic setting replaces the HighQualityBicubic above before the only draw, so
            // the layer is scaled with Bicubic.
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            gfx.DrawImage(obj, 0, 0, w, h);
            obj.Dispose();

            if (externalColor != null && internalColor != null)
            {
                // Black pixels take the external colour first, then white ones the internal
                // colour. The order matters: if externalColor is white, the freshly painted pixels
                // match again in the second pass and end up internal. The alpha 0 in the white key
                // has no effect because ReplaceColor compares RGB only.
                img = ReplaceColor(img, Color.FromArgb(0, 0, 0), (Color)externalColor);
                img = ReplaceColor(img, Color.FromArgb(0, 255, 255, 255), (Color)internalColor);
                // ReplaceColor returns new bitmaps, so a fresh Graphics is needed for the badge to
                // land on the bitmap that is returned.
                gfx = Graphics.FromImage(img);
            }


            if (showErrorMode)
            {
                string error_icon = ""; 

                    if (activeAlarms > 0)
                    {
                        error_icon = _context.Server.MapPath("Img/warning.png");
                    }
                    else if (activeSpecialAlarms > 0)
                    {
                        error_icon = _context.Server.MapPath("Img/warning-yellow.png");
                    }

                if (error_icon != "")
                {
                    

                    Image err = Image.FromFile(error_icon);
                    int err_width = 16; //the img is 16x16   
                    int xpos = 0;
                    int ypos = 0;

                    if (alarmIconPosition == (int)IconPosition.RightTop) //16 px from right
                    {
                        //if we have the window origin (upper left corner) inside ArgTag then we can use its value
                        //it is useful for area windows
                        if (alarmIconXspan != -1 && alarmIconYspan != -1)
                        {
                            // Offsets are measured back from the right and bottom edges: w=200,
                            // h=100, wx=20, wy=70 gives xpos = 200-20-16 = 164 and ypos =
                            // 100-70-16 = 14.
                            xpos = w - alarmIconXspan - err_width;
                            ypos = h - alarmIconYspan - err_width;
                        }
                        else {
                            xpos = w - err_width;                            
                        }
                    }

                    // LeftTop pins the badge at (0, 0); any position value other than these two
                    // also leaves it there.
                    if (alarmIconPosition == (int)IconPosition.LeftTop)
                    {
                        xpos = 0;
                    }

                    gfx.DrawImage(err, xpos, ypos, err_width, err_width);
                    err.Dispose(); 
                }
            }


            return img;
        }
        

        /// <summary>
        /// Composes a 31×31 intersection marker from up to four layers, each gated by its show
        /// flag. They are drawn in this order, so later ones cover earlier ones: operation mode
        /// stretched to the full canvas, controller status at (6, 5) and roadside unit at (3, 25)
        /// at their own sizes, then the error badge at (16, 0) scaled to 16×16. The first three
        /// icon names are resolved even when their layer is hidden.
        /// </summary>
        private Bitmap GetIntersectionImage(
            int controllerOperationMode,
            int controllerStatus,
            int roadsideUnitStatus,
            bool showControllerOperationMode,
            bool showControllerStatus,
            bool showRoadsideUnitStatus,
            bool showErrorMode,
            int activeAlarms,
            int activeWorkOnSite,
            int activeAcknowledgedAlarms,
            int activeManualAlarms
        )
        {

            string errorModeIcon = "";
            string controllerOperationModeIcon = getControllerOperationModeImageURL(controllerOperationMode);
            string controllerStatusIcon = getControllerStatusImageURL(controllerStatus);
            string roadsideUnitStatusIcon = getRoadsideUnitStatusImageURL(roadsideUnitStatus);
            

            int w = 31;
            int h = 31;

            Bitmap img = new Bitmap(w, h);
            Graphics gfx = Graphics.FromImage(img);

            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            if (showControllerOperationMode)
            {
                Image opMode = Image.FromFile(_context.Server.MapPath("Img/layers/controllers/" + controllerOperationModeIcon));
                gfx.DrawImage(opMode, 0, 0, img.Width, img.Height);
                opMode.Dispose();
            }

            if (showControllerStatus)
            {
                Image state = Image.FromFile(_context.Server.MapPath("Img/layers/controllers/" + controllerStatusIcon));
                gfx.DrawImage(state, 6, 5, state.Width, state.Height);
                state.Dispose();
            }

            if (showRoadsideUnitStatus)
            {
                Image res = Image.FromFile(_context.Server.MapPath("Img/layers/roadsideunits/" + roadsideUnitStatusIcon));
                gfx.DrawImage(res, 3, h - 6, res.Width, res.Height);
                res.Dispose();
            }

            if (showErrorMode)
            {
                // Uses the small icons (big=false) and passes manual alarms, so the all-manual
                // icon can appear here, unlike in the iv_controller path.
                errorModeIcon = getIconForErrorMode(activeWorkOnSite, activeAlarms, activeAcknowledgedAlarms, activeManualAlarms, false);

                if (errorModeIcon != "")
                {
                    Image err = Image.FromFile(_context.Server.MapPath(errorModeIcon));
                    gfx.DrawImage(err, 16, 0, 16, 16);
                    err.Dispose();
                }
            }

            return img;

        }

        /// <summary>
        /// Picks one app-relative badge path by priority: work on site wins over any alarm.
        /// Otherwise, with alarms present, it returns the yellow icon when every alarm is
        /// acknowledged, the all-manual icon when every alarm is manual, and the plain warning in
        /// all other cases; with neither it returns "". big adds -big except to the all-manual
        /// icon. E.g. al=3, aka=3 gives Img/warning-yellow.png; al=3, aka=2, ama=3 gives
        /// Img/all-manual-alarms.png.
        /// </summary>
        private string getIconForErrorMode(int activeWorkOnSite, int activeAlarms, int activeAcknowledgedAlarms, int activeManualAlarms, bool big)
        {
            string errorModeIcon = "";

            String bigStr = big ? "-big" : "";

            if (activeWorkOnSite > 0)
            {
                errorModeIcon = "Img/traffic-cone" + bigStr + ".png";
            }
            else if (activeAlarms > 0)
            {
                if (activeAcknowledgedAlarms > 0 && activeAcknowledgedAlarms == activeAlarms)
                {
                    errorModeIcon = "Img/warning-yellow" + bigStr + ".png";
                }
                else if (activeManualAlarms > 0 && activeManualAlarms == activeAlarms)
                {
                    errorModeIcon = "Img/all-manual-alarms.png";
                }
                else
                {
                    errorModeIcon = "Img/warning" + bigStr + ".png";
                }
            }

            return errorModeIcon;
        }

        /// <summary>
        /// Maps an operation-mode code to a file name under Img/layers/controllers/. Several codes
        /// share a file (1 and 5 manual, 2 and 10 linked, 3 and 7 local, 4 and 6 central, 8 and 9
        /// down), 12 is emergency, and 0, 11 and any other value give the no-info icon.
        /// </summary>
        private String getControllerOperationModeImageURL(int controllerOperationMode)
        {
            String res = "";
            switch (controllerOperationMode)
            {
                case 0:
                    res = "controller_Op_Mode_noinfo.png";
                    break;
                case 1:
                    res = "controller_Op_Mode_manual.png";
                    break;
                case 2:
                    res = "controller_Op_Mode_linked.png";
                    break;
                case 3:
                    res = "controller_Op_Mode_Local.png";
                    break;
                case 4:
                    res = "controller_Op_Mode_central.png";
                    break;
                case 5:
                    res = "controller_Op_Mode_manual.png";
                    break;
                case 6:
                    res = "controller_Op_Mode_central.png";
                    break;
                case 7:
                    res = "controller_Op_Mode_Local.png";
                    break;
                case 8:
                    res = "controller_Op_Mode_down.png";
                    break;
                case 9:
                    res = "controller_Op_Mode_down.png";
                    break;
                case 10:
                    res = "controller_Op_Mode_linked.png";
                    break;
                case 12:
                    res = "controller_Op_Mode_Emergency.png";
                    break;
                default:
                    res = "controller_Op_Mode_noinfo.png";
                    break;

                
            }

            return res;
        }

        /// <summary>
        /// Maps a controller status code to a file under Img/layers/controllers/; 0, 2 and any
        /// value outside 0–8 all give the no-info icon.
        /// </summary>
        private String getControllerStatusImageURL(int controllerStatus)
        {
            String res = "";
            switch (controllerStatus)
            {
                case 0:
                    res = "controller_Status_NoInfo.png";
                    break;
                case 1:
                    res = "controller_Status_Up.png";
                    break;
                case 2:
                    res = "controller_Status_NoInfo.png";
                    break;
                case 3:
                    res = "controller_Status_Dark.png";
                    break;
                case 4:
                    res = "controller_Status_Flashing.png";
                    break;
                case 5:
                    res = "controller_Status_PartialFlashing.png";
                    break;
                case 6:
                    res = "controller_Status_AllRed.png";
                    break;
                case 7:
                    res = "controller_Status_FailureDark.png";
                    break;
                case 8:
                    res = "controller_Status_FailureFlashing.png";
                    break;
                default:
                    res = "controller_Status_NoInfo.png";
                    break;
                
            }

            return res;
        }

        /// <summary>
        /// Maps a roadside-unit status to a file under Img/layers/roadsideunits/: 0 down, 1 init, 2
        /// up, and -1 or any other value no-info.
        /// </summary>
        private String getRoadsideUnitStatusImageURL(int roadsideunitStatus)
        {
            String res = "";
            switch (roadsideunitStatus)
            {
                case -1:
                    res = "roadsideunit_Status_NoInfo.png";
                    break;
                case 0:
                    res = "roadsideunit_Status_Down.png";
                    break;
                case 1:
                    res = "roadsideunit_Status_Init.png";
                    break;
                case 2:
                    res = "roadsideunit_Status_Up.png";
                    break;
                default:
                    res = "roadsideunit_Status_NoInfo.png";
                    break;

            }

            return res;
        }

       
    }
}
