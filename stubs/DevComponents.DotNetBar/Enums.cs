// Stand-in for the enumerations of DevComponents DotNetBar that this program names.
using System;

namespace DevComponents.DotNetBar
{
    public enum eStyle { Office2003, Office2007Blue, Office2007Black, Office2007Silver, Office2007VistaGlass, Windows7Blue, Office2010Blue, Office2010Silver }
    public enum eCornerType { Inherit, Square, Rounded }
    public enum eDotNetBarStyle { Office2003, Office2007, Office2010, StyleManagerControlled }
    public enum eColorSchemePart { None, BarBackground, BarBackground2, BarDockedBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eStyleBorderType { None, Solid, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    public enum eButtonColor { Office2007WithBackground, BlueWithBackground, OrangeWithBackground }
    public enum eBorderType { None, SingleLine }
    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
    public enum eShortcut { None, F2, AltDown }
    public enum eTabItemColor { Default, Yellow, Apple }
    public enum eTabStripStyle { Office2007Document }
    public enum eTabLayoutType { FixedWithNavigationBox }
    public enum eGrabHandleStyle { None, CaptionTaskPane }
    public enum eLayoutType { Toolbar, TaskList }
    public enum eWizardButtonState { Auto, True, False }
    public enum eWizardStyle { Default, Office2007 }
    public enum eWizardTitleImageAlignment { Right, Left }
    public enum eStyleBackgroundImage { Stretch, TopLeft }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
}

namespace DevComponents.DotNetBar.Validator
{
    public enum eHighlightColor { None, Red, Blue, Green, Orange }
}

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left, Right, Center }
    public enum eDateTimePickerFormat { Long = 1, Short = 2, Time = 4, Custom = 8 }
}
