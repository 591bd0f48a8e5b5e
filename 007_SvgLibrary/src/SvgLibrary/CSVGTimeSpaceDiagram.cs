/*
 * Builds an SVG time-space diagram for a row of intersections. Time runs vertically over a window
 * of Seconds, road distance runs horizontally, and each lamp group gets a thin column of red,
 * yellow, green or grey bars, plus shaded bands that carry green time on to the next group at the
 * set velocity. GenerateSVG first runs _CalculateDistances to fill per-group distances, directions
 * and counts. It then concatenates the header, style, background, optional script, signal groups,
 * masking rectangles, grid, axis, road, logo and caption, patches size and logo placeholders, and
 * parses the result into an XmlDocument. With OnTheFlyGeneration the group columns are left empty
 * and an embedded script draws them live as the host page pushes state messages; otherwise
 * GetStaticElements draws them from each group's recorded SignalStates.
 */
namespace SvgLibrary {
	using System;
	using System.IO;
	using System.Xml;
	using System.Collections;

	/// <summary>
	/// Configured through its properties and AddIntersection, then rendered with GenerateSVG. The
	/// private helpers share state through fields, so they only give consistent output in the order
	/// GenerateSVG calls them.
	/// </summary>
	public class CSVGTimeSpaceDiagram{
        #region Private variables: parameters

        /// <summary>
        /// Layout sizes in SVG pixels. With the defaults the plot area starts at y 40, the road
        /// strip is 90 high below a 14 pixel gap, and the grid lines start at x 42.
        /// </summary>
        private int _TopSpace = 40;
        private int _RoadSpace = 30;
        /// <summary>
        /// Offsets the columns of backward groups so they sit at the right edge of the road column
        /// instead of the left.
        /// </summary>
        private int _SignalSpace = 4;
        private int _ColumnSpace = 30;
        private int _LeftSpace = 50;
        private int _RowSpace = 10;
        private int _RoadHeight = 90;
        private int _GraphBottomSpace = 14;
        /// <summary>
        /// Width of every signal bar and the x shift used for backward bands; the script receives
        /// the same value.
        /// </summary>
        private int _GroupSpace = 4;

        /// <summary>
        /// Both are filled in by GetGrid and then read by the logo, caption and placeholder
        /// replacement, so they are zero before GetGrid runs.
        /// </summary>
        private double _ViewBoxHeight=0;
        private double _ViewBoxWidth=0;

        /// <summary>
        /// Speed in km/h used to turn a distance into travel time for the green bands, and shown in
        /// the caption.
        /// </summary>
        private int _Velocity = 45;
		private bool _AutoStart = true;
		
		/// <summary>
		/// Selects live drawing by the embedded script (true) or static drawing from recorded
		/// states (false). It also changes the grid labels and the transform of the graph group.
		/// </summary>
		private bool _OnTheFlyGeneration = true;
		/// <summary>
		/// Prefix concatenated directly in front of every image and script href, with no separator
		/// added.
		/// </summary>
		private string _Path = "";

        /// <summary>
        /// In static mode StartTime is the time at the bottom of the plot; each grid label and each
        /// state's y position is measured from it.
        /// </summary>
        protected DateTime _StartTime;
        protected DateTime _EndTime;
        /// <summary>
        /// Height of the time window in seconds; multiplied by _PixelForSecond it gives the plot
        /// height, 180 × 2 = 360 pixels with the defaults.
        /// </summary>
        private double _Seconds = 3 * 60;
        private double _PixelForSecond = 2;
        private double _PixelForMeter = 5;

        
        /// <summary>
        /// Both are recomputed by _CalculateDistances on every GenerateSVG call.
        /// </summary>
        private int _ColumnsCount=0;
        private int _GroupsCount=0;

        /// <summary>
        /// Holds CSVGIntersection objects in left-to-right order. Each one's Distance is added to a
        /// running total to get its x position, so the list order matters.
        /// </summary>
        private System.Collections.ArrayList _Intersections = new System.Collections.ArrayList();

        private string _Description = "";

        private bool _ShowLogo;
        private bool _ShowBigLogo;

        /// <summary>
        /// Per-group lists filled by _CalculateDistances in intersection-then-group order, the same
        /// order used for the g1, g2, … ids. Distances and Directions hold strings; TopDistances
        /// and BottomDistances hold ints.
        /// </summary>
        private ArrayList Distances;
        private ArrayList Directions;
        private ArrayList BottomDistances;
        private ArrayList TopDistances;
        #endregion	

		#region Private variables: internal
        private System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
        #endregion
		
		#region Private variables: strings
		/// <summary>
		/// Comma-joined lists that are pasted into the script as JavaScript array literals, for
		/// example "350,0,200".
		/// </summary>
		private string _GroupsDistanceJSArray="";
		private string _GroupsDirectionJSArray="";
        #endregion

		#region Public properties
		public int Velocity{
			get{
				return _Velocity;
			}
			set{
				_Velocity = value;
			}
		}

		public bool AutoStart{
			get{
				return _AutoStart;
			}
			set{
				_AutoStart = value;
			}
		}

		public bool OnTheFlyGeneration{
			get{
				return _OnTheFlyGeneration;
			}
			set{
				_OnTheFlyGeneration = value;
			}
		}

        public string Path{
			get{
				return _Path;
			}
			set{
				_Path = value;
			}
		}

        public double ViewBoxHeight {
            get {
                return this._ViewBoxHeight;
            }
            set {
                this._ViewBoxHeight = value;
            }
        }

        public double ViewBoxWidth {
            get {
                return this._ViewBoxWidth;
            }
            set {
                this._ViewBoxWidth = value;
            }
        }
		
        public DateTime StartTime{
			get{
				return _StartTime;
			}
			set{
				_StartTime = value;
			}
		}

        public DateTime EndTime {
            get{
                return _EndTime;
            }
            set{
                _EndTime = value;
            }
        }

        public double Seconds {
			get{
				return _Seconds;
			}
			set{
				_Seconds = value;
			}
		}

        public double PixelForSecond {
			get{
				return _PixelForSecond;
			}
			set{
				_PixelForSecond = value;
			}
		}

        public double PixelForMeter {
			get{
				return _PixelForMeter;
			}
			set{
				_PixelForMeter = value;
			}
		}

		public void AddIntersection(CSVGIntersection intersection){
            // Call order sets the left-to-right order of intersections. Call this before
            // GenerateSVG, because counts and distances are only recomputed when GenerateSVG runs.
            _Intersections.Add(intersection);
		}
		#endregion

		#region Constructor
		public CSVGTimeSpaceDiagram(){
            provider.NumberGroupSeparator = ".";
		}
		#endregion

