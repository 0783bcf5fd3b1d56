// Stand-in for DevComponents DotNetBar's eStyle: the style names TypeEnum (MonitorWhole.cs) lists.
namespace DevComponents.DotNetBar
{
    public enum eStyle { Office2003, Office2007Blue, Office2007Black, Office2007Silver, Office2007VistaGlass, Windows7Blue, Office2010Blue, Office2010Silver }
}
