// Stand-in for DotNetBar's DevComponents.DotNetBar.Validator: SuperValidator checks each control it
// was given with its validator and marks the failures through the ErrorProvider and the Highlighter.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Validator
{
    public abstract class ValidatorBase : Component
    {
        public string ErrorMessage { get; set; }

        public eHighlightColor HighlightColor { get; set; }

        internal abstract bool Validate(Control control);
    }

    public class RequiredFieldValidator : ValidatorBase
    {
        public RequiredFieldValidator()
        {
        }

        public RequiredFieldValidator(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        internal override bool Validate(Control control)
        {
            return !string.IsNullOrEmpty(control.Text);
        }
    }

    public class RegularExpressionValidator : ValidatorBase
    {
        public string ValidationExpression { get; set; }

        internal override bool Validate(Control control)
        {
            return Regex.IsMatch(control.Text ?? string.Empty, ValidationExpression ?? string.Empty);
        }
    }

    public class SuperValidator : Component
    {
        private readonly Dictionary<Control, ValidatorBase> validators = new Dictionary<Control, ValidatorBase>();

        public object ContainerControl { get; set; }

        public ErrorProvider ErrorProvider { get; set; }

        public Highlighter Highlighter { get; set; }

        public void SetValidator1(Control control, ValidatorBase validator)
        {
            validators[control] = validator;
        }

        /// <summary>Checks every control; marks each failure and clears the marks of the rest.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (KeyValuePair<Control, ValidatorBase> pair in validators)
            {
                bool ok = pair.Value.Validate(pair.Key);
                valid &= ok;
                ErrorProvider?.SetError(pair.Key, ok ? string.Empty : pair.Value.ErrorMessage);
                Highlighter?.SetHighlightColor(pair.Key, ok ? eHighlightColor.None : pair.Value.HighlightColor);
            }
            return valid;
        }
    }

    /// <summary>Marks a control by tinting its background; None gives the first colour back.</summary>
    public class Highlighter : Component
    {
        private readonly Dictionary<Control, Color> original = new Dictionary<Control, Color>();

        public Control ContainerControl { get; set; }

        internal void SetHighlightColor(Control control, eHighlightColor color)
        {
            if (!original.ContainsKey(control))
            {
                original[control] = control.BackColor;
            }
            control.BackColor = color == eHighlightColor.None ? original[control] : Tint[(int)color];
        }

        private static readonly Color[] Tint = { Color.Empty, Color.MistyRose, Color.AliceBlue, Color.Honeydew, Color.PapayaWhip };
    }
}