		#region Private XML generation methods
        #region Logo
        /// <summary>
        /// Places the small logo right-aligned at ViewBoxWidth - 134. It relies on GetGrid having
        /// already set ViewBoxWidth, and returns an empty string when ShowLogo is false.
        /// </summary>
        private string GetLogo(){
            if (ShowLogo){
                return "<image xlink:href='" + _Path + "./UI/braroro.png' x='" + this.ToDoubleString(ViewBoxWidth - 134) + "' y='5' width='129' height='30'/>";
            }else{
                return "";
            }
        }
        #endregion
        #region Description
        /// <summary>
        /// Escapes the caption text before it goes into the XML. For example, "Main St" becomes
        /// "Main St - 45 km/h", and an empty description gives just "45 km/h"; the text is centred
        /// at half the view box width.
        /// </summary>
        private string GetDescription() {
            string d = (this._Description + (this._Description.Length > 0 ? " - " : "") + this.Velocity.ToString() + " km/h").Trim();
            return "<text text-anchor='middle' x='" + this.ToDoubleString(ViewBoxWidth / 2) + "' y='25' font-family='Arial' font-size='14' fill='black'>" + System.Security.SecurityElement.Escape(d) + "</text>";
        }
        #endregion
        #region SVG Header
        /// <summary>
        /// Wires the script's Initialize to onload only in on-the-fly mode. The {VIEWBOXWIDTH} and
        /// {VIEWBOXHEIGHT} placeholders are replaced in GenerateSVG once GetGrid has computed the
        /// size.
        /// </summary>
        private string GetSVGHeader(){
            string header = @"<?xml version='1.0' encoding='UTF-8' standalone='no'?>
            " + @"
                     <svg " + (this._OnTheFlyGeneration ? "onload='Initialize(evt);'" : "") + @"
                         xmlns:xlink='http://www.w3.org/1999/xlink'
                         xmlns:dc='http://purl.org/dc/elements/1.1/'
                         xmlns:cc='http://web.resource.org/cc/'
                         xmlns:rdf='http://www.w3.org/1999/02/22-rdf-syntax-ns#'
                         xmlns:svg='http://www.w3.org/2000/svg'
                         xmlns='http://www.w3.org/2000/svg'
                         preserveAspectRatio='none'
                         id='svgTimeSpaceDiagram'  width='{VIEWBOXWIDTH}' height='{VIEWBOXHEIGHT}'>";
            return header;
        }
        #endregion
        #region SVG Footer
        private string GetSVGFooter(){
            string footer = @"
                    </svg>
            ";
            return footer;
        }
        #endregion
        #region STYLE
        /// <summary>
        /// The red, green, yellow and grey classes are set on signal bars, and forwardband and
        /// backwardband on the half-transparent travel bands, by both the static code and the
        /// script.
        /// </summary>
        private string GetStyle(){
            string style = @"
            <style type='text/css'>
            <![CDATA[
                .red{
                    fill:red;stroke:red;fill-opacity:1;stroke-width:2;
                }
                .green{
                    fill:green;stroke:green;fill-opacity:1;stroke-width:2;
                }
                .yellow{
                    fill:yellow;stroke:yellow;fill-opacity:1;stroke-width:2;
                }
                .grey{
                    fill:grey;stroke:grey;fill-opacity:1;stroke-width:2;
                }
                .forwardband{
                    fill-opacity:0.5;fill:#c1daff;stroke:black;stroke-width:0.4;
                }

                .backwardband{
                    fill-opacity:0.5;fill:#c0dc93;stroke:black;stroke-width:0.4;
                }    
            ]]>
            </style>
            ";
            return style;
        }
        #endregion
        #region BACKGROUND
        /// <summary>
        /// Fills the whole canvas with a vertical gradient. Later white rectangles from
        /// GetCleanBorders cover it outside the plot area.
        /// </summary>
        private string GetBackGround(){
            string bg = "";
            bg += @"
                <defs>
                    <linearGradient id='BackGradient' gradientUnits='objectBoundingBox' gradientTransform='rotate(90)'>
                        <stop offset='0%' stop-color='white' />
                        <stop offset='50%' stop-color='#f3e0cc' />
                        <stop offset='100%' stop-color='white' />
                    </linearGradient>
                </defs>
                <g id='background'>
                    <rect x='0' y='0' width='100%' height='100%' style='stroke-width: 0; fill:url(#BackGradient);' />
                    ";
            // {LOGOX} and {LOGOY} stay in the string until the end of GenerateSVG, which centres
            // the 452×75 image using the final view box size.
            if(this._ShowBigLogo){
                bg += @"
            <image xlink:href='" + _Path + @"Img/logo_unified_big.gif' x='{LOGOX}' y='{LOGOY}' width='452' height='75' />
            ";
            }
            bg += @"
                </g>              
            ";
            return bg;
        }
        #endregion
        #region SCRIPT BLOCK
        /// <summary>
        /// Returns the script that animates the diagram in on-the-fly mode. On load it registers
        /// MoveGroup and MessageComing on the parent window, finds the lamp image and column of
        /// each group by id, and calls the host's playDiagram when AutoStart is set. Each tick
        /// slides every drawn shape down by one second's worth of pixels. A group whose status
        /// changes gets a new one-second bar at the top of the plot and a new lamp image. While a
        /// group stays green, its current band is lengthened at the far end.
        /// </summary>
        private string GetScriptBlock(){
            // Values from C# are baked in as literals: group count, distances and directions from
            // _CalculateDistances, time and scale settings, velocity and _Path. InitCounts must
            // therefore have run first. MapStatus in the script repeats the code-to-colour
            // grouping of GetStaticElements, so live and static diagrams only match while the two
            // lists stay identical.
            string script = @"
						<script xlink:href='" + _Path + @"/Scripts/Title.js' />
            <script type='text/ecmascript'> 
            <![CDATA[

	            var xlinkNS = 'http://www.w3.org/1999/xlink';
	            var svgNS = 'http://www.w3.org/2000/svg';


	            var SVGDocument = null;
				var meEvt = null;
	            function Initialize(evt){
					//if (!meEvt){
						meEvt = evt;
						LoadHandler(meEvt);
					//}
		            SVGDocument = evt.target;
					//parent.onDiagramReady();
					//parent.fillDiagram = Initialize2;
					Initialize2();
	            }  

	            function Initialize2(){
		            parent.doMoveGroup=MoveGroup;
					parent.onMessageComing=MessageComing;
		            InitDiagram();
					AutoStart();
	            }  



				function LoadHandler(evt) 
				{
						new Title(evt, 10);
				}


						function IncreaseDecrease(incr,gr,g){
							var signal = _vGroups[g]['signal'];
							if (signal != null){
									var points = GetPoints(signal.getAttribute(""points""));
									//var points = GetPoints(signal.elements['points']);
									points = ( incr ? Expand(points, _PixelForSecond) : Compress(points, _PixelForSecond) );
									signal.setAttribute('points', toSVGPoints(points));
							}

							var grc = gr.childNodes;
							for (var n=0; n<grc.length; n++){
									var node = grc.item(n);
									if (node.nodeType==1){
											var points = GetPoints(node.getAttribute(""points""));
											//var points = GetPoints(node.elements['points']);
											points = ( incr ? IncreaseY(points, _PixelForSecond) : DecreaseY(points, _PixelForSecond) );
											if ( (parseInt(points[2][0]) <= -2) ){
													gr.removeChild(node);
											}else{
													node.setAttribute('points',toSVGPoints(points));
											}
									}
							}                                    
						}

				var _dLastMessageTime = null;

				function MessageComing(messageId,dMessageTime,vStates){
					if (messageId==2){
						//console.log('dMessageTime='+dMessageTime+' type:'+typeof(dMessageTime));
						//console.log('_dLastMessageTime(inner)='+_dLastMessageTime+' type:'+typeof(_dLastMessageTime));
						var isGood = true;
						if (_dLastMessageTime != null){
							var dTimeDifference = Math.floor(dMessageTime.getTime()/1000) - Math.floor(_dLastMessageTime.getTime()/1000);

							//console.log('dTimeDifference='+dTimeDifference);
							
							if (dTimeDifference==null){dTimeDifference=-1;}
							if (dTimeDifference>0){
								for (var times = 0; times < (dTimeDifference-1); times++){
									MoveGroup(_vGroupStatus);
								}
							}else{
								if (dTimeDifference==0){
									//back for 1 second
									var g = 0;
									for (g=0;g<_vGroups.length;g++){
										var gr=document.getElementById('g' + (g+1)); 
										IncreaseDecrease(false,gr,g);
										var status = MapStatus(_vGroupStatus[g]);
										if(status==1){
											ExpandCompressTimeLine(false,g);
										}
									}
									_Seconds--;
								}else{
									isGood=false;
								}
							}
			
						}
						if (isGood){
							MoveGroup( vStates.concat());
							_vGroupStatus= vStates.concat();
							_Seconds++;
							_dLastMessageTime = new Date(dMessageTime);
							_dLastMessageTime.setMilliseconds(0);
							//console.log('_dLastMessageTime='+_dLastMessageTime+' type:'+typeof(_dLastMessageTime));
						}
					}
				}


                var graph = null;
                function InitDiagram(){
                    graph = document.getElementById('graph');
                    InitGroups();
                }

                var _vGroups = new Array(" + _GroupsCount + @");
                var _vGroupsDistances = new Array(" + this._GroupsDistanceJSArray + @");
                var _vGroupsDirections = new Array(" + this._GroupsDirectionJSArray + @");
                var _FORWARD = 1;
                var _BACKWARD = 2;
                function InitGroups(){
                    for (h=0;h<_vGroups.length;h++){
                        _vGroups[h] = new Array();
                        _vGroups[h]['timeline'] = null;
                        _vGroups[h]['direction'] = _vGroupsDirections[h]; //(h%2)==0 ? 'fw':'bw' ;
                        _vGroups[h]['lamp'] = document.getElementById('g' + (h+1) + 'lamp');
                        _vGroups[h]['signal'] = null;
                        _vGroups[h]['distance'] = _vGroupsDistances[h];
                        _vGroupStatus[h] = null;
                    }
                }
                
                var _vGroupStatus = new Array(" + _GroupsCount + @");
                var _Seconds = 0;
                var _TotalSeconds = " + this.ToDoubleString(_Seconds) + @";
                var _PixelForSecond = " + this.ToDoubleString(_PixelForSecond) + @";
                var _PixelForMeter = " + this.ToDoubleString(_PixelForMeter) + @";
                var _RoadSpace = " + this._RoadSpace + @";
                var _GroupSpace = " + this._GroupSpace + @";
								
								// COLORI GRUPPI SEGNALI - OTS2
								function MapStatus(status){
										var ret = 0;
										switch (status){
												case 3:
												case 4:
												case 10:
												case 15:
												case 16:
												case 17:
												case 18:
												case 19:
												case 20:
												case 25:
												case 28:
												case 29:
												case 30:
												case 31:
														ret = 3;
														break;
												case 1:
												case 7:
												case 11:
												case 12:
												case 13:
												case 14:
												case 32:
												case 33:
												case 34:
														ret = 1;
														break;
												case 2:
												case 6:
												case 26:
												case 27:
												case 35:
														ret = 2;
														break;
												default:
														ret = 0;
														break;
										}		
										return ret;						
								}


								function ExpandCompressTimeLine(exp,g){
										var node = _vGroups[g]['timeline'];
										if (node != null){
												var points = GetPoints(node.getAttribute('points'));
												points = ( exp ? Expand(points,_PixelForSecond) : Compress(points,_PixelForSecond) );
												node.setAttribute('points',toSVGPoints(points));
										}
								}


                function MoveGroup(vGroupStatus) {
                    for ( var g = 0; g < vGroupStatus.length; g++ ){
                        var status = MapStatus(vGroupStatus[g]);
												var oldstatus = MapStatus(_vGroupStatus[g]);
                        var gr=document.getElementById('g' + (g+1)); 
                        if ( status != oldstatus ){
                            FillGroup(g,gr,status,oldstatus);
                        }else{
                            if (status==1){
																ExpandCompressTimeLine(true,g);
                            }
                        }
                        IncreaseDecrease(true,gr,g);
                    }
                }
                
                function IncreaseY(points, unit){
                    points[0][1] = parseFloat(points[0][1])-unit;
                    points[1][1] = parseFloat(points[1][1])-unit;
                    points[2][1] = parseFloat(points[2][1])-unit;
                    points[3][1] = parseFloat(points[3][1])-unit;
                    return points;
                }

                function DecreaseY(points, unit){
                    points[0][1] = parseFloat(points[0][1])+unit;
                    points[1][1] = parseFloat(points[1][1])+unit;
                    points[2][1] = parseFloat(points[2][1])+unit;
                    points[3][1] = parseFloat(points[3][1])+unit;
                    return points;
                }

                function Expand(points, unit){
                    points[2][1] = parseFloat(points[2][1])+unit;
                    points[3][1] = parseFloat(points[3][1])+unit;
                    return points;
                }
                
                function Compress(points, unit){
                    points[2][1] = parseFloat(points[2][1])-unit;
                    points[3][1] = parseFloat(points[3][1])-unit;
                    return points;
                }

				function GetPoints(ps){
                    var pa = ps.split(' ');
					
					// 06/10/2010 - Ugo - Controllo se in Chrome ha recevuto il dato correttamente
					if (pa.length > 4)
					{
						// in questo caso le coordinate sono del tipo: '0 288 4 288 4 286.4 0 286.4'
						// quindi da sistemare
						var points = new Array(4);
						var h = new Array(2); 
						for (var x=0;x<pa.length;x+=2)
						{
							h[0] = pa[x];
							h[1] = pa[x+1];
							// calcolo l'indice di points
							var index = x / 2;
							points[index] = h.concat();
						}
						return points;
					}
					else
                    {
						var points = new Array(pa.length);
						for (var x=0;x<pa.length;x++){
							var h = pa[x].split(',');
							points[x] = h.concat();
						}
						return points;
					}
                }
                
                
                function RefreshData(){
                    
                }

                function FillGroup(grnum, group, status,laststatus){
                    
                    var n = _vGroups[grnum]['lamp'];
                    var color = 'grey';

                    switch (status){
                        case 3://red
                            color='red';
                            n.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"Img/groupred.jpg');
                            _vGroups[grnum]['timeline']=null;
                            break;
                        case 2://yellow
                            color='yellow';
                            n.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"Img/groupyellow.jpg');
                            _vGroups[grnum]['timeline']=null;
                            break;
                        case 1://green
                            color='green';
                            n.setAttributeNS(xlinkNS,'xlink:href','" + _Path + @"Img/groupgreen.jpg');
														if (laststatus!=0){
															var distance = _vGroups[grnum]['distance'];
															if (distance>0){
																if (_vGroups[grnum]['direction']==_FORWARD){
																		var r = document.createElementNS ( 'http://www.w3.org/2000/svg','polygon' );
																		r.setAttribute('class','forwardband');
																		r.setAttribute('id','f_'+grnum+'_'+_Seconds+'');                            
																		var targety = GetPointToNextGroup((_TotalSeconds*_PixelForSecond),distance);
																		var targetx = (distance * _PixelForMeter);
																		r.setAttribute('points','0,'+(_TotalSeconds*_PixelForSecond)+' '+targetx.toString()+','+(targety)+' '+targetx.toString()+','+(targety)+' 0,'+(_TotalSeconds*_PixelForSecond));
																		group.appendChild(r);
																		_vGroups[grnum]['timeline']=r;
																}else{
																		var r2 = document.createElementNS ( 'http://www.w3.org/2000/svg','polygon' );
																		r2.setAttribute('class','backwardband');
																		r2.setAttribute('id','b_'+grnum+'_'+_Seconds+'');                            
																		var targety = GetPointToNextGroup((_TotalSeconds*_PixelForSecond),distance);
																		var targetx = -(distance * _PixelForMeter);
																		r2.setAttribute('points',+(4+targetx).toString()+','+targety+' 4,'+(_TotalSeconds*_PixelForSecond)+' 4,'+(_TotalSeconds*_PixelForSecond)+' '+(4+targetx).toString()+','+targety);
																		group.appendChild(r2);
																		_vGroups[grnum]['timeline']=r2;
																}
															}
														}else{
															_vGroups[grnum]['timeline']=null;
														}
                            break;
                        default:
                            break;
                    }
                    var s = document.createElementNS ( 'http://www.w3.org/2000/svg','polygon' );
                    s.setAttribute('class',color);
                    s.addEventListener('click',ShowMessage,false);
                    var p = new Array();
                    p[0] = new Array(0,(_TotalSeconds*_PixelForSecond)); //sotto sx
                    p[1] = new Array(4,(_TotalSeconds*_PixelForSecond)); // sotto dx
                    p[2] = new Array(4,(_TotalSeconds*_PixelForSecond)-_PixelForSecond); // sopra dx
                    p[3] = new Array(0,(_TotalSeconds*_PixelForSecond)-_PixelForSecond); // sopra sx
                    s.setAttribute('points', toSVGPoints(p));
                    group.appendChild(s);
                    _vGroups[grnum]['signal']=s;
                }

                function GetPointToNextGroup(p1y,distance){
                    var velocity = " + _Velocity + @";
                    var s = distance; //meter
                    var v = (velocity*1000)/3600; // ex: 45 km/h = m*1000 / h*3600 [m/s]
                    var t = s/v; //seconds = space/velocity
                    var ny = Math.ceil(p1y + (t * _PixelForSecond));
                    return ny;
                }

                function ShowMessage(evt){
                    object=evt.target;
                    //alert(_Seconds);
                    var points = object.getAttribute('points');
                    alert(points);
                }
                
                function toSVGPoints(pp){
					var str = '' + pp[0] + ' ' + pp[1] + ' ' + pp[2] + ' ' + pp[3] + '';
                    return str;
                }
            ]]>
						function AutoStart(){" + (this.AutoStart ? "eval(parent.playDiagram());" : "") + @"}
						
						</script>
            ";
            // MessageComing reacts only to message id 2 and compares whole seconds with the
            // previous message. A gap of 3 seconds replays the last states twice and then applies
            // the new ones, giving three ticks. A difference of 0 first rolls everything back one
            // tick. A negative difference is ignored. The AutoStart function sits after the CDATA
            // end, so its text must stay well-formed XML.
            return script;
        }
        #endregion
        #region GRID
        /// <summary>
        /// Draws a dashed horizontal line every _RowSpace seconds and, as side effects, sets
        /// ViewBoxHeight and ViewBoxWidth for the rest of the document.
        /// </summary>
        private string GetGrid(){

            bool thick = false;

            string grid="";
            // With the defaults: 40 + 180 × 2 + 14 + 90 = 504, which also places the bottom of the
            // 90 pixel road strip exactly at the edge.
            double diaHeight = (_TopSpace + (_Seconds * _PixelForSecond)) + _GraphBottomSpace + _RoadHeight;
            this.ViewBoxHeight = System.Math.Ceiling(diaHeight);
            
            grid += @"
            <g id='hlines'>
            ";
            string line = "";
            double yy = (_TopSpace);
            // Right end of the grid lines. With 52 columns: 50 + 30 × 53 + 2 = 1642, which becomes
            // the view box width.
            double emptyWidth = this._LeftSpace + (this._RoadSpace * (this._ColumnsCount + 1)) + 12 - 10;
            // With the defaults this runs for i = 0, 10, …, 180, that is 19 lines, from y 40 to y
            // 400 in 20 pixel steps.
            for (int i = 0; i <= _Seconds; i += _RowSpace){
                line = "<line x1='42' y1='" + this.ToDoubleString(yy) + "' x2='" + emptyWidth + "' y2='" + this.ToDoubleString(yy) + "' fill='none' stroke='black' stroke-dasharray='{dash}, 5' stroke-width='{stroke}'/>\r\n                       ";
                // Live mode labels rows by seconds counted from the top. Static mode labels them
                // with StartTime plus (Seconds - i), so the top line shows the latest time and the
                // bottom line shows StartTime.
                if (this._OnTheFlyGeneration){
                    line = line + "<text text-anchor='middle' x='24' y='" + this.ToDoubleString(yy + 4) + "' font-family='Arial' font-size='10'>" + i.ToString() + @"</text>
                        ";
                }else{

                    line = line + "<text text-anchor='middle' x='20' y='" + this.ToDoubleString(yy + 4 - 1) + @"' font-family='Arial' font-size='8'>" + this.StartTime.AddSeconds(_Seconds - i).ToString("T") + @"</text>
                        ";
                }
                // The top line and every 60th second get a longer dash and a 2 pixel stroke; with
                // the defaults that is i = 0, 60, 120 and 180.
                thick = ( (i == 0) | (i % 60 == 0) );
                line=line.Replace("{dash}",(thick ? "4" : "1"));
                line=line.Replace("{stroke}",(thick ? "2" : "1"));
                yy += _PixelForSecond*_RowSpace;
                grid+=line;
            }
            grid+=@"
            </g>
            ";
            this._ViewBoxWidth = System.Math.Ceiling(emptyWidth);
            return grid;
        }
        
        
        #endregion
        #region Road
        /// <summary>
        /// Draws the road strip: road tiles, one crossing image per intersection, a lamp image and
        /// name label per group, and distance labels. forPrint only switches the image path
        /// separator to a backslash.
        /// </summary>
        private string GetRoad(bool forPrint){
            string road = "";
            // With the defaults the strip is moved to y = 180 × 2 + 40 + 14 = 414, just under the
            // plot and the axis.
            road += @" 
            <g id='road' transform='translate(0," + this.ToDoubleString((_Seconds * PixelForSecond + _TopSpace + _GraphBottomSpace)) + @")'>
            ";
            string rr = "";
            double colpos = 0;

            // Lays _ColumnsCount + number of intersections tiles, 30 pixels apart from x 0, so
            // they reach past the last intersection.
            for (int i = 0; i < (_ColumnsCount + _Intersections.Count); i++){
                road += @"
                    <image xlink:href='" + _Path + "Img" + (forPrint ? "\\" : @"/") + "hroad.gif' x='" + this.ToDoubleString(colpos) + @"' y='30' width='30' height='30'/>
                    ";

                colpos += _ColumnSpace;

            }

            // Counts groups across all intersections so that the lamp ids g1lamp, g2lamp, … match
            // the script's lookups and the g1, g2, … columns from GetSignalGroups.
            int glampcount = 0;
            int totaldistance = 0;
            double prevx = 0;

            for (int i = 0; i < _Intersections.Count; i++){

                CSVGIntersection intersection = (CSVGIntersection)_Intersections[i];
                totaldistance += intersection.Distance;
                // Same x as the group columns in GetSignalGroups. Example: a running total of 200
                // m at 5 pixels per metre gives 50 + 1000 = 1050.
                colpos = _LeftSpace + totaldistance * _PixelForMeter;

                rr = "";
                System.Collections.ArrayList groups = intersection.GetGroups();
                for (int g = 0; g < groups.Count; g++,glampcount++){
                    double glampxpos = 0;
                    string glampname = System.Security.SecurityElement.Escape(((CSVGLampGroup)groups[g]).Description);
                    string tooltip = System.Security.SecurityElement.Escape(((CSVGLampGroup)groups[g]).Tooltip);
                    rr += "<g>";
                    rr = rr + "<title>" + tooltip + "</title>";
                    // Groups whose direction is neither constant get a title but no lamp or name.
                    switch (intersection.GetGroupDirection(g)){
                        case(CSVGIntersection.DIRECTION_FORWARD):
                            glampxpos = colpos + 10 - 30 - 1;
                            // A forward lamp sits left of the column (1050 → x 1029, y 61), with
                            // its name right-aligned just before it. The rotate(360) leaves it
                            // unturned.
                            rr += "<image id='g" + (glampcount + 1) + "lamp' xlink:href='" + _Path + "Img" + (forPrint ? "\\" : @"/") + "groupnone.jpg' x='" + ToDoubleString(glampxpos) + "' y='61' width='20' height='8' transform='rotate(360," + ToDoubleString(glampxpos + 10) + "," + ToDoubleString(65) + @")'/>";
                            rr = rr + "<text text-anchor='end' x='" + this.ToDoubleString(colpos + 10 + 20 - 30 - 1 - 3) + "' y='81' font-family='Arial' font-size='8'>" + glampname + @"</text>";
                            break;
                        case(CSVGIntersection.DIRECTION_BACKWARD):
                            glampxpos = colpos + 60 - 30 + 1;
                            // A backward lamp sits right of the column (1050 → x 1081, y 21) and
                            // is turned 180 degrees about its own centre, with its name
                            // left-aligned above.
                            rr += "<image id='g" + (glampcount + 1) + "lamp' xlink:href='" + _Path + "Img" + (forPrint ? "\\" : @"/") + "groupnone.jpg' x='" + ToDoubleString(glampxpos) + "' y='21' width='20' height='8' transform='rotate(180," + ToDoubleString(glampxpos + 10) + "," + ToDoubleString(25) + @")'/>";
                            rr = rr + "<text text-anchor='start' x='" + this.ToDoubleString(colpos + 60 - 30 - 1 + 3) + "' y='13' font-family='Arial' font-size='8'>" + glampname + @"</text>";
                            break;
                    }
                    rr += @"</g>";
                }

                // Forward only selects cr_right, backward only selects cr_left, and both select
                // cr. With neither, the href gets an empty file name.
                string crossimg = "";
                if (intersection.HasGroupWithDirection(CSVGIntersection.DIRECTION_FORWARD)) { crossimg = @"cr_right.gif"; }
                if (intersection.HasGroupWithDirection(CSVGIntersection.DIRECTION_BACKWARD)) { crossimg = @"cr_left.gif"; }
                if (intersection.HasGroupWithDirection(CSVGIntersection.DIRECTION_FORWARD) && intersection.HasGroupWithDirection(CSVGIntersection.DIRECTION_BACKWARD)) { crossimg = @"cr.gif"; }

                rr += @"
                    <image xlink:href='" + _Path + "Img" + (forPrint ? "\\" : @"/") + crossimg + "' x='" + ToDoubleString((colpos - _RoadSpace)) + @"' y='0' width='90' height='90'/>
                    ";
                // Centres the gap label between the previous crossing's right side and this one.
                // With prevx 1050 and colpos 1800 it lands at x 1440, y 48, in white over the
                // road.
                if (intersection.Distance > 0){
                    rr += "<text text-anchor='middle' x='" + ToDoubleString((colpos - (prevx + _RoadSpace)) / 2 + prevx + _RoadSpace) + "' y='" + ToDoubleString(_RoadSpace - 12 + _RoadSpace) + "' font-family='Arial' font-size='10' fill='white'>" + intersection.Distance + "m</text>";
                }
                prevx = colpos;

                colpos += _RoadSpace;

                road += rr;
            }

            // Per-direction span labels: backward spans above the road at y 20, forward spans
            // below it at y 80.
            road += GetDistances(TopDistances, 20);
            road += GetDistances(BottomDistances, 80);

            road += @"
            </g>
            ";
            return road;
        }
        #endregion

        
        #region methods that hide axis y
        /// <summary>
        /// White strips below the plot, above it and left of the axis at x 48. They cover bands and
        /// bars drawn outside the plot, and must be emitted after the signal groups and before the
        /// grid, axis and road, which have to stay visible.
        /// </summary>
        private string GetCleanBorders(){
            string clean = "";
            clean += @"
            <g>
                <rect x='0' y='" + this.ToDoubleString((_Seconds * PixelForSecond) + _TopSpace) + @"' height='104' width='100%' fill='white'/>
            </g>
            ";
            clean += @"
            <g>
                <rect x='0' y='0' height='" + this._TopSpace + @"' width='100%' fill='white'/>
            </g>
            ";
            clean += @"
            <g>
                <rect x='0' y='0' height='100%' width='48' fill='white'/>
            </g>
            ";
            return clean;
        }
        #endregion
        #region Signal - method that generates static groups
        /// <summary>
        /// Turns one group's recorded states into bar and band polygons for static mode. It
        /// normalises the status codes, inserts -1 end markers, sorts by time, merges repeats, then
        /// draws each remaining state from its own time to the next one's. It writes into the
        /// Hashtables and the ArrayList it gets from group.SignalStates.
        /// </summary>
        private string GetStaticElements(CSVGIntersection intersection, CSVGLampGroup group, int intx, int g, int gindex){
            string elements = "";
            int currentgroupdirection = intersection.GetGroupDirection(g);
            System.Collections.ArrayList states = group.SignalStates;
            // Collapses raw codes into 3 (red), 1 (green), 2 (yellow) or 0 (grey) and keeps -1 as
            // an end marker. Codes already normalised map to themselves, so a second run leaves
            // the statuses unchanged.
            for (int j = 0; j < states.Count; j++){
                System.Collections.Hashtable state = ((System.Collections.Hashtable)states[j]);
                switch ((int)state["status"]){
                    case -1:
                        break;
                    case 3:
                    case 4:
                    case 10:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 25:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                        state["status"] = 3;
                        break;
                    case 1:
                    case 7:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 32:
                    case 33:
                    case 34:
                        state["status"] = 1;
                        break;
                    case 2:
                    case 6:
                    case 26:
                    case 27:
                    case 35:
                        state["status"] = 2;
                        break;
                    default:
                        state["status"] = 0;
                        break;
                }
            }

            // Adds a -1 marker one second after each state that is last or that is followed by a
            // gap of more than 90 seconds. For example, green at 12:00:00 followed by red at
            // 12:02:00 yields a marker at 12:00:01, so that green bar covers one second instead of
            // two minutes.
            ArrayList discontinuiesidx = new ArrayList();

            for (int j = 0; j < states.Count; j++){
                System.Collections.Hashtable state = ((System.Collections.Hashtable)states[j]);
                if ((int)state["status"] == -1){
                    continue;
                }
                if (j+1<states.Count){
                    if (((DateTime)((System.Collections.Hashtable)states[j + 1])["time"] - (DateTime)state["time"]).TotalSeconds > 90){
                        System.Collections.Hashtable newstate = new System.Collections.Hashtable();
                        newstate.Add("time", ((DateTime)state["time"]).AddSeconds(1));
                        newstate.Add("status", -1);
                        discontinuiesidx.Add(newstate);

                    }
                }else{
                    System.Collections.Hashtable newstate = new System.Collections.Hashtable();
                    newstate.Add("time", ((DateTime)state["time"]).AddSeconds(1));
                    newstate.Add("status", -1);
                    discontinuiesidx.Add(newstate);
                }
            }

            // Markers are appended at the end, so sorting by "time" is needed to put them after
            // the state they close.
            if (discontinuiesidx.Count > 0){
                states.AddRange(discontinuiesidx);
                states.Sort(new SignalStatesComparer());
            }

            // Removes each state whose status equals the one before it; j is stepped back so the
            // same state is compared with its new neighbour. Green, green, red becomes green, red,
            // and the first green's bar then runs until red.
            for (int j = 0; j < states.Count; j++){
                System.Collections.Hashtable state = ((System.Collections.Hashtable)states[j]);
                if (j + 1 < states.Count){
                    System.Collections.Hashtable newstate = ((System.Collections.Hashtable)states[j + 1]);
                    if ((int)state["status"]==(int)newstate["status"] && (j+1!=states.Count)){
                        states.Remove(newstate);
                        j--;
                    }
                }
            }

            // Skips markers. Every other state gets a bar _GroupSpace pixels wide, coloured by its
            // normalised code, with grey for 0.
            for (int j = 0; j < states.Count; j++){
                string statecolor = "grey";
                string extra = "";
                System.Collections.Hashtable state = ((System.Collections.Hashtable)states[j]);
                int statecode = (int)state["status"];
                DateTime statedate = (DateTime)state["time"];
                if (statecode != -1){
                    // Later times get smaller y. With Seconds 180 and 2 pixels per second, a state
                    // 30 seconds after StartTime gets y (180 - 30) × 2 = 300, inside a column
                    // already moved down by _TopSpace.
                    double statesecs = statedate.Subtract(this.StartTime).TotalSeconds;
                    //Revert
                    double statey = (((this.Seconds - statesecs) * _PixelForSecond));
                    double nextstatesecs = 0;
                    if (j + 1 < states.Count){
                        nextstatesecs = ((DateTime)((System.Collections.Hashtable)states[j + 1])["time"]).Subtract(this.StartTime).TotalSeconds;
                    }else{
                        // The last state has no successor, so it is drawn as one second long.
                        nextstatesecs = ((DateTime)((System.Collections.Hashtable)states[j])["time"]).Subtract(this.StartTime).TotalSeconds + 1;
                    }
                    double nextstatey = (((this.Seconds - nextstatesecs) * _PixelForSecond));

                    switch (statecode){
                        case (1):
                            statecolor = "green";
                            #region generates expanded band if needed
                            // Indexed by gindex, the group's position across all intersections,
                            // which matches the order in which _CalculateDistances filled
                            // Distances. Zero means no later group of the same direction exists,
                            // so no band is drawn.
                            int distance = 0;
                            distance = int.Parse((string)this.Distances[gindex]);
                            if (distance > 0){
                                double expandednext=0;
                                double targetx=0;
                                switch (currentgroupdirection)
                                {
                                    // Example: distance 250 at 45 km/h is 20 s, or 40 pixels. With
                                    // statey 300 and nextstatey 260 the band is 0,300 1250,260
                                    // 1250,220 0,260: the green time shifted up by the travel time
                                    // and reaching 1250 pixels to the right.
                                    case (CSVGIntersection.DIRECTION_FORWARD):
                                        expandednext = GetPointToNextGroup(statey, distance);
                                        targetx = (distance * _PixelForMeter);
                                        extra += @"
                                                    <polygon class='forwardband' points='0," + ToDoubleString(statey) + " " + ToDoubleString(targetx) + "," + ToDoubleString(expandednext) + " " + ToDoubleString(targetx) + "," + ToDoubleString(expandednext + (nextstatey - statey)) + " 0," + ToDoubleString(nextstatey) + @"'/>
                                                ";
                                        break;
                                    // Same shape mirrored to the left. For 150 m the far edge is
                                    // at -750 + 4 = -746, because the backward column sits at the
                                    // right edge of its road column.
                                    case (CSVGIntersection.DIRECTION_BACKWARD):
                                        expandednext = GetPointToNextGroup(statey, distance);
                                        targetx = -(distance * _PixelForMeter);
                                        extra += @"
                                                    <polygon class='backwardband' points='0," + ToDoubleString(statey) + " " + ToDoubleString(targetx + _GroupSpace) + "," + ToDoubleString(expandednext) + " " + ToDoubleString(targetx + _GroupSpace) + "," + ToDoubleString(expandednext + (nextstatey - statey)) + " 0," + ToDoubleString(nextstatey) + @"'/>
                                                ";
                                        break;

                                }
                            }
                            #endregion
                            break;
                        case (2):
                            statecolor = "yellow";
                            break;
                        case (3):
                            statecolor = "red";
                            break;
                    }
                    // A band built for the last state is dropped, because that state only has a
                    // one-second placeholder length.
                    if (j + 1 < states.Count){
                        elements += extra;
                    }
                    // Bar from x 0 to _GroupSpace between the state's y and the next state's y.
                    elements += @"
                                    <polygon points='0," + this.ToDoubleString(statey) + " " + _GroupSpace + "," + this.ToDoubleString(statey) + " " + _GroupSpace + "," + this.ToDoubleString(nextstatey) + " 0," + this.ToDoubleString(nextstatey) + @"' class='" + statecolor + @"'/>
                                ";
                }
            }

            return elements;
        }
        #endregion
        #region Signal - groups generation method
        /// <summary>
        /// Builds the graph group and one g1, g2, … column per lamp group. The columns are filled
        /// only in static mode; in live mode the script fills them.
        /// </summary>
        private string GetSignalGroups(){
            string signal="";
            // Flips the y axis for the script. With the defaults, the outer translate of 440, the
            // column's translate of 40 and the flip put local y 360 at global y 40. The script's
            // new bars therefore start at the top of the plot, and growing y moves shapes upward.
            if(this._OnTheFlyGeneration){
                signal += @"
            <g id='graph' transform='translate(0," + this.ToDoubleString((_Seconds * _PixelForSecond + _TopSpace + _TopSpace)) + @") scale(1,-1)'>
            ";
            }else{
                signal += @"
            <g id='graph'>
            ";
            }
            double groupline=0;
            int gl=0;
            int totaldistance=0;
            for (int intx = 0; intx < _Intersections.Count; intx++){
                CSVGIntersection intersection = (CSVGIntersection)_Intersections[intx];
                System.Collections.ArrayList groups = intersection.GetGroups();
                totaldistance += intersection.Distance;
                // Same x as the crossing in GetRoad, for example 50 + 200 × 5 = 1050.
                groupline = _LeftSpace + (totaldistance * _PixelForMeter);
                for (int g = 0; g < groups.Count; g++){
                    CSVGLampGroup group = (CSVGLampGroup)groups[g];
                    string area = "";
                    // Backward columns move to groupline + 30 - 4 - 1, for example 1075, so they
                    // sit at the right edge of the road column; forward columns stay at groupline.
                    area = @"
                        <g id='g" + (gl + 1).ToString() + "' transform='translate(" + ToDoubleString((intersection.GetGroupDirection(g) == CSVGIntersection.DIRECTION_BACKWARD ? groupline + _RoadSpace - _SignalSpace - 1 : groupline)) + "," + (_TopSpace) + @")'>
                    ";

                    if (!this._OnTheFlyGeneration){
                        area += GetStaticElements(intersection, group, intx, g, gl);
                    }

                    area += @"
                    </g>";
                    // gl must advance in the same intersection-then-group order as glampcount in
                    // GetRoad and the lists in _CalculateDistances.
                    gl++;
                    signal += area;
                }
            }
            signal += @"
            </g>";
            return signal;
        }
        #endregion
        #region GetAxis
        /// <summary>
        /// Draws the vertical axis at x 48, running 12 pixels below the plot bottom, and the
        /// horizontal axis at the plot bottom from x 38 to 10 pixels past the grid lines.
        /// </summary>
        private string GetAxis(){
            return @"
            <g id='axis'>
                <line x1='48' y1='" + this.ToDoubleString(_TopSpace) + "' x2='48' y2='" + this.ToDoubleString((_Seconds * PixelForSecond) + 12 + _TopSpace) + @"' fill='none' stroke='black' stroke-width='2'/>
                <line x1='38' y1='" + this.ToDoubleString(((_Seconds * PixelForSecond) + _TopSpace)) + "' x2='" + (_LeftSpace + _RoadSpace * (_ColumnsCount + 1) + 12) + "' y2='" + this.ToDoubleString((_Seconds * PixelForSecond) + _TopSpace) + @"' fill='none' stroke='black' stroke-width='2'/>
            </g>
            ";
        }
        #endregion
        #endregion

