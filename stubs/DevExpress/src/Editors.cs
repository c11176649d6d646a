// Stand-in for the commercial DevExpress WPF editors (DevExpress.Xpf.Editors: TextEdit, TextEditBase, BaseEdit,
// BaseEditHelper, BaseValidationError), which are not served here. Only the members the popup converter uses.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/bars", "DevExpress.Xpf.Bars")]

namespace DevExpress.Xpf.Editors
{
    /// <summary>A text editor: a TextBox whose Text is the edited value.</summary>
    public class TextEditBase : TextBox
    {
        public new static readonly DependencyProperty TextProperty = TextBox.TextProperty;
    }

    /// <summary>The single-line text editor.</summary>
    public class TextEdit : TextEditBase
    {
    }
}

namespace DevExpress.Xpf.Editors.Validation
{
    /// <summary>An editor error (marks the editor while set).</summary>
    public class BaseValidationError
    {
        public BaseValidationError(object errorContent)
        {
            ErrorContent = errorContent;
        }

        public object ErrorContent { get; }

        public override string ToString() => ErrorContent?.ToString() ?? "";
    }
}

namespace DevExpress.Xpf.Editors.Helpers
{
    using DevExpress.Xpf.Editors.Validation;

    /// <summary>Reads and sets an editor's error; a set error gives the editor a red border.</summary>
    public static class BaseEditHelper
    {
        private static readonly DependencyProperty ValidationErrorProperty = DependencyProperty.RegisterAttached(
            "ValidationError", typeof(BaseValidationError), typeof(BaseEditHelper),
            new PropertyMetadata(null, OnValidationErrorChanged));

        public static BaseValidationError GetValidationError(DependencyObject editor) =>
            (BaseValidationError) editor.GetValue(ValidationErrorProperty);

        public static void SetValidationError(DependencyObject editor, BaseValidationError error) =>
            editor.SetValue(ValidationErrorProperty, error);

        private static void OnValidationErrorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is Control control)) return;
            if (e.NewValue is BaseValidationError)
                control.BorderBrush = Brushes.Red;
            else
                control.ClearValue(Control.BorderBrushProperty);
        }
    }
}
