// Stand-in for DotNetBar's DevComponents.Editors: ComboItem, IntegerInput (a NumericUpDown) and
// DateTimeAdv.DateTimeInput (a DateTimePicker), with their settings objects as property bags.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>A list item of a combo box, shown by its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }

    public class InputButtonSettings
    {
        public eShortcut Shortcut { get; set; }

        public bool Visible { get; set; }
    }

    public class IntegerInput : NumericUpDown
    {
        /// <summary>Like DotNetBar's, it takes any int until MinValue and MaxValue are set.</summary>
        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
            // Mono docks the text box (Fill) before the spinner, so right-aligned text lay under the
            // spinner; brought to the front, the text box is docked last, beside the spinner.
            Controls[1].BringToFront();
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        public bool ShowUpDown { get; set; }

        public int MinValue
        {
            get { return (int)Minimum; }
            set { Minimum = value; }
        }

        public int MaxValue
        {
            get { return (int)Maximum; }
            set { Maximum = value; }
        }

        public new int Value
        {
            get { return (int)base.Value; }
            set { base.Value = value; }
        }

        public eHorizontalAlignment InputHorizontalAlignment
        {
            get { return (eHorizontalAlignment)TextAlign; }
            set { TextAlign = (HorizontalAlignment)value; }
        }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();

        public MonthCalendarSettings MonthCalendar { get; } = new MonthCalendarSettings();

        public eDotNetBarStyle Style { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return (eDateTimePickerFormat)base.Format; }
            set { base.Format = (DateTimePickerFormat)value; }
        }
    }

    public class MonthCalendarSettings
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public DayOfWeek[] WeeklyMarkedDays { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
    }
}