        #region Public generation methods
        /// <summary>
        /// Builds the complete document. Each call recomputes counts and distances, so
        /// intersections added since the last call are included. LoadXml raises an exception if the
        /// assembled text is not well-formed XML.
        /// </summary>
        public XmlDocument GenerateSVG(bool forPrint){

            // Must run first: the script literals, column counts, grid width, road tiles and
            // static band distances all read what it computes.
            InitCounts();

            XmlDocument doc = new XmlDocument();

            string svg = "";
            svg += GetSVGHeader();
            svg += GetStyle();
            svg += GetBackGround();
            if (this._OnTheFlyGeneration){
                svg += GetScriptBlock();
            }
            svg += GetSignalGroups();
            // Emitted right after the graph so it covers anything the graph draws outside the
            // plot, and before the grid, axis and road so they draw on top.
            svg += GetCleanBorders();
            // Sets ViewBoxWidth and ViewBoxHeight; GetLogo, the placeholder replacements and
            // GetDescription all read them afterwards.
            svg += GetGrid();
            svg += GetAxis();
            svg += GetRoad(forPrint);
            svg += GetLogo();

            // Fills the width and height placeholders in the svg element with the values just
            // computed by GetGrid.
            svg = svg.Replace("{VIEWBOXWIDTH}",ToDoubleString(this.ViewBoxWidth));
            svg = svg.Replace("{VIEWBOXHEIGHT}",ToDoubleString(this.ViewBoxHeight));

            svg += GetDescription();

            svg += GetSVGFooter();
            
            // With a width of 1642, Seconds 180 and 2 pixels per second, the big logo lands at x
            // (1642 - 452) / 2 = 595 and y (360 - 75) / 2 + 40 = 142.5.
            svg=svg.Replace("{LOGOX}",ToDoubleString((this.ViewBoxWidth - 452)/2));
            svg=svg.Replace("{LOGOY}",ToDoubleString(((this.PixelForSecond*this._Seconds) - 75)/2 + _TopSpace));
            // The whole string must parse as XML. Descriptions, tooltips and group names are
            // escaped before they are concatenated in.
            doc.LoadXml(svg);
			
            return doc;
        }

