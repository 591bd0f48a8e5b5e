/*
 * Builds an SVG timing diagram, returned as a parsed XmlDocument, with one horizontal row per
 * added group across a set number of time columns, plus the script that drives it in the browser.
 * Callers set properties, add groups, notes and counter cycles, then call GenerateSVG with a style
 * configuration file. LoadStyles fills a style table that both the static cell images and the
 * generated FillCell script function look up by row type and status. With OnTheFlyGeneration the
 * script creates empty cells and fills them as messages arrive through the MessageComing function
 * it hands to the parent window. Without it, each group's state changes between StartTime and
 * EndTime are bucketed into per-column arrays and written out as fixed images and duration
 * numbers, and layout values are substituted into brace placeholders in the accumulated text
 * before it is parsed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Globalization;
using System.Security;

namespace SvgLibrary
{
    /// <summary>
    /// Instances carry layout state between calls: GenerateSVG overwrites Cols in magnified mode,
    /// RowSpace in small mode and the view box size, while cell sizes and the bottom margin are
    /// reset at the start of each call, so settings read back after generation may differ from what
    /// was assigned.
    /// </summary>
    public class CSVGGroupStatusDiagram
    {
        /// <summary>
        /// Overwritten by GenerateSVG as top margin plus one row height per group plus bottom
        /// margin, so a value assigned through ViewBoxHeight before generation has no effect on the
        /// output.
        /// </summary>
        private int _ViewBoxHeight;
        /// <summary>
        /// Overwritten by GenerateSVG as the inner column width plus a 50-pixel description margin
        /// when ShowGroupDescription is set; GetLogo reads it afterwards to right-align its image.
        /// </summary>
        private int _ViewBoxWidth;
        /// <summary>
        /// Prefix placed in front of the script and image references in the output, such as
        /// Scripts/Title.js and /Img/blank.gif; it is concatenated unescaped into attribute values.
        /// </summary>
        private string _Path = "";
        /// <summary>
        /// Number of time columns drawn; each column stands for one second, half second or tenth of
        /// a second depending on the magnifier ratio. Magnified mode replaces it with 600.
        /// </summary>
        private int _Cols = 60;
        private string _Title = "";
        private string _LabelFrom = "";
        private string _LabelTo = "";
        protected DateTime _StartTime;
        protected DateTime _EndTime;
        /// <summary>
        /// Raw SVG markup appended just before the closing svg tag. A non-empty value also narrows
        /// the cells to 44 percent and moves the rows down by YOffsetRuler.
        /// </summary>
        protected string _Ruler;
        protected int _YOffsetRuler = 0;
        /// <summary>
        /// Offset most recently added to _TopSpace for the ruler, kept so that the next GenerateSVG
        /// can subtract it before adding the current one.
        /// </summary>
        private int _RulerTopSpace = 0;
        /// <summary>
        /// When true the cells are created and filled in the browser by the embedded script; when
        /// false the states from each group's SignalStates are drawn as fixed images.
        /// </summary>
        private bool _OnTheFlyGeneration = true;
        /// <summary>
        /// Decides whether the generated AutoStart script function calls parent.playDiagram().
        /// </summary>
        private bool _AutoStart = true;
        /// <summary>
        /// Compact layout: no top or bottom image strips, no duration numbers, no gradient
        /// background, 4-pixel cells with a 6-pixel middle strip and 8 pixels between rows.
        /// </summary>
        private bool _SmallDimensions = false;
        private bool _ShowGroupDescription = true;
        /// <summary>
        /// Takes precedence over the ruler and column-count width rules: 600 columns of 2 pixels,
        /// tenth-of-a-second buckets and a grid line every 50 columns.
        /// </summary>
        private bool _Magnified = false;
        /// <summary>
        /// Columns per second for the static bucketing: second gives 1, midsecond 2, tenthsecond
        /// 10; a non-second value also spaces grid lines every 10 columns instead of 5.
        /// </summary>
        private enmManifierRation _MagnifierRatio = enmManifierRation.second;
        /// <summary>
        /// Cell geometry in pixels; GenerateSVG resets these to the values shown here at the start
        /// of each call and then shrinks them for the chosen mode.
        /// </summary>
        private int _CellSpace = 0;
        private int _CellWidth = 16;
        private int _HeaderCellHeight = 9;
        private int _MiddleCellHeight = 9;
        private int _BottomCellHeight = 9;
        private int _BorderWidth = 1;
        /// <summary>
        /// Vertical space above the first row. It grows by 40 with each assignment of true to
        /// ShowLogo, and by YOffsetRuler during generation when a ruler is set.
        /// </summary>
        private int _TopSpace = 10;
        /// <summary>
        /// Space below the last row; reset to 10 per call and enlarged for the notes table.
        /// </summary>
        private int _BottomSpace = 10;
        private bool _ShowLogo = false;
        private bool _ShowNotes = false;
        /// <summary>
        /// Extra pixels added to each row height; small mode sets it to 8 and leaves it there.
        /// </summary>
        private int _RowSpace = 0;
        /// <summary>
        /// Formats view-box coordinates for GetLogo; "F2" prints two decimals with "." and no
        /// grouping, so 876 becomes 876.00 whatever the thread culture.
        /// </summary>
        private NumberFormatInfo provider = new NumberFormatInfo();
        /// <summary>
        /// CSVGNote items drawn, in the order added, in a bordered table under the rows when
        /// ShowNotes is set.
        /// </summary>
        private ArrayList _Notes = new ArrayList();
        /// <summary>
        /// One diagram row per CSVGGroupElement, top to bottom in the order added; the 1-based
        /// position becomes the row number in element ids such as r2t and mcr_2_c_5 and the index
        /// into the client rowstype array.
        /// </summary>
        private ArrayList _Groups = new ArrayList();
        /// <summary>
        /// Counter-cycle markers drawn as blue vertical lines in static mode; GenerateSVG writes
        /// each item's col field.
        /// </summary>
        private List<CSVGWorkingCounterCycle> _WorkingCounterCycles = new List<CSVGWorkingCounterCycle>();
        /// <summary>
        /// Rows loaded by LoadStyles, each holding eleven strings in a fixed order: 0 top image, 1
        /// middle image, 2 bottom image, 3 description, 4 top-and-bottom mode, 5 middle mode, 6
        /// middle change image, 7 top x, 8 bottom x, 9 row type, 10 status.
        /// </summary>
        private string[][] _Styles = new string[0][];
        /// <summary>
        /// Time span of one column in the static bucketing: a whole second, half a second or a
        /// tenth of a second.
        /// </summary>
        public enum enmManifierRation
        { 
            second = 0,
            midsecond = 1,
            tenthsecond = 2
        }

        public CSVGGroupStatusDiagram()
        {
            provider.NumberGroupSeparator = ".";

        }

        public string Path
        {
            set
            {
                _Path = value;
            }
            get
            {
                return _Path;
            }
        }

        public int Cols
        {
            set
            {
                _Cols = value;
            }
            get
            {
                return _Cols;
            }
        }

        public string Title
        {
            set
            {
                _Title = value;
            }
            get
            {
                return _Title;
            }
        }

        public string LabelFrom
        {
            set
            {
                _LabelFrom = value;
            }
            get
            {
                return _LabelFrom;
            }
        }

        public string LabelTo
        {
            set
            {
                _LabelTo = value;
            }
            get
            {
                return _LabelTo;
            }
        }

        public DateTime StartTime
        {
            set
            {
                _StartTime = value;
            }
            get
            {
                return _StartTime;
            }
        }

        public DateTime EndTime
        {
            set
            {
                _EndTime = value;
            }
            get
            {
                return _EndTime;
            }
        }

        public string Ruler
        {
            set
            {
                _Ruler = value;
            }
            get
            {
                return _Ruler;
            }
        }

        public int YOffsetRuler
        {
            set
            {
                _YOffsetRuler = value;
            }
            get
            {
                return _YOffsetRuler;
            }
        }

        public bool OnTheFlyGeneration
        {
            set
            {
                _OnTheFlyGeneration = value;
            }
            get
            {
                return _OnTheFlyGeneration;
            }
        }

        public bool AutoStart
        {
            set
            {
                _AutoStart = value;
            }
            get
            {
                return _AutoStart;
            }
        }

        public bool SmallDimensions
        {
            set
            {
                _SmallDimensions = value;
            }
            get
            {
                return _SmallDimensions;
            }
        }

        public bool ShowGroupDescription
        {
            set
            {
                _ShowGroupDescription = value;
            }
            get
            {
                return _ShowGroupDescription;
            }
        }

        public bool Magnified
        {
            set
            {
                _Magnified = value;
            }
            get
            {
                return _Magnified;
            }
        }

        public enmManifierRation MagnifierRatio
        {
            set
            {
                _MagnifierRatio = value;
            }
            get
            {
                return _MagnifierRatio;
            }
        }

        public bool ShowLogo
        {
            set
            {
                // Each assignment of true adds 40 pixels to the top margin for the title and logo
                // band drawn by GetLogo; assigning false leaves the margin as it is, so repeating
                // true accumulates space.
                if (value == true)
                {
                    _TopSpace = _TopSpace + 40;
                }
                else
                {
                    _TopSpace = _TopSpace;
                }

                _ShowLogo = value;
            }

            get
            {
                return _ShowLogo;
            }
        }

        private string ToDoubleString(double number)
        {
            return number.ToString("F2", provider);
        }

        /// <summary>
        /// Returns the header band for ShowLogo: title at the top left, then the From and To labels
        /// with StartTime and EndTime in the current culture's default format, and a 129-pixel
        /// image near the right edge; with ShowLogo off it returns an empty string. Text values go
        /// through SecurityElement.Escape so characters such as &amp; and &lt; do not break the XML
        /// parse.
        /// </summary>
        private string GetLogo()
        {
            if (ShowLogo)
            {
                string ret = "<text x=\"10\" y=\"16\" style=\"font-family: Verdana; font-size: 14;\">" + SecurityElement.Escape(_Title) + "</text>";
                ret += "<text x=\"10\" y=\"30\" style=\"font-family: Verdana; font-size: 11;\">" + SecurityElement.Escape(LabelFrom) + ": " + SecurityElement.Escape(_StartTime.ToString()) + " - " + SecurityElement.Escape(LabelTo)  + ": " + SecurityElement.Escape(_EndTime.ToString()) + " </text>";
                // The x position comes from the view-box width, so GetLogo has to run after
                // GenerateSVG has set _ViewBoxWidth; with a width of 890 the image starts at
                // 756.00.
                ret += "<image xlink:href='" + _Path + "./UI/braroro.png' x='" + ToDoubleString(_ViewBoxWidth - 134) + "' y='5' width='129' height='30'/>";
                return ret;
            }

            return "";
        }



        /// <summary>
        /// Notes keep insertion order; nothing here sorts them by their DateTime.
        /// </summary>
        public void AddNote(CSVGNote note)
        {
            _Notes.Add(note);
        }

        /// <summary>
        /// Stores the group after removing consecutive entries whose status repeats the previous
        /// one, so SignalStates holds only changes; for statuses 1,1,2,2,1 it keeps the first 1,
        /// the first 2 and the final 1, each with its own entry. The caller's list is modified in
        /// place.
        /// </summary>
        public void AddGroup(CSVGGroupElement group)
        {
            //Cancella duplicazioni di stato
            if (group.SignalStates.Count > 0)
            {
                // Each entry must be a Hashtable whose "status" value prints as an integer; a
                // missing key or a non-numeric value throws here.
                int last_state = int.Parse(((Hashtable)group.SignalStates[0])["status"].ToString());
                int j = 1;
                // j advances only when an entry is kept, because RemoveAt shifts the next entry
                // into position j.
                while (j < group.SignalStates.Count)
                {
                    if (last_state == int.Parse(((Hashtable)group.SignalStates[j])["status"].ToString()))
                    {
                        group.SignalStates.RemoveAt(j);
                    }else{
                        last_state = int.Parse(((Hashtable)group.SignalStates[j])["status"].ToString());
                        j++;
                    }
                }
            }

            _Groups.Add(group);
        }

        /// <summary>
        /// Returns the internal list itself, so changes made through it affect the next
        /// GenerateSVG.
        /// </summary>
        public ArrayList GetGroups()
        {
            return _Groups;
        }

        public void AddWorkingCounterCycle(CSVGWorkingCounterCycle workingcountercycle)
        {
            _WorkingCounterCycles.Add(workingcountercycle);
        }

        public int ViewBoxHeight
        {
            set
            {
                _ViewBoxHeight = value;
            }
            get
            {
                return _ViewBoxHeight;
            }
        }

        public int ViewBoxWidth
        {
            set
            {
                _ViewBoxWidth = value;
            }
            get
            {
                return _ViewBoxWidth;
            }
        }

        public bool ShowNotes
        {
            set
            {
                _ShowNotes = value;
            }
            get
            {
                return _ShowNotes;
            }
        }

        public int RowSpace
        {
            set
            {
                _RowSpace = value;
            }
            get
            {
                return _RowSpace;
            }
        }

        /// <summary>
        /// Returns the integer floor of number times percent over 100, written as number minus the
        /// removed share: 16 at 44 gives 16 - 8.96 = 7.04, so 7; 16 at 90 gives 14; 8 at 90 gives
        /// 7.
        /// </summary>
        private int Scale(int number, double percent)
        {
             return Decimal.ToInt32(Math.Floor((decimal)number - (decimal)(number * (100.0 - percent) / 100.0)));            
        }

        /// <summary>
        /// Class names used by the generated elements: timeline for the grid lines, timeline2 for
        /// counter markers, mr for the dark bar behind a row and mrc for the cell images.
        /// </summary>
        private string GetStyle()
        {

            string result = @"
            <style type='text/css'>
            <![CDATA[
                .timeline{
	                fill-opacity:1;
	                stroke-opacity:1;
	                fill:black;
	                stroke:black;
	                stroke-width:0.5;
                }
                .timeline2{
	                fill-opacity:1;
	                stroke-opacity:1;
	                fill:black;
	                stroke:blue;
	                stroke-width:1.5;
                } 
                .mr{/*middle row background*/
	                fill:black;
	                stroke-width:1;
	                stroke:black;
                }
                .mrc{/*middle row cell*/
	                fill:#c0c0c0;
	                fill-opacity:1;
	                stroke-width:0;
	                stroke:#c0c0c0;
					/*
	                width:16px;
	                height:9px;
					*/
                }
            ]]>
            </style>
            ";

            return result;
        }

        /// <summary>
        /// Builds the whole document in one StringBuilder and parses it at the end. Order matters:
        /// layout values are computed first, the script follows with some placeholders resolved
        /// inside the on-the-fly branch, then the grid, row bars and columns, and last the logo,
        /// the ruler and the remaining placeholders. The configuration file is read again on each
        /// call.
        /// </summary>
        public XmlDocument GenerateSVG(string ConfigurationFile)
        {
            // Geometry is reset so that adjustments made for small or magnified mode in a previous
            // call do not carry over; _Cols and _RowSpace are not reset here.
            _CellSpace = 0;
            _CellWidth = 16;
            _HeaderCellHeight = 9;
            _MiddleCellHeight = 9;
            _BottomCellHeight = 9;
            _BorderWidth = 1;
            _BottomSpace = 10;
            // Each note gets a 30-pixel band in the notes table.
            int _NoteRowHeight = 30; // altezza riga note;

            // Styles have to be loaded before the FillCell branches and the static cell images are
            // produced, since both read _Styles.
            LoadStyles(ConfigurationFile);

            // Small mode drops the top and bottom image strips and the duration numbers together.
            bool _ShowHeader = !_SmallDimensions;
            bool _ShowBottom = !_SmallDimensions;
            bool _ShowDisplayDuration = !_SmallDimensions;
            // Stays 100 unless the column-count branch below picks another value; it is reused
            // later to scale the top and bottom image x offsets in static mode.
            int _CellScalePercent = 100; // scalatura percentuale cella

            // The first matching mode decides the cell width: small gives 4, magnified 2 with 600
            // columns, a ruler 7, and otherwise 14 for 60 columns, 7 for 120 and 14 for any other
            // count.
            if (_SmallDimensions)
            {
                _HeaderCellHeight = 0;
                _BottomCellHeight = 0;
				_RowSpace = 8;
                _CellWidth = 4;
                _MiddleCellHeight = 6;
            }
            else if (_Magnified)
            {
                _CellWidth = 2;
                _Cols = 600;
            }
            else if (!string.IsNullOrEmpty(_Ruler))
            {
                // Scale(16, 44) is 7.
                _CellWidth = Scale(_CellWidth, 44);
            }else{            
	            // Example: 120 columns use 44 percent, so the 16-pixel width becomes 7; 60 and
	            // other counts use 90 percent, giving 14.
	            switch (Cols)
	            {
	                case 60: _CellScalePercent=90; break;
	                case 120: _CellScalePercent=44; break;
	                default: _CellScalePercent=90; break;
	            }
                _CellWidth = Scale(_CellWidth,_CellScalePercent);
            }
            //Calcolo margine per il righello            
            _TopSpace = _TopSpace - _RulerTopSpace;
            // Together with the subtraction before it, this removes the ruler offset added by an
            // earlier call before adding the current one: with a top of 10 and YOffsetRuler 25 the
            // top is 35 on each call instead of 35, 60, 85.
            _RulerTopSpace = 0;
            if (!string.IsNullOrEmpty(Ruler)){
                _RulerTopSpace = YOffsetRuler;
                _TopSpace = _TopSpace + YOffsetRuler;
            }

            XmlDocument xml = new XmlDocument();
            StringBuilder code = new StringBuilder();

            code.Append(@"<?xml version='1.0' encoding='UTF-8' standalone='no'?>
            ");
            
            // Root element; width and height stay as {ViewBoxWidth} and {ViewBoxHeight} until the
            // final replacements. Loading runs the script's Initialize, and a click passes the
            // pointer x to parent.svgClick.
            code.Append(@"
            <svg
               onload='Initialize(evt);'
               xmlns:xlink='http://www.w3.org/1999/xlink'
               xmlns:dc='http://purl.org/dc/elements/1.1/'
               xmlns:cc='http://web.resource.org/cc/'
               xmlns:rdf='http://www.w3.org/1999/02/22-rdf-syntax-ns#'
               xmlns:svg='http://www.w3.org/2000/svg'
               xmlns='http://www.w3.org/2000/svg'
               preserveAspectRatio='none'
               onclick='parent.svgClick(evt.clientX);'
               id='svgGroupStatusDiagram' width='{ViewBoxWidth}' height='{ViewBoxHeight}'>");

            code.Append(GetStyle());

            //La larghezza del viewbox è uguale al numero di colonne * la somma del padding + la larghezza di ogni cella della colonna

            if (_ShowNotes)
            {
                // Bottom margin grows by a 20-pixel gap plus 30 per note: three notes give 10 + 20
                // + 90 = 120.
                _BottomSpace += 20 + _Notes.Count * _NoteRowHeight;
            }

            // Example: 60 columns of 14 pixels with no spacing give 840 pixels.
            int _ViewBoxInnerWidth = _Cols * (_CellWidth + _CellSpace);
            // Header strip, border, middle strip, border, bottom strip and row spacing:
            // 9+1+9+1+9+0 = 29 normally, 0+1+6+1+0+8 = 16 in small mode.
            int _RowHeight = _HeaderCellHeight + _BorderWidth + _MiddleCellHeight + _BorderWidth + _BottomCellHeight + _RowSpace;

            _ViewBoxWidth = _ViewBoxInnerWidth + (_ShowGroupDescription ? 50 : 0);
            // Example: a top of 10, four groups of 29 and a bottom of 10 give 136.
            _ViewBoxHeight = _TopSpace + _Groups.Count * _RowHeight + _BottomSpace;

            // The gradient background covers the full view box behind everything appended later.
            if (!_SmallDimensions)
            {

                code.Append(@"
                <defs>
	                <linearGradient id='BackGradient'
	                 gradientUnits='objectBoundingBox'
	                 gradientTransform='rotate(90)'>
	                  <stop offset='0%' stop-color='white'/>
	                  <stop offset='50%' stop-color='#caddf9'/>
	                  <stop offset='100%' stop-color='white'/>
	                </linearGradient>
                </defs> 
                ");

                code.Append(@"
                <g id='background'>
		            <rect x='0' y='0' width='{ViewBoxWidth}' height='{ViewBoxHeight}' style='stroke-width: 0; fill:url(#BackGradient);'/>
	            </g>
                ");
            }

            if (_ShowNotes)
            {
                // Height minus bottom margin is the end of the last row, so the notes table starts
                // 20 pixels below it.
                int NoteRowY = _ViewBoxHeight - _BottomSpace + 20;
                int NoteRowHeight = _Notes.Count * _NoteRowHeight;
                code.Append("<rect x='5' y='" + NoteRowY + "' width='" + (_ViewBoxWidth - 10) + "' height='" + NoteRowHeight + "' fill='white' style='stroke:rgb(0,0,0)'/>");
                // The divider at x 125 separates the timestamp column from the note text.
                code.Append("<line x1='125' y1='" + NoteRowY + "' x2='125' y2='" + (NoteRowY + NoteRowHeight) + "' style='stroke:rgb(0,0,0);' />");
                for (int i = 0; i < _Notes.Count; i++)
                {
                    CSVGNote note = (CSVGNote)_Notes[i];
                    DateTime dt = note.DateTime;
                    // The text sits at the middle of its 30-pixel band (half the band plus 5 for
                    // the baseline) and the separator is drawn at the band's end; the last note
                    // gets no separator because the box border closes it.
                    NoteRowY += _NoteRowHeight / 2;
                    // The date uses the current UI culture's short date pattern, and the time is
                    // built from HH, mm and ss joined with that culture's time separator, giving
                    // for example 14:05:09 in 24-hour form whatever the culture's own time
                    // pattern.
                    code.Append("<text x='10' y='" + (NoteRowY + 5) + "' style='font-family: Verdana; font-size: 10px;'>" + dt.ToString(System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern, System.Globalization.CultureInfo.CurrentUICulture) + " " + dt.ToString("HH") + System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator + dt.ToString("mm") + System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator + dt.ToString("ss") + "</text>");
                    // Note text is escaped so that characters such as < or & keep the markup
                    // well-formed.
                    code.Append("<text x='130' y='" + (NoteRowY + 5) + "' width='200' style='font-family: Verdana; font-size: 10px;'><tspan dy='0px' textLength='10px'>" + SecurityElement.Escape(note.Note) + "</tspan></text>");
                    if (i < _Notes.Count - 1)
                    {
                        NoteRowY += _NoteRowHeight / 2;
                        code.Append("<line x1='5' y1='" + NoteRowY + "' x2='" + (_ViewBoxWidth - 10) + "' y2='" + NoteRowY + "' style='stroke:rgb(0,0,0);' />");
                    }
                }
            }


            // Opens the script element and its CDATA section, which stay open until FillCell is
            // closed further down, so the functions appended in between share one global scope. On
            // load, Initialize hands the parent window MessageComing and ClearAll, builds the
            // cells with InitDiagram(true) and calls AutoStart. For message 2, MessageComing moves
            // the diagram once per whole elapsed second: a gap of 3 s gives two moves with the old
            // states, then one with the new ones. Messages 3 and 11 instead rewrite an earlier
            // column of detector, input or output rows, counted back from the last message 2.
            code.Append(@"
			<script xlink:href='" + _Path + @"Scripts/Title.js' />
			<script xlink:href='" + _Path + @"Scripts/SVGHashtable.js' />
            <script type='text/ecmascript'> 
            <![CDATA[
	            var xlinkNS = 'http://www.w3.org/1999/xlink';
	            var svgNS = 'http://www.w3.org/2000/svg';

	            var SVGDocument = null;
				var meEvt = null;
				function Initialize(evt) {
					//if (!meEvt){
						meEvt = evt;
						LoadHandler(meEvt);
					//}
					SVGDocument = evt.target;
					//parent.onDiagramReady();
					//parent.fillDiagram = Initialize2;
					Initialize2();
				}
	            function Initialize2() {
	                 parent.onMessageComing=MessageComing;
	                parent.clearDiagram=ClearAll;
	                InitDiagram(true);
	                AutoStart();
	            }					

	            var _vGroupStatus = null;

				function StringToBoolean(string){
					switch(string.toLowerCase().trim()){
					case 'true': case 'yes': case '1': return true;
					case 'false': case 'no': case '0': case null: return false;
					default: return Boolean(string);
					}
				}

				function LoadHandler(evt) 
				{
						new Title(evt, 10);
				}
							
              var _vColumnsMarkers = null; //marker
              var _vColumnsMarkersTexts = null; //marker
              function AddMarker(cl,counter){
                  var c = cl -1;
                  var column = _vColumns[c];
                  var marker = document.createElementNS(svgNS, 'line');
                  marker.setAttribute('id','marker_'+c);
                  marker.setAttribute('x1',0);
                  marker.setAttribute('y1',0);
                  marker.setAttribute('x2',0);
                  marker.setAttribute('y2',{ViewBoxHeight});
                  marker.setAttribute('class','timeline2');
                  column.appendChild(marker);    
                  _vColumnsMarkers[c] = marker;
                
                /*cycle length*/
                var newText = document.createElementNS(svgNS,'text');
                newText.setAttribute('id','markertext_'+c);
                newText.setAttribute('x',-4);
                newText.setAttribute('y',8);
                newText.setAttributeNS(null,'font-size','10px');
                newText.setAttributeNS(null,'text-anchor','end');
                newText.setAttributeNS(null,'fill-opacity','1');		
                newText.setAttributeNS(null,'fill','blue');
                var textNode = document.createTextNode('');
                newText.appendChild(textNode);
                column.appendChild(newText);                  
                newText.firstChild.nodeValue = counter;  
                _vColumnsMarkersTexts[c]=newText;
              }

              function RemoveLastMarker(){
                  var c = findLastColumn(current_cell)-1;//cells-current_cell; //SubtractCellIndex(cells,current_cell);
                  var marker = _vColumnsMarkers[c];
                  if (marker!=null){
                      var column = _vColumns[c];
                      column.removeChild(marker);
                      _vColumnsMarkers[c]=null;

                      var markerCounter = _vColumnsMarkersTexts[c];
                      _vColumnsMarkersTexts[c]=null;
                      column.removeChild(markerCounter);
                  }else{
                    
                  }
             }

             function findLastColumn(cc){
                  if (cc==cells) return 1;
                  if (cc==1) return cells;
                  return cc + 1;
              }

              function findColumnForElapsedTime(seconds){
                  if (current_cell - seconds < 0){
                    return cells + (current_cell - seconds);
                  }else{
                    return current_cell - seconds;
                  }
              }  

			var lastMarkerCounter = null;
			function MessageComing(messageId,dMessageTime,vStates,markerCounter){
				//console.log(dMessageTime.getTime(), messageId, vStates, markerCounter);
				// SIGNAL GROUP => messageId == 2
				if (messageId == 2){
					var dTimeDifference = null;
					if (_dLastMessageTime != null){
					dTimeDifference = Math.floor(dMessageTime.getTime()/1000) - Math.floor(_dLastMessageTime.getTime()/1000); //in seconds
					//dTimeDifference = (dMessageTime.getTime() - _dLastMessageTime.getTime()) / 1000; //in seconds
					}
					if (dTimeDifference==null){dTimeDifference=1;}

					if ( markerCounter!=0 || (markerCounter==0 && (lastMarkerCounter!=null)) ){
					if ( lastMarkerCounter == null | (markerCounter<lastMarkerCounter) ){
						var column = findColumnForElapsedTime(markerCounter);
						if (!(column>cells) && column > 0){
							AddMarker(column,(lastMarkerCounter!=null) ? lastMarkerCounter+1 :'');
						}                           
					}else{
						//sono lo stesso,aggiorna le descrizioni please
					}
					lastMarkerCounter = markerCounter; //updatethecounter
					//parent.log('markerCounter:'+markerCounter+' lastMarkerCounter:'+lastMarkerCounter);
					}

					for (var times = 0; times < dTimeDifference-1; times++){
					DoMovement(times == 0);
					}

					_vGroupStatus = vStates.concat();
					if (dTimeDifference >= 1){
					DoMovement(false);
					}
					_dLastMessageTime = new Date(dMessageTime);
				}
				
				// DETECTOR => messageId == 3
				// INPUT => messageId == 11 && markerCounter == 0
				// OUTPUT => messageId == 11 && markerCounter == 1
				if (messageId == 3 || messageId == 11){
					//console.log(vStates);
					var lmessage = new Date(_dLastMessageTime);
					var c = current_cell -1;
					var diff = Math.floor(lmessage.getTime()/1000) - Math.floor(dMessageTime.getTime()/1000);
					var keyTime = Math.floor(dMessageTime.getTime()/1000);
					if (diff>cells){
						return;
					}
					c = (c - diff) > 0 ? (c-diff) : (cells - (diff - c ));
					var dId = 0;
					for (r=1;r<=rows;r++){ 
						if ((rowstype[r-1] == 2 && messageId == 3) || ( messageId == 11 && ((rowstype[r-1] == 3 && markerCounter == 0) || (rowstype[r-1] == 4 && markerCounter == 1)))){
							var top_cell = _vMatrix[(r-1)][(c-1)][0];
							var middle_cell = _vMatrix[(r-1)][(c-1)][1];
							var bottom_cell = _vMatrix[(r-1)][(c-1)][2];
							var ref = _vMatrix[(r-1)][(c-1)][4];
							var bState = StringToBoolean(vStates[dId].toString());
							var theValue = 0;
							if(null == ref){
								//console.log(keyTime, messageId, '-0-', c-1);
								var ht = new Ext.ux.Hashtable();
								ht.put(dMessageTime.getTime(), bState);
								_vMatrix[(r-1)][(c-1)][4] = [keyTime, ht];
								theValue = bState;
								//_vGroupStatus[(r - 1)] = theValue;
								//_vStatusHistory[(r - 1)][0] = theValue;
							}
							else {
								var referenceTime = ref[0];
								if (referenceTime != keyTime){
									//console.log(keyTime, messageId, '-1-', c-1);
									var ht = ref[1];
									ht.clear();
									ht.put(dMessageTime.getTime(), bState);
									_vMatrix[(r-1)][(c-1)][4] = [keyTime, ht];
									theValue = bState;
									//_vGroupStatus[(r - 1)] = theValue;
									//_vStatusHistory[(r - 1)][0] = theValue;
								}
								else{ // referenceTime == keyTime
									//console.log(keyTime, messageId, '-2-', c-1);
									var ht = ref[1];
									if(!ht.containsKey(dMessageTime.getTime())){
										ht.put(dMessageTime.getTime(), bState);
									}
									for(var o=0; o < ht.values().length; o++){
										if(ht.values()[o] == true){
											theValue = true;
											break;
										}
									}
								}
							}

							theValue = (theValue==true)?1:0;
							FillCell(middle_cell,top_cell,bottom_cell,theValue,r,c,true);
							_vGroupStatus[(r - 1)] = theValue;
							_vStatusHistory[(r - 1)][0] = theValue;
							dId++;
						}
					}
				}

			}

				function ClearAll(){
					InitDiagram(false);
				}

						");
            // The parent's playDiagram result is passed to eval; the call is emitted only when
            // AutoStart is true, otherwise the function body is empty.
            code.Append("function AutoStart(){" + (_AutoStart ? "eval(parent.playDiagram());" : "") + "}");
            // In this mode the cells are created in the browser. InitDiagram(true) builds, for
            // each row and column, an entry [top, middle, bottom, text] in _vMatrix and appends
            // the images to the column groups; InitDiagram(false), reached through ClearAll,
            // reuses those elements and only resets images, texts, markers, status history and
            // current_cell. The cell loop body is split over the following appends, each emitted
            // only when its strip is shown.
            if (_OnTheFlyGeneration)
            {

                // The top margin is concatenated in as a number, so RowY starts at the first row's
                // top inside each column group.
                code.Append(@"
                var _vStatusHistory = null;
                var _vMatrix = null;
                var _vColumns = null;
                var _vColumnsX = null;
				var _bInitialized = null;
                var rowsTexts;
                function InitDiagram(firstinit)
                {
						//CLEAR MARKERS
						if (_vColumnsMarkers != null){
							for (ci = 0; ci < _vColumnsMarkers.length;ci++){
									marker = _vColumnsMarkers[ci];
									if (marker!=null){
										var column = _vColumns[ci];
										column.removeChild(marker);
										_vColumnsMarkers[ci]=null;
										var markerCounter = _vColumnsMarkersTexts[ci];
										_vColumnsMarkersTexts[ci]=null;
										column.removeChild(markerCounter);
									}
							}
						}
						//END CLEAR MARKERS
                    _vColumns = new Array(cells);
                    _vColumnsX = new Array(cells);
						_vColumnsMarkers = new Array(cells);//marker
						_vColumnsMarkersTexts = new Array(cells);//marker
						_dLastMessageTime = null;
						current_cell=1;
                    
                    if (firstinit){
							_vMatrix = new Array(rows);
							for (m = 0; m < _vMatrix.length; m++){
									_vMatrix[m] = new Array(cells);
									for (cm=0; cm < cells; cm++){
											_vMatrix[m][cm] = new Array(4);
											_vMatrix[m][cm][0] = null;
											_vMatrix[m][cm][1] = null;
											_vMatrix[m][cm][2] = null;
											_vMatrix[m][cm][3] = null;
									}
							}

                    }

                    _vStatusHistory = new Array(rows);
                    for (sh = 0; sh < _vStatusHistory.length; sh++){
                        _vStatusHistory[sh] = new Array(5);
                        _vStatusHistory[sh][0] = 0; //stato
                        _vStatusHistory[sh][1] = 0; //durata
						_vStatusHistory[sh][2] = 0; //attendibilità 1=si/0=no
                    }

                    var diagram = document.getElementById('diagram');
					//document.getElementById('r'+r+'t');                    
                    rowsTexts = new Array(rows);
                    for (r=0;r<rows;r++)
                    {
                        rowsTexts[r] = new Array(3);//index 0=textobject,1=last start, 2=lastend
                        rowsTexts[r][0] = document.getElementById('r'+(r+1)+'t');
						rowsTexts[r][0].firstChild.nodeValue='';
                        //alert('r'+(r+1)+'t');
                        rowsTexts[r][1] = null;
                        rowsTexts[r][2] = null; 
                    }

                    for (c=0;c<cells;c++){
                        var column = document.getElementById('Column_'+(c+1));
                        _vColumns[c] = document.getElementById('Column_'+(c+1));
                        _vColumnsX[c] = _vColumns[c].getAttribute('x');
                        var RowY = " + _TopSpace + @";
                        for (i=0;i<rows;i++)
                        {
							var cell = null;
							var CellID = null;
                ");

                // Top strip images get ids tcr_{row}_c_{column} and sit at the row top.
                if (_ShowHeader)
                {
                    code.Append(@"
                            //top cell
							if (firstinit){
								CellID = 'tcr_' + (i + 1) + '_c_' + (c + 1);
								cell = document.createElementNS(svgNS, 'image');
								cell.setAttribute('id',CellID);
								cell.setAttribute('x',0);
								cell.setAttribute('y',RowY);
								cell.setAttribute('width',{CellWidth});
								cell.setAttribute('height',{HeaderCellHeight});
								cell.setAttributeNS(xlinkNS,'class','mrc');
								cell.setAttribute('preserveAspectRatio','none');
								cell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/blank.gif');
								column.appendChild(cell);
								_vMatrix[i][c][0] = cell;
							}else{
								cell = _vMatrix[i][c][0];
								cell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/blank.gif');
							}
										
                ");
                
                }

                // Bottom strip y is the row top plus header, border, middle and border: 9+1+9+1 =
                // 20 pixels down in the default layout.
                if (_ShowBottom)
                {
                    code.Append(@"
                            //bottom cell
							if (firstinit){
								CellID = 'bcr_' + (i + 1) + '_c_' + (c + 1);
								cell = document.createElementNS(svgNS, 'image');
								cell.setAttribute('id',CellID);
								cell.setAttribute('x',0);
								cell.setAttribute('y',(RowY+{HeaderCellHeight}+{BorderWidth}+{MiddleCellHeight}+{BorderWidth}));
								cell.setAttribute('width',{CellWidth});
								cell.setAttribute('height',{BottomCellHeight});
								cell.setAttributeNS(xlinkNS,'class','mrc');
								cell.setAttribute('preserveAspectRatio','none');
								cell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/blank.gif');
								column.appendChild(cell);
								_vMatrix[i][c][2] = cell;
							}else{
								cell = _vMatrix[i][c][2];
								cell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/blank.gif');
							}
                            
                ");

                }

                // Middle cells are emitted in every mode. Lamp rows (type 1) start gray and
                // detector, input and output rows (types 2 to 4) start blank; rowstype is declared
                // later in the same script but exists as a global by the time InitDiagram runs
                // from the load handler.
                code.Append(@"
                            //middle cell
							if (firstinit){
								CellID = 'mcr_' + (i + 1) + '_c_' + (c + 1);
								cell = document.createElementNS(svgNS, 'image');
								cell.setAttribute('id',CellID);
								cell.setAttribute('x',0);
								cell.setAttribute('y',(RowY+{BorderWidth}+{HeaderCellHeight}) );
								cell.setAttribute('width',{CellWidth});
								cell.setAttribute('height',{MiddleCellHeight});
								cell.setAttributeNS(xlinkNS,'class','mrc');
								cell.setAttribute('preserveAspectRatio','none');
								column.appendChild(cell);
	                            _vMatrix[i][c][1] = cell;
							}else{
								cell = _vMatrix[i][c][1];
							}
							if (rowstype[i] == 1){
								cell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/gray.gif');
							}
							if (rowstype[i] == 2 || rowstype[i] == 3 || rowstype[i] == 4){
								cell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/blank.gif');
							}

                            //number
                ");

                // One text node per cell holds a duration number; it is slot 3 of the _vMatrix
                // entry and is emptied on reinitialisation.
                if (_ShowDisplayDuration)
                {
                    code.Append(@"
							if (firstinit){
								CellID = 'mcr_' + (i + 1) + '_cn_' + (c + 1);
								var newText = document.createElementNS(svgNS,'text');
								newText.setAttribute('id',CellID);
								newText.setAttribute('x',8);
								newText.setAttribute('y',(RowY+{BorderWidth}+{HeaderCellHeight}-3) );
								newText.setAttributeNS(null,'font-size','10px');
								newText.setAttributeNS(null,'text-anchor','middle');
								newText.setAttributeNS(null,'fill-opacity','1');		
								newText.setAttributeNS(null,'fill','black');
								var textNode = document.createTextNode('');
								newText.appendChild(textNode);
								column.appendChild(newText);
								_vMatrix[i][c][3] = newText;
							}else{
								var newText = _vMatrix[i][c][3];
								newText.firstChild.nodeValue = '';
							}
                    ");
                }
 
                // Closes the row and column loops and InitDiagram; each row steps down by the full
                // row height.
                code.Append(@"
                            RowY += ({RowHeight});
                        }

                    } 
                }
                ");
                
                // These replacements cover only the markup appended so far, which includes the
                // InitDiagram code; placeholders of these names appended after this point would
                // stay unreplaced in the output.
                code = code.Replace("{HeaderCellHeight}", _HeaderCellHeight.ToString());
                code = code.Replace("{MiddleCellHeight}", _MiddleCellHeight.ToString());
                code = code.Replace("{BottomCellHeight}", _BottomCellHeight.ToString());
                code = code.Replace("{CellWidth}", _CellWidth.ToString());
                code = code.Replace("{BorderWidth}", _BorderWidth.ToString());
                code = code.Replace("{RowHeight}", _RowHeight.ToString());
            }
            else
            {

                // In static mode the cells are already in the markup, so InitDiagram has nothing
                // to build.
                code.Append(@"
                function InitDiagram(){
                    var diagram = document.getElementById('diagram');

                }
                ");
            }

            // Row type codes for the client rowstype array: lamp 1, detector 2, input 3, output 4,
            // anything else 0. The checks are independent, so a later matching type overrides an
            // earlier one.
            ArrayList types = new ArrayList();

            
            foreach (CSVGGroupElement group in _Groups)
            {
                int type_j=0;
                if (group is CSVGLampGroup){
                    type_j=1;
                }
                if (group is CSVGDetectorGroup){
                    type_j=2;
                }
                if (group is CSVGInputGroup){
                    type_j=3;
                }
                if (group is CSVGOutputGroup){
                    type_j=4;
                }
                types.Add(type_j.ToString());
            }

            // Example: a lamp, a lamp, a detector and an output give "1,1,2,4".
            string arrTypes = string.Join(",", (string[])types.ToArray(typeof(string)));
                
            code.Append(@"
						var rowstype = new Array();");
            if (types.Count > 0){
                code.Append(@"
						rowstype = [" + arrTypes + "];");
            }

            // current_cell is the 1-based column written by the next DoMovement. SubtractCellIndex
            // steps back with wrap-around: with 60 cells, 3 minus 5 gives 58. DoMovement writes
            // the states into the current_cell column, shifts the columns one slot left, then
            // advances current_cell and wraps to 1 after cells. With checkForStates, a detector,
            // input or output row whose previous column recorded more than one reading takes the
            // last reading as its state.
            code.Append(@"
		        var cells = {Cols};
		        var rows = {Rows};
		        var current_cell = 1;

                function SubtractCellIndex(index,tosub){
                    if (tosub > index){
                        index = index+cells;
                    }
                    var ret = index-tosub;
                    return ret;
                    
                }

		        function DoMovement(checkForStates){
					//console.log('['+current_cell+']DoMovement', checkForStates);
					RemoveLastMarker();//marker
					var last_x = _vColumnsX[cells-1];
    				for(c=cells;c>0;c--){
						if (c==current_cell){
							for(r=1;r<=rows;r++){
								var state = _vGroupStatus[(r-1)];
								var last_status = _vStatusHistory[(r-1)][0];								
								if((rowstype[r - 1] == 2 || rowstype[r - 1] == 3 || rowstype[r - 1] == 4) && checkForStates)
								{
									var x = ((c-2)>= 0)? c-2: (cells + (c - 2));
									var ref = _vMatrix[(r-1)][x][4];
									if(null != ref){
										var ht = ref[1];
										if(ht.values().length > 1){
											var next_status = ((ht.values()[ht.values().length-1]) == true)?1:0;
											_vGroupStatus[(r-1)] = next_status;
											_vStatusHistory[(r-1)][0] = next_status;
											state = next_status;
											last_status = next_status;
											//console.log(current_cell, r-1,'Override',next_status, ht.values());
										}
									}
								}
								
								var changed = false;
								if (state!=last_status){
									changed = true;
            ");

                // For lamp rows, when a nonzero state ends and the reliability flag was set at the
                // previous change, the run length in columns goes into the text cell near the
                // run's middle: a change written at column 20 after a 6-column run puts it at
                // index 18 - 3 = 15, wrapping through SubtractCellIndex. The flag then becomes 1
                // when the state just left was nonzero and 0 when it was 0.
                if (_ShowDisplayDuration)
                {
                    code.Append(@"
								//display duration
								if ( (last_status!=0) && _vStatusHistory[(r-1)][2] == 1 && rowstype[r - 1] == 1){ //signal group only
									var duration = _vStatusHistory[(r-1)][1];
									var last_cell_index = c-2;
									last_cell_index = last_cell_index == -1 ? (cells-1) : last_cell_index;
									var middle_index = (Math.floor(duration/2));
									if ( middle_index > cells ){
										middle_index = (Math.floor(cells/2));
									}
									prev_cell_index = SubtractCellIndex(last_cell_index,middle_index);
									try{
										var prev_text_cell = _vMatrix[(r-1)][prev_cell_index][3];
										prev_text_cell.firstChild.nodeValue=_vStatusHistory[(r-1)][1];
									}catch(ex){
										//alert(prev_cell_index);
									}
								}
								if (last_status == 0){
									_vStatusHistory[(r-1)][2] = 0;
								}else{
									_vStatusHistory[(r-1)][2] = 1;
								}
								//end display duration
                ");
                }

                // On a change the new state becomes the last state and its length restarts at 1;
                // otherwise the length grows by one per move. For lamp rows with the flag set,
                // entering state 1 stores the current counter as the green start, leaving state 1
                // stores it as the green end, and DisplayGreenGate shows both in the row's r{n}t
                // label.
                code.Append(@"
								//update new status as last status
								_vStatusHistory[(r-1)][0] = state;
								_vStatusHistory[(r-1)][1] = 1;
								if (rowstype[r-1] == 1){//SIGNAL GROUP ONLY
									if (_vStatusHistory[(r-1)][2] == 1){//attendibile
											if (state==1){//green
												rowsTexts[(r-1)][1] = lastMarkerCounter;
												DisplayGreenGate(rowsTexts[(r-1)][0],rowsTexts[(r-1)][1],rowsTexts[(r-1)][2]);
											}else{
												if (last_status==1){
													rowsTexts[(r-1)][2] = lastMarkerCounter;
													DisplayGreenGate(rowsTexts[(r-1)][0],rowsTexts[(r-1)][1],rowsTexts[(r-1)][2]);
												}
											}
									}
								}
							}else{
								_vStatusHistory[(r-1)][1] = _vStatusHistory[(r-1)][1] + 1;
							}
							var top_cell = _vMatrix[(r-1)][(c-1)][0];
							var middle_cell = _vMatrix[(r-1)][(c-1)][1];
							var bottom_cell = _vMatrix[(r-1)][(c-1)][2];
							FillCell(middle_cell,top_cell,bottom_cell,state,r,c,changed);
            ");

                // Columns are reused cyclically, so the duration text left in the column being
                // rewritten is emptied.
                if (_ShowDisplayDuration)
                {
                    code.Append(@"
							var text_cell = _vMatrix[(r-1)][(c-1)][3];
							text_cell.firstChild.nodeValue='';
                ");
                }
                // The loop runs from the last column down, so column c-1's x is still the old
                // value when column c copies it; column 1 takes last_x, read before the loop.
                code.Append(@"
							}
						}
						var toshift = _vColumns[c-1];
						var prev=c-1;
						if (prev==0){
							prev=cells;
						}
						var new_x=0;
						if (prev == cells){
							new_x = last_x;
						}else{
							new_x = _vColumnsX[prev-1];
						} 
						if (toshift!=null){
							toshift.setAttribute('transform','translate('+new_x+',0)');
							_vColumnsX[c-1] = new_x;
						}
					}
    				//after, whe update the current cell for the iteration
					current_cell++;
					if (current_cell>cells){
						current_cell=1;
					}
				}
            ");

            // DisplayGreenGate pads the start counter on the left and the end counter on the right
            // to three characters: 7 and 42 become "  7-42 ", and a missing value shows as three
            // spaces. FillCell starts with no images and zero offsets; the branches appended next
            // fill them in.
            code.Append(@"

						var STR_PAD_LEFT = 1;
						var STR_PAD_RIGHT = 2;
						var STR_PAD_BOTH = 3;

						function pad(str, len, pad, dir) {
						 
							if (typeof(len) == 'undefined') { var len = 0; }
							if (typeof(pad) == 'undefined') { var pad = ' '; }
							if (typeof(dir) == 'undefined') { var dir = STR_PAD_RIGHT; }
						 
							if (len + 1 >= str.length) {
						 
								switch (dir){
						 
									case STR_PAD_LEFT:
											str = Array(len + 1 - str.length).join(pad) + str;
										break;
						 
									case STR_PAD_BOTH:
											var right = Math.ceil((padlen = len - str.length) / 2);
											var left = padlen - right;
											str = Array(left+1).join(pad) + str + Array(right+1).join(pad);
										break;
						 
									default:
											str = str + Array(len + 1 - str.length).join(pad);
										break;
						 
								} // switch
						 
							}
						 
							return str;
						 
						}

						function DisplayGreenGate(cell,duration1,duration2){
							var f1 = (duration1==null) ? '' : duration1;
							var f2 = (duration2==null) ? '' : duration2;
							f1 = pad(f1.toString(),3,' ',STR_PAD_LEFT);
							f2 = pad(f2.toString(),3,' ',STR_PAD_RIGHT);
							cell.firstChild.nodeValue = f1 + '-' + f2;
						}

		        function FillCell(mcell,tcell,bcell,state,rc,cc,changed){

                    var _TOP_IMAGE = null;
                    var _CENTER_IMAGE = null;
                    var _BOTTOM_IMAGE = null;
                    var _TOP_IMAGE_X = 0;
                    var _BOTTOM_IMAGE_X = 0;

			        
                    ");

                // Each style becomes one if-branch matching its status and row type and setting
                // the center image, an alternative center image on change when the middle mode is
                // "onchangeshowdifferent", top and bottom images with "always" or, with
                // "onchangeonly", only on change, plus the image x offsets. Style values are
                // copied into the script text as they are, so status, type and offsets must be
                // valid JavaScript literals and image names must not contain apostrophes. When
                // several styles match, each runs in order and the last assignment stands.
                for (int i = 0; i < _Styles.Length; i++)
                {
                    string[] style = _Styles[i];
                    
                    code.Append(@"
				        if (state == " + style[10] + @" && rowstype[rc-1] == " + style[9] + "){//" + style[3] + @"
                            _CENTER_IMAGE='" + style[1] + @"';
                            "
                            + ((style[6].Length>0) ?
                                ((style[5]=="onchangeshowdifferent") ? "_CENTER_IMAGE= changed ? '" + style[6] + @"' : _CENTER_IMAGE;" : "") 
                            : "")
                            + @"
                            "
                            + ((style[2].Length>0) ?
                                (style[4] == "always" ? "_BOTTOM_IMAGE='" + style[2] + @"';" : "")
                            : "")
                            + @"
                            "
                            + ((style[2].Length > 0) ?
                                ((style[4] == "onchangeonly" ? "_BOTTOM_IMAGE = changed ? '" + style[2] + @"' : null;" : ""))
                            : "")
                            + @"
                            "
                            + ((style[0].Length > 0) ?
                                ((style[4] == "always" ? "_TOP_IMAGE='" + style[0] + @"';" : ""))
                            : "")
                            + @"
                            "
                            + ((style[0].Length > 0) ?
                                ((style[4] == "onchangeonly" ? "_TOP_IMAGE = changed ? '" + style[0] + @"' : null;" : ""))
                            : "")
                            + @"
                            "
                            + ((style[7].Length>0) ?
                                "_TOP_IMAGE_X = " + style[7] + @";"
                            : "")
                            + @"
                            "
                            + ((style[8].Length>0) ?
                                "_BOTTOM_IMAGE_X = " + style[8] + @";"
                            : "")
                            + @"
							}
                ".Trim());
                }
                
                code.Append(@"
            ");
            // Without a chosen top image the strip shows blank.gif; the x offset is only updated
            // when an image is chosen, so a blank keeps the previous offset.
            if (_ShowHeader)
                {
                    code.Append(@"
                        
                        if (_TOP_IMAGE!=null){
                            tcell.setAttribute('x',_TOP_IMAGE_X);
                        }else{
                            _TOP_IMAGE='blank.gif';
                        }
                        tcell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/'+_TOP_IMAGE);
                ");

            }
            if (_ShowBottom)
            {
                code.Append(@"
                        
                        if (_BOTTOM_IMAGE!=null){
                            bcell.setAttribute('x',_BOTTOM_IMAGE_X);
                        }else{
                            _BOTTOM_IMAGE='blank.gif';
                        }
                        bcell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/'+_BOTTOM_IMAGE);
                ");

            }

            // The center image is set on every FillCell call, whichever branch matched.
            code.Append(@"
                mcell.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"/Img/'+_CENTER_IMAGE);
            ");
         
            // Closes FillCell, the CDATA section and the script element opened before
            // MessageComing.
            code.Append(@"
		        }
            ]]> 
	        </script>
            ");

            /* timeline */
            code.Append(@"
            <g id='timeline'>
            ");
            int xpos = 0;
            string line = "";
            int steptime;
            // Grid spacing in columns: every 50 in magnified mode, every 10 for a midsecond or
            // tenthsecond ratio, otherwise every 5.
            if (_Magnified)
            {
                steptime = 50;
            }
            else if (_MagnifierRatio != enmManifierRation.second)
            {
                steptime = 10;
            }
            else
            {
                steptime = 5;
            }
            // The loop runs to _Cols inclusive so a line can fall on the right edge: 60 columns of
            // 14 pixels with a step of 5 give 13 lines at x 0, 70, ... 840.
            for (int i = 0; i <= _Cols; i++)
            {
                if (i % steptime == 0)
                {
                    // Lines span the rows only, from the top margin down to the start of the
                    // bottom margin.
                    line = @"
                    <line x1='{TimeLineX}' y1='" + _TopSpace + "' x2='{TimeLineX}' y2='" + (_ViewBoxHeight - _BottomSpace) + @"' class='timeline'/>
                    ";
                    line = line.Replace("{TimeLineX}", xpos.ToString());

                    code.Append(line);
                }

                xpos += _CellWidth + _CellSpace;
            }
            code.Append(@"
            </g>
            ");

            /* end timeline */

            /* Group description */
            code.Append(@"
            <g id='graph'>
            ");
            string row = "";

            // RowY tracks the top of each row's middle strip, one header height below the row top.
            int RowY = _TopSpace + _HeaderCellHeight;

            // rowi counts every group, so the r{n}t id written for a row matches its 1-based
            // position in _Groups and in the script's rows.
            int rowi = 0;
            foreach (CSVGGroupElement group in _Groups)
            {
                // Lamp rows get a dark bar as tall as the middle strip with its two borders, 11
                // pixels by default, behind the cells; the description sits in the margin right of
                // the columns, and the empty r{n}t text receives the green start-end counters from
                // the script. {DiagramWidth} is resolved at the end.
                if (group is CSVGLampGroup)
                {
                    row = "<g>";
                    // The title child gives the row group a tooltip.
                    row = row + "<title>" + SecurityElement.Escape(group.Tooltip) + "</title>";
                    row += "<rect x='0' y='{RowY}' width='{DiagramWidth}' height='{H}' class='mr'/>";
                    row += "<text x='{RowXText}' y='{RowYText}' font-family='Verdana' font-size='9'>{I}</text>";
                    row += "<text id='r" + (rowi + 1) + "t' x='{RowXText}' y='{RowYText2}' font-family='Verdana' font-size='8'  fill='green'></text>";
                    row = row.Replace("{RowY}", RowY.ToString());
                    row = row.Replace("{RowYText}", (RowY + 9).ToString());
                    row = row.Replace("{RowYText2}", (RowY + 24).ToString());
                    row = row.Replace("{RowXText}", (_ViewBoxInnerWidth + 5).ToString());
                    row = row.Replace("{I}", SecurityElement.Escape(group.Description));
                    row = row.Replace("{H}", (_BorderWidth + _MiddleCellHeight + _BorderWidth).ToString());

                    RowY += _RowHeight;
                    row += "</g>";
                    code.Append(row);
                }

                // Detector rows, like input and output rows below, get a 1-pixel line at the
                // bottom edge of the middle strip instead of a bar.
                if (group is CSVGDetectorGroup)
                {
                    row = "<g>";
                    row = row + "<title>" + SecurityElement.Escape(group.Tooltip) + "</title>";
                    row += "<rect x='0' y='{RowY}' width='{DiagramWidth}' height='{H}' class='mr'/>";
                    row += "<text x='{RowXText}' y='{RowYText}' font-family='Verdana' font-size='9'>{I}</text>";
                    row += "<text id='r" + (rowi + 1) + "t' x='{RowXText}' y='{RowYText2}' font-family='Verdana' font-size='8'  fill='green'></text>";
                    // Example: with a middle strip of 9 and borders of 1 the line is 10 pixels
                    // below RowY.
                    row = row.Replace("{RowY}", (RowY + (_BorderWidth + _MiddleCellHeight + _BorderWidth) - 1).ToString());
                    row = row.Replace("{RowYText}", (RowY + 9).ToString());
                    row = row.Replace("{RowYText2}", (RowY + 24).ToString());
                    row = row.Replace("{RowXText}", (_ViewBoxInnerWidth + 5).ToString());
                    row = row.Replace("{I}", SecurityElement.Escape(group.Description));
                    row = row.Replace("{H}", (1).ToString());
                    RowY += _RowHeight;
                    row += "</g>";
                    code.Append(row);
                }

                if (group is CSVGInputGroup)
                {
                    row = "<g>";
                    row = row + "<title>" + SecurityElement.Escape(group.Tooltip) + "</title>";
                    row += "<rect x='0' y='{RowY}' width='{DiagramWidth}' height='{H}' class='mr'/>";
                    row += "<text x='{RowXText}' y='{RowYText}' font-family='Verdana' font-size='9'>{I}</text>";
                    row += "<text id='r" + (rowi + 1) + "t' x='{RowXText}' y='{RowYText2}' font-family='Verdana' font-size='8'  fill='green'></text>";
                    row = row.Replace("{RowY}", (RowY + (_BorderWidth + _MiddleCellHeight + _BorderWidth) - 1).ToString());
                    row = row.Replace("{RowYText}", (RowY + 9).ToString());
                    row = row.Replace("{RowYText2}", (RowY + 24).ToString());
                    row = row.Replace("{RowXText}", (_ViewBoxInnerWidth + 5).ToString());
                    row = row.Replace("{I}", SecurityElement.Escape(group.Description));
                    row = row.Replace("{H}", (1).ToString());
                    RowY += _RowHeight;
                    row += "</g>";
                    code.Append(row);
                }

                if (group is CSVGOutputGroup)
                {
                    row = "<g>";
                    row = row + "<title>" + SecurityElement.Escape(group.Tooltip) + "</title>";
                    row += "<rect x='0' y='{RowY}' width='{DiagramWidth}' height='{H}' class='mr'/>";
                    row += "<text x='{RowXText}' y='{RowYText}' font-family='Verdana' font-size='9'>{I}</text>";
                    row += "<text id='r" + (rowi + 1) + "t' x='{RowXText}' y='{RowYText2}' font-family='Verdana' font-size='8'  fill='green'></text>";
                    row = row.Replace("{RowY}", (RowY + (_BorderWidth + _MiddleCellHeight + _BorderWidth) - 1).ToString());
                    row = row.Replace("{RowYText}", (RowY + 9).ToString());
                    row = row.Replace("{RowYText2}", (RowY + 24).ToString());
                    row = row.Replace("{RowXText}", (_ViewBoxInnerWidth + 5).ToString());
                    row = row.Replace("{I}", SecurityElement.Escape(group.Description));
                    row = row.Replace("{H}", (1).ToString());
                    RowY += _RowHeight;
                    row += "</g>";
                    code.Append(row);
                }

                rowi++;
            }
            /* End group description */

            int[][] actual_status = new int[_Groups.Count][];
            // Per-row arrays filled below only in static mode: actual_status holds the status
            // shown in each column and durations the run length in seconds, stored at the column
            // where a run starts.
            decimal[][] durations = new decimal[_Groups.Count][];
            bool[][] changed_status = new bool[_Groups.Count][];


            // Rounded up to whole seconds, then converted to columns. Example: 90.2 s gives 91; at
            // tenthsecond that is 910; at midsecond 182. The per-row arrays have this length + 1,
            // and never fewer than _Cols + 1.
            int total_interval_seconds = (int)Math.Ceiling(EndTime.Subtract(StartTime).TotalSeconds);
            if (_Magnified || _MagnifierRatio==enmManifierRation.tenthsecond){
                total_interval_seconds = total_interval_seconds * 10;
            }else if (_MagnifierRatio==enmManifierRation.midsecond){
                total_interval_seconds = total_interval_seconds * 2;
            }

            // Static bucketing: each state change of a group is placed in a column, the status is
            // copied from that column to the end of the row so later changes overwrite it, and the
            // length of the run that just ended is stored in durations at the column where it
            // started.
            if (!_OnTheFlyGeneration)
            {
                for (int i = 0; i < _Groups.Count; i++)
                {
                    CSVGGroupElement cgg = (CSVGGroupElement)_Groups[i];
                    ArrayList signals_state = ((CSVGGroupElement)_Groups[i]).SignalStates;
                    List<int> durate = new List<int>();
                    List<int> states = new List<int>();
                    // Arrays have at least _Cols + 1 entries so the column loop and the duration
                    // search, which can reach index _Cols, stay in range when the interval is
                    // shorter than the diagram.
                    actual_status[i] = new int[Math.Max(total_interval_seconds, _Cols) + 1];
                    durations[i] = new decimal[Math.Max(total_interval_seconds, _Cols) + 1];
                    changed_status[i] = new bool[Math.Max(total_interval_seconds, _Cols) + 1];
                    // Start of the previous run in seconds from StartTime with one decimal, and
                    // its status; -1 before the first change.
                    decimal last_time = 0;
                    int last_status = -1;
                    for (int j = 0; j < signals_state.Count; j++)
                    {
                        Hashtable sigs = (Hashtable)signals_state[j];
                        // Here "time" must hold a DateTime and "status" a boxed int; other types
                        // make these casts throw.
                        DateTime current_dt = (DateTime)sigs["time"];
                        int current_status = (int)sigs["status"];
                        // Previous run's start in column units, truncated: 12.7 s gives 12 for
                        // second, 25 for midsecond and 127 for tenthsecond. It follows
                        // _MagnifierRatio only, not _Magnified.
                        int truncated_decimal = (int)(_MagnifierRatio == enmManifierRation.second ? last_time : _MagnifierRatio==enmManifierRation.midsecond ? last_time * 2 : last_time * 10);
                        int corrent_col;
                        int count_in=-1;
                        if (_Magnified || _MagnifierRatio==enmManifierRation.tenthsecond)
                        {
                            // Column of this change, rounded: 12.34 s gives 123 in tenths, 25 in
                            // half seconds (24.68) and 12 in seconds.
                            corrent_col = (int)Math.Round(current_dt.Subtract(StartTime).TotalMilliseconds / 100);
                        }
                        else if (_MagnifierRatio == enmManifierRation.midsecond)
                        {
                            corrent_col = (int)Math.Round(current_dt.Subtract(StartTime).TotalMilliseconds / 500);
                        }
                        else {
                            corrent_col = (int)Math.Round(current_dt.Subtract(StartTime).TotalSeconds);
                        }
                        // 12.34 s becomes 12.3.
                        decimal current_time = (decimal)Math.Round((current_dt.Subtract(StartTime).TotalMilliseconds / 1000), 1);
                        // A change before StartTime has a negative column, so the guard skips the
                        // negative indices and the status still covers the row from column 0.
                        for (int k = corrent_col; k <= total_interval_seconds; k++)
                        {
                            if (k >= 0 && k <= total_interval_seconds)
                            {
                                actual_status[i][k] = current_status;
                            }
                        }

                        // The ended run's length is stored at its start column; for a run from
                        // 12.7 s to 20.3 s in second mode, durations[12] becomes 7.6.
                        if (corrent_col >= 0 && truncated_decimal <= total_interval_seconds)
                        {
                            if (corrent_col <= total_interval_seconds)
                            {
                                changed_status[i][corrent_col] = true;
                                if (durations[i][corrent_col] == 0 && truncated_decimal >= 0)
                                {
                                    durations[i][truncated_decimal] = current_time - last_time;
                                }
                            }
                            else
                            {
                                if (truncated_decimal >= 0)
                                {
                                    durations[i][truncated_decimal] = current_time - last_time;
                                }
                            }

                            // For whole and half seconds, several changes can share a column;
                            // durate and states collect, in tenths of a second, how long each
                            // status occupied the column of the previous change. In second mode, a
                            // run from 12.3 s to 15.0 s adds (13 - 12.3) x 10 = 7 tenths to column
                            // 12; for midsecond the truncated value is halved back to seconds
                            // before the subtraction.
                            if (_MagnifierRatio==enmManifierRation.second || _MagnifierRatio == enmManifierRation.midsecond)
                            {
                                if (truncated_decimal == corrent_col)
                                {
                                    count_in = (int)((current_time - last_time) * 10);
                                }
                                else
                                {
                                    count_in = (int)((((decimal)((_MagnifierRatio == enmManifierRation.second ? truncated_decimal : truncated_decimal / 2)+1) - last_time) * 10));
                                }
                                // In half-second columns, tenths past the half are counted from
                                // the half: 8 becomes 3.
                                if (_MagnifierRatio == enmManifierRation.midsecond && count_in > 5)
                                {
                                    count_in = count_in - 5;
                                }
                                durate.Add(count_in);
                                states.Add(last_status);

                                // When this change leaves the previous column, the status with the
                                // longest share wins it; on equal shares the later one wins
                                // because of >=. For shares 7 and 3 of statuses 1 and 2, status 1
                                // is shown. If the winner is not the most recent status, the
                                // duration stored there moves one column right and the column's
                                // own duration becomes the winner's share in seconds, or 0 when
                                // the first status simply continues the previous column.
                                if (truncated_decimal != corrent_col)
                                {
                                    int max = 0;
                                    int max_i = 0;
                                    for (int k = 0; k < states.Count; k++)
                                    {
                                        if (durate.ElementAt(k) >= max)
                                        {
                                            max = durate.ElementAt(k);
                                            max_i = k;
                                        }
                                    }
                                    if (truncated_decimal >= 0)
                                    {
                                        actual_status[i][truncated_decimal] = states.ElementAt(max_i);
                                        if (max_i != states.Count - 1)
                                        {
                                            if (truncated_decimal < total_interval_seconds)
                                                durations[i][truncated_decimal+1] = durations[i][truncated_decimal];
                                            if (max_i == 0 && truncated_decimal > 0 && actual_status[i][truncated_decimal] == actual_status[i][truncated_decimal - 1])
                                                durations[i][truncated_decimal] = 0;
                                            else
                                                durations[i][truncated_decimal] = (decimal)max / 10;
                                        }

                                    }
                                    // The lists restart with the part of the current second
                                    // already elapsed under the old status: a change at 15.4 s
                                    // adds 4 tenths for last_status, which is updated only after
                                    // this block.
                                    durate.Clear();
                                    states.Clear();
                                    count_in = (int)((current_time - (int)current_time) * 10);
                                    if (count_in > 0)
                                    {
                                        if (_MagnifierRatio == enmManifierRation.midsecond && count_in > 5)
                                        {
                                            count_in = count_in - 5;
                                        }
                                        durate.Add(count_in);
                                        states.Add(last_status);
                                    }
                                }
                            }
                        }
                        last_time = current_time;
                        last_status = current_status;
                    }

                }
            }

            // A cycle inside the interval gets the column of its whole seconds since StartTime,
            // doubled for midsecond and multiplied by 10 for tenthsecond; cycles outside get -1,
            // which matches no column.
            if (!_OnTheFlyGeneration && _WorkingCounterCycles.Count > 0)
            {
                foreach (CSVGWorkingCounterCycle workingcountercycle in _WorkingCounterCycles)
                {
                    if (workingcountercycle.Data >= StartTime
                        && workingcountercycle.Data <= EndTime)
                    {
                        workingcountercycle.col = (int)workingcountercycle.Data.Subtract(StartTime).TotalSeconds;
                        if (_MagnifierRatio == enmManifierRation.midsecond)
                        {
                            workingcountercycle.col = workingcountercycle.col * 2;
                        }
                        else if (_MagnifierRatio == enmManifierRation.tenthsecond)
                        {
                            workingcountercycle.col = workingcountercycle.col * 10;
                        }
                    }
                    else
                    {
                        workingcountercycle.col = -1;
                    }
                }
            }

            /* building columns */
            int ColumnX = 0;
            // Each column is a group with id Column_{n}, 1-based, carrying its x both as an
            // attribute and as a translate, which DoMovement reads and rewrites.
            for (int c = 0; c < _Cols; c++)
            {
                string col = "";

                col = @"
                <g id='{ColumnID}' x='{ColumnX}' transform='translate({ColumnX},0)'>";

                if (!_OnTheFlyGeneration && _WorkingCounterCycles.Count>0)
                {
                    // Only the first cycle with this column is drawn. Marker ids use the 0-based
                    // column, the same numbering AddMarker uses in the script.
                    CSVGWorkingCounterCycle wcc = _WorkingCounterCycles.Where(f => f.col == c).FirstOrDefault();
                    if (wcc != null)
                    {
                        col = col + "<line id='marker_" + c + "' x1='0' y1='" + _TopSpace.ToString() + "' x2='0' y2='" + (_ViewBoxHeight - _BottomSpace) + "' class='timeline2'/>";
                        col = col + "<text id='markertext_" + c + "' x='0' y='" + (_TopSpace).ToString() + "' font-size='10px' text-anchor='end' fill-opacity='1' fill='blue'>" + wcc.Counter + "</text>";
                    }
                }

                string ColumnID = "Column_" + (c + 1);
                col = col.Replace("{ColumnID}", ColumnID);
                col = col.Replace("{ColumnX}", ColumnX.ToString());

                int CellY = _TopSpace;
                for (int j = 0; j < _Groups.Count; j++)
                {
                    CSVGGroupElement grp = (CSVGGroupElement)_Groups[j];
                    if (!_OnTheFlyGeneration)
                    {
                        string cel = "";
                        string cellid = "";

 
                        // Every status that occurs in a row needs a style for the row's type,
                        // since getStylesForStatus returns an empty array otherwise and the index
                        // accesses below would throw.
                        int actual = actual_status[j][c];
                        
                        string[] stl = getStylesForStatus(grp,actual);

                        // A cell counts as changed when a run starts in it, judged by a nonzero
                        // stored duration.
                        bool changed_status_current_cell = durations[j][c] != 0;
                        string image_display_mode = stl[4];


                        if (_ShowHeader)
                        {
                            // The style's x offset is scaled by the same percentage as the cell
                            // width: 8 at 90 percent becomes 7; outside the column-count branch
                            // the percentage is 100.
                            int _TopImageXPosition = stl[7].Length > 0 ? int.Parse(stl[7]) : 0;
                            _TopImageXPosition=Scale(_TopImageXPosition,_CellScalePercent);
                            string _TopImageFile = stl[0].Length>0 ? stl[0] : "blank.gif";
                            cellid = "tcr_" + (j + 1) + "_c_" + (c + 1);
                            cel = "<image id='{CellID}' x='" + _TopImageXPosition.ToString() + "' y='{CellY}' width='{CellWidth}' height='{CellHeight}' class='mrc' xlink:href='" + _Path + "/Img/" + _TopImageFile + "' preserveAspectRatio='none'/>";
                            cel = cel.Replace("{CellID}", cellid);
                            cel = cel.Replace("{CellWidth}", _CellWidth.ToString());
                            cel = cel.Replace("{CellHeight}", _HeaderCellHeight.ToString());
                            cel = cel.Replace("{CellY}", CellY.ToString());
                            // In other modes the image is left out entirely rather than drawn
                            // blank.
                            if ((image_display_mode == "onchangeonly" && changed_status_current_cell) || image_display_mode=="always"){
                                col = col + cel;
                            }
                                
                        }

                        if (_ShowBottom)
                        {
                            int _BottomImageXPosition = stl[8].Length > 0 ? int.Parse(stl[8]) : 0;
                            _BottomImageXPosition=Scale(_BottomImageXPosition,_CellScalePercent);
                            cellid = "bcr_" + (j + 1) + "_c_" + (c + 1);
                            string _BottomImageFile = stl[2].Length>0 ? stl[2] : "blank.gif";
                            cel = "<image id='{CellID}' x='" + _BottomImageXPosition.ToString() + "' y='{CellY}' width='{CellWidth}' height='{CellHeight}' class='mrc' xlink:href='" + _Path + "/Img/"+_BottomImageFile+"' preserveAspectRatio='none'/>";
                            cel = cel.Replace("{CellID}", cellid);
                            cel = cel.Replace("{CellWidth}", _CellWidth.ToString());
                            cel = cel.Replace("{CellHeight}", _HeaderCellHeight.ToString());
                            // Placed below the middle strip: row top plus 9+1+9+1 = 20 in the
                            // default layout.
                            cel = cel.Replace("{CellY}", (CellY + _HeaderCellHeight + _BorderWidth + _MiddleCellHeight + _BorderWidth).ToString());
                            if ((image_display_mode == "onchangeonly" && changed_status_current_cell) || image_display_mode == "always"){
                                col = col + cel;
                            }
                        }

                        string _MiddleImageFile = stl[1];
                        string _MiddleModeChange = stl[5];
                        string _MiddleModeChangeImage = stl[6];
                        // The alternative middle image replaces the normal one only in a cell
                        // where a run starts and the middle mode is "onchangeshowdifferent".
                        _MiddleImageFile = _MiddleModeChange == "onchangeshowdifferent" & changed_status_current_cell ? _MiddleModeChangeImage : _MiddleImageFile;
                        
                        cellid = "mcr_" + (j + 1) + "_c_" + (c + 1);
                        cel = "<image id='{CellID}' x='0' y='{CellY}' width='{CellWidth}' height='{CellHeight}' class='mrc' xlink:href='" + _Path + "/Img/" + _MiddleImageFile + "' preserveAspectRatio='none'/>";
                        cel = cel.Replace("{CellID}", cellid);
                        cel = cel.Replace("{CellWidth}", _CellWidth.ToString());
                        cel = cel.Replace("{CellHeight}", _MiddleCellHeight.ToString());
                        cel = cel.Replace("{CellY}", (CellY + _HeaderCellHeight + _BorderWidth).ToString());
                        col += cel;

                        // The duration number is drawn once per run, in the column at the run's
                        // start plus the offset from CalcMiddleDuration. The search first finds
                        // the next run start at or after c; if c is not where that number belongs,
                        // it looks back for the run containing c. If no start follows, the search
                        // stops at index _Cols, which exists in the arrays.
                        if (_ShowDisplayDuration)
                        {
                            //mostra durata stato sopra la cella del gruppo
                            int duration_cycles = 0;
                            bool start_displaying = false;
                            duration_cycles = c;
                            for (; duration_cycles < _Cols; duration_cycles++)
                            {
                                if (durations[j][duration_cycles] != 0)
                                {
                                    start_displaying = true; //da adesso si puo visualizzare la durata
                                    break;
                                }
                            }

                            decimal tmp_duration = durations[j][duration_cycles];
                            int middle_duration = CalcMiddleDuration(_MagnifierRatio, tmp_duration);
                            bool shownumber = false;
                            // This holds only when the run starts at c and its offset is 0.
                            if ((duration_cycles + middle_duration == c && middle_duration>=0) & start_displaying)
                            {
                                shownumber = true;
                            }
                            else if (duration_cycles == c && middle_duration < 0 && duration_cycles < total_interval_seconds && durations[j][duration_cycles + 1] == 0)
                            {
                                //Cerca dopo il punto
                                for (int ji = duration_cycles+1; ji < durations[j].Length; ji++)
                                {
                                    // A run too short to centre (offset -1) is numbered at its own
                                    // start when the next column starts no run and either a later
                                    // column holds a positive duration or the run lasts more than
                                    // a second.
                                    if (durations[j][ji] > 0)
                                    {
                                        shownumber = true;
                                    }
                                }
                                if (!shownumber && tmp_duration > 1)
                                {
                                    shownumber = true;
                                }
                            }
                            else
                            {
                                // Otherwise c lies inside an earlier run: step back to the nearest
                                // start before the one found and show the number if that run's
                                // middle column is c.
                                duration_cycles--;
                                for (; duration_cycles >= 0; duration_cycles--)
                                {
                                    if (durations[j][duration_cycles] != 0)
                                    {
                                        tmp_duration = durations[j][duration_cycles];
                                        middle_duration = CalcMiddleDuration(_MagnifierRatio, tmp_duration);
                                        if (duration_cycles + middle_duration == c)
                                        {
                                            shownumber = true;
                                        }
                                        break;
                                    }
                                }
                            }
                            // Duration numbers are shown for lamp rows only, and below also not
                            // for status 0.
                            if ((grp is CSVGDetectorGroup || grp is CSVGInputGroup || grp is CSVGOutputGroup))
                            {
                                shownumber = false;
                            }
                            if (shownumber && actual != 0)
                            {
                                cellid = "mcr_" + (j + 1) + "_cn_" + (c + 1);
                                // Whole durations print without decimals by going through int: 7.0
                                // prints as 7, while 7.6 stays 7.6 with the current culture's
                                // decimal separator.
                                cel = "<text id='{CellID}' x='6' y='{CellY}' font-size='10px' text-anchor='middle' fill-opacity='1' fill='black'>" + (((tmp_duration % 1) == 0 ? (decimal)(int)tmp_duration : tmp_duration)).ToString() + "</text>";
                                cel = cel.Replace("{CellID}", cellid);
                                cel = cel.Replace("{CellY}", (CellY + _HeaderCellHeight + _BorderWidth - 3).ToString());
                                col = col + cel;
                            }
                        }
                    }

                    CellY = CellY + _RowHeight;
                }

                col += @"
                </g>
                ";

                // The rectangle occupies the same slot as the last column; since it comes earlier
                // in document order, the cells later created inside that column's group draw on
                // top of it.
                if ((c + 1 >= _Cols) && _OnTheFlyGeneration)
                {
                    //paint a rectangle over the last column for make a column distinction                
                    code.Append("<rect x='" + ColumnX + "' y='0' width='" + _CellWidth + "' height='" + (ViewBoxHeight - _BottomSpace) + "' style=' fill:url(#BackGradient);fill-opacity:0.5;'/>");
                }


                ColumnX = ColumnX + _CellWidth + _CellSpace;

                code.Append(col);
            }


            /* closing columns */
            code.Append(@"
            </g>
            ");

            // Logo and ruler come after the columns so they draw on top of them.
            code.Append(GetLogo());

			// Ruler markup is inserted as it is and has to be a well-formed SVG fragment.
			if (_Ruler!=""){
				code.Append(_Ruler);
			}
			
            code.Append(@"
            </svg>");
            // The last replacements run over the entire document, including the script
            // ({ViewBoxHeight} in AddMarker, {Cols} and {Rows}) and the row bars ({DiagramWidth}).
            code = code.Replace("{DiagramWidth}", _ViewBoxInnerWidth.ToString());
            code = code.Replace("{ViewBoxWidth}", _ViewBoxWidth.ToString());
            code = code.Replace("{ViewBoxHeight}", _ViewBoxHeight.ToString());
            code = code.Replace("{Rows}", _Groups.Count.ToString());
            code = code.Replace("{Cols}", _Cols.ToString());
            // Parsing throws XmlException if any unescaped value, such as Path, a style image name
            // or the ruler, breaks well-formedness.
            xml.LoadXml(code.ToString());
            return xml;
        }

        /// <summary>
        /// Returns how many columns after a run's start its duration number goes, leaving room for
        /// the label: one column for whole numbers, two with a decimal part and one more from 10
        /// up, subtracted from the run length in columns and halved. Second mode, 7.0 s: (7 - 1) /
        /// 2 = 3; 12.5 s: (12 - 3) / 2 = 4; tenthsecond, 2.5 s: (25 - 2) / 2 = 11. A run shorter
        /// than that room, like 0.6 s in second mode, gives -1.
        /// </summary>
        private int CalcMiddleDuration(enmManifierRation MagnifierRatio, decimal aduration)
        {
            int truncated = (int)aduration;

            int row_to_locate = 1;
            if (truncated < aduration)
            {
                row_to_locate = 2;
            }

            if (aduration >= 10)
                row_to_locate++;

            int current_duration_in_decimal = 1;
            switch (MagnifierRatio)
            {
                case enmManifierRation.second:
                    current_duration_in_decimal = truncated;
                    break;
                case enmManifierRation.midsecond:
                    current_duration_in_decimal = (int)(aduration*2);
                    break;
                case enmManifierRation.tenthsecond:
                    current_duration_in_decimal = (int)(aduration * 10);
                    break;
            }

            if (current_duration_in_decimal >= row_to_locate)
            {
                return (current_duration_in_decimal - row_to_locate) / 2;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Reads the style table from the configuration file. Setting XmlResolver to null stops the
        /// loader from fetching external entities or DTDs the file may reference.
        /// </summary>
        private void LoadStyles(string ConfigurationFile)
        {
            XmlDocument XML = new XmlDocument();
            XML.XmlResolver = null;

            /* Carico layout grafica */
            try
            {
                XML.Load(ConfigurationFile);

                // Only item elements directly under a root named styles are read; missing
                // attributes become empty strings.
                XmlNodeList itemsNodes = XML.SelectNodes("/styles/item");
                _Styles=new string[itemsNodes.Count][];
                int qt=0;
                foreach (XmlNode item in itemsNodes)
                {
					// The order here defines the indexes used by the FillCell generation and by
					// getStylesForStatus.
					string[] row = new string[] {
						item.Attributes["top-image"]!=null?item.Attributes["top-image"].Value:"",
						item.Attributes["middle-image"]!=null?item.Attributes["middle-image"].Value:"",
						item.Attributes["bottom-image"]!=null?item.Attributes["bottom-image"].Value:"",
						item.Attributes["description"]!=null?item.Attributes["description"].Value:"",
						item.Attributes["top-and-bottom-mode"]!=null?item.Attributes["top-and-bottom-mode"].Value:"",
						item.Attributes["middle-mode"]!=null?item.Attributes["middle-mode"].Value:"",
						item.Attributes["middle-onchange-image"]!=null?item.Attributes["middle-onchange-image"].Value:"",
						item.Attributes["top-image-x"]!=null?item.Attributes["top-image-x"].Value:"",
						item.Attributes["bottom-image-x"]!=null?item.Attributes["bottom-image-x"].Value:"",
						item.Attributes["type"]!=null?item.Attributes["type"].Value:"",
						item.Attributes["status"]!=null?item.Attributes["status"].Value:""
						};
					_Styles[qt] = row;                    
                    qt++;
                }
            }
            catch (Exception ex)
            {
                // Load or parse errors are only written to the console, and _Styles keeps whatever
                // it held before (no styles at first).
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Finds the first style whose type and status equal the group's code and the given status.
        /// Codes here differ from the script's: lamp is 1, detector, input and output all map to 2,
        /// anything else 0. Type and status of each entry checked go through int.Parse, so an empty
        /// or non-numeric value there throws FormatException. Without a match it returns an empty
        /// array.
        /// </summary>
        private string[] getStylesForStatus(CSVGGroupElement group,int status){
            //Come riconosco il tipo di gruppo?
            int type_j=0;
            if (group is CSVGLampGroup){
                type_j=1;
            }
            if (group is CSVGDetectorGroup || group is CSVGInputGroup || group is CSVGOutputGroup){
                type_j=2;
            }
            string[] ret = new string[]{};
            for (int is1 = 0; is1<_Styles.Length; is1++){
                string[] style = _Styles[is1];
                if (int.Parse(style[9])==type_j && int.Parse(style[10])==status){
                    ret = style;
                    break;
                }
            }

            return ret;
        }
    }
}
