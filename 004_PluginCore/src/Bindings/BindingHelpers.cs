namespace Bindings
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    /// <summary>
    /// Marks a binder that subscribes a view model to its view.
    /// </summary>
    public interface ISubscriptionBinder
    {
    }

    /// <summary>
    /// The view model a <see cref="CommandBinder"/> takes a button's command, parameter, text and roles into.
    /// </summary>
    public class CommandViewModel
    {
        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        public bool IsDefault { get; set; }

        public bool IsCancel { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// Reads the command properties of a button-like element, and names the dependency property behind each.
    /// </summary>
    public static class FrameworkElementExtensions
    {
        public static ICommand GetCommand(this FrameworkElement frameworkElement) => (frameworkElement as ICommandSource)?.Command;

        public static DependencyProperty GetCommandProperty(this FrameworkElement frameworkElement) => ButtonBase.CommandProperty;

        public static object GetCommandParameter(this FrameworkElement frameworkElement) => (frameworkElement as ICommandSource)?.CommandParameter;

        public static DependencyProperty GetCommandParameterProperty(this FrameworkElement frameworkElement) => ButtonBase.CommandParameterProperty;

        public static bool? GetIsDefault(this FrameworkElement frameworkElement) => (frameworkElement as Button)?.IsDefault;

        public static DependencyProperty GetIsDefaultProperty(this FrameworkElement frameworkElement) => Button.IsDefaultProperty;

        public static bool? GetIsCancel(this FrameworkElement frameworkElement) => (frameworkElement as Button)?.IsCancel;

        public static DependencyProperty GetIsCancelProperty(this FrameworkElement frameworkElement) => Button.IsCancelProperty;

        public static string GetText(this FrameworkElement frameworkElement) => (frameworkElement as ContentControl)?.Content as string;

        public static DependencyProperty GetTextProperty(this FrameworkElement frameworkElement) => ContentControl.ContentProperty;
    }
}