        public string Description {
            get {
                return this._Description;
            }
            set {
                this._Description = value;
            }
        }

        public bool ShowLogo {
            get {
                return this._ShowLogo;
            }
            set {
                this._ShowLogo = value;
            }
        }

        public bool ShowBigLogo {
            get {
                return this._ShowBigLogo;
            }
            set {
                this._ShowBigLogo = value;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Always two decimals and a dot, for example 3.5 becomes "3.50", so coordinates parse the
        /// same in every culture.
        /// </summary>
        private string ToDoubleString(double number){
            return number.ToString("F2",provider);
        }
        #endregion

        #region SignalStatesComparer
        /// <summary>
        /// Orders state Hashtables by their "time" entry. The same reference compares equal, and a
        /// non-Hashtable or null value sorts first.
        /// </summary>
        private class SignalStatesComparer : IComparer {
            public int Compare(object a, object b) {
                System.Collections.Hashtable sa = a as System.Collections.Hashtable;
                System.Collections.Hashtable sb = b as System.Collections.Hashtable;
                if (sa == sb) {
                    return 0;
                } 
                if (sa == null) {
                    return -1;
                }
                if (sb == null) {
                    return 1;
                }
                return DateTime.Compare((DateTime)sa["time"], (DateTime)sb["time"]);
            }
        }
        #endregion

        #region Private data methods

        /// <summary>
        /// For each group, in intersection-then-group order, records its direction and the distance
        /// to the next intersection in that direction that also has a group of that direction (0 if
        /// there is none). It also sets the group and column counts, the JavaScript array strings
        /// and the span lists used for road labels.
        /// </summary>
        private void _CalculateDistances(){
            
            Distances = new ArrayList();
            Directions = new ArrayList();


            int totaldistance = 0;
            this._GroupsCount = 0;
            for (int i = 0; i < _Intersections.Count; i++){
                CSVGIntersection int1 = (CSVGIntersection)_Intersections[i];
                ArrayList groups=int1.GetGroups();
                this._GroupsCount+=groups.Count;
                totaldistance += int1.Distance;
                for (int g = 0; g < groups.Count; g++){
                    Directions.Add(int1.GetGroupDirection(g).ToString());
                    CSVGLampGroup group = (CSVGLampGroup)groups[g];
                    int targetdistance = 0;
                    int sidetotal = 0;
                    // Example with A (0 m, forward and backward), B (200 m, backward only) and C
                    // (150 m, both). A's forward group skips B and stops at C, giving 350. C's
                    // backward group stops at B, giving 150. B's backward group reaches A, giving
                    // 200.
                    switch (int1.GetGroupDirection(g))
                    {
                        case (CSVGIntersection.DIRECTION_FORWARD):
                            for (int j = i + 1; j < _Intersections.Count; j++){
                                CSVGIntersection int2 = (CSVGIntersection)_Intersections[j];
                                sidetotal += int2.Distance;
                                if (int2.HasGroupWithDirection(CSVGIntersection.DIRECTION_FORWARD)){
                                    targetdistance = sidetotal;
                                    break;
                                }
                            }
                            break;
                        case (CSVGIntersection.DIRECTION_BACKWARD):
                            // Walking left, each step adds the Distance of the intersection to the
                            // right of j, because each Distance is the gap from the previous
                            // intersection.
                            for (int j = i - 1; j >= 0; j--){
                                sidetotal += ((CSVGIntersection)_Intersections[j+1]).Distance;
                                if (((CSVGIntersection)_Intersections[j]).HasGroupWithDirection(CSVGIntersection.DIRECTION_BACKWARD)){
                                    targetdistance = sidetotal;
                                    break;
                                }
                            }
                            break;
                    }
                    // Stays 0 when the loop finds no matching intersection, for example for a
                    // forward group at the last intersection.
                    Distances.Add(targetdistance.ToString());
                }
            }
            
            // Example: 300 m at 5 pixels per metre gives 1500 / 30 + 1 = 51, which becomes 52
            // columns. 310 m gives 52.67, which becomes 53 and then 54.
            double vcolcount = (totaldistance * _PixelForMeter) / _ColumnSpace  + 1;
            _ColumnsCount = (int)decimal.Truncate((decimal)System.Math.Ceiling(vcolcount))+1;
			
            // Empty lists give empty strings, and the script then builds empty arrays.
            _GroupsDistanceJSArray = String.Join(",", (string[])Distances.ToArray(typeof(string)));
			_GroupsDirectionJSArray = String.Join(",", (string[])Directions.ToArray(typeof(string)));

            #region calculates distances (only forward and backward)
            // Each group adds the span back to the nearest earlier intersection that has a group
            // of its direction, plus its own Distance. For the A, B, C example this gives forward
            // spans 0, 350 and backward spans 0, 200, 150, with A's groups taken in
            // forward-then-backward order.
            this.BottomDistances = new ArrayList();
            this.TopDistances = new ArrayList();
            for (int i = 0; i < _Intersections.Count; i++){
                CSVGIntersection intsec = (CSVGIntersection)_Intersections[i];
                int dist = intsec.Distance;
                ArrayList groups = intsec.GetGroups();
                for (int j = 0; j < groups.Count; j++){
                    int mydist = 0;
                    int mydir = intsec.GetGroupDirection(j);
                    // Stops at the first earlier intersection that has a group of the same
                    // direction; intersections without one add their gap to the span.
                    for (int k = i - 1; k >= 0; k--){
                        CSVGIntersection fwdintsec = (CSVGIntersection)_Intersections[k];
                        if (fwdintsec.HasGroupWithDirection(mydir)){
                            break;
                        }
                        mydist += fwdintsec.Distance;
                    }
                    switch (mydir){
                        case (CSVGIntersection.DIRECTION_FORWARD):
                            BottomDistances.Add(mydist + dist);
                            break;
                        case (CSVGIntersection.DIRECTION_BACKWARD):
                            TopDistances.Add(mydist + dist);
                            break;
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Writes a label at the middle of each span, laid end to end from the left edge. For spans
        /// 0 and 350 at 5 pixels per metre, the 350 m label lands at 875 + 50 + 15 = 940. The first
        /// entry and non-positive entries get no label but still advance startx.
        /// </summary>
        private string GetDistances(ArrayList distances, int printAt){
            string subret = "";
            double startx = 0;
            bool first = true;
            foreach (int distance in distances){
                if ((distance > 0) && (!first)){
                    subret += "<text text-anchor='middle' x='" + ToDoubleString((startx * PixelForMeter + (distance * PixelForMeter) / 2) + _LeftSpace + (_RoadSpace / 2))
                        + "' y='" + ToDoubleString(printAt) + "' font-family='Arial' font-size='10'>" + distance + "m</text>";
                }
                first = false;
                startx += distance;
            }
            return subret;
        }

        /// <summary>
        /// Returns the y where a band starting at p1y reaches a group distance metres away, moving
        /// up in the static layout. For example, 250 m at 45 km/h takes 20 s, which with 2 pixels
        /// per second gives p1y - 40. The script has its own version that adds and rounds up
        /// because its y axis is flipped.
        /// </summary>
        protected double GetPointToNextGroup(double p1y, double distance){
            int velocity = _Velocity;
            double s = distance; //meter
            double v = (velocity * 1000) / 3600.0; // ex: 45 km/h = m*1000 / h*3600 [m/s]
            double t = s / v; //seconds = space/velocity
            double ny = p1y - (t * _PixelForSecond);
            return ny;
        }

        /// <summary>
        /// Entry point for the per-call recalculation; GenerateSVG runs it before building any part
        /// of the document.
        /// </summary>
        private void InitCounts(){
            this._CalculateDistances();
        }
        #endregion
	}	
}
