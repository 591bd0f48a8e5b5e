/*
 * Contract for maps that render an SVG XmlDocument and report viewBox width and height.
 */
using System.Xml;

interface IMap
{
    XmlDocument GenerateSVG();
    int viewBoxWidth
    {
        get;
    }
    int viewBoxHeight
    {
        get;
    }
}
