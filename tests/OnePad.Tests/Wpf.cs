// Stands in for the WPF types MainWindow uses, which Mono lacks, and for the dialogs it opens:
// tests answer them instead of a person.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace System.Windows
{
    public class Window
    {
        public object DataContext { get; set; }
        public event CancelEventHandler Closing;

        public void Close()
        {
            Closing(this, new CancelEventArgs());
        }
    }

    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum MessageBoxButton
    {
        OK,
        YesNo
    }

    public enum MessageBoxResult
    {
        None,
        Yes,
        No
    }

    public static class MessageBox
    {
        public static readonly List<string> Shown = new List<string>();

        public static MessageBoxResult Show(string text)
        {
            Shown.Add(text);
            return MessageBoxResult.None;
        }

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            Shown.Add(text);
            return MessageBoxResult.Yes;
        }
    }

    namespace Forms
    {
        public static class MessageBox
        {
            public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
            {
                Windows.MessageBox.Shown.Add(text);
                return DialogResult.Yes;
            }

            public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                return Show(text, caption, buttons);
            }
        }

        /// <summary>
        /// Picks FileName, set by the test beforehand, as a person would in the dialog.
        /// </summary>
        public class OpenFileDialog
        {
            public static string Pick;
            public string Title, InitialDirectory, Filter, FileName;
            public int FilterIndex;
            public bool RestoreDirectory;

            public DialogResult ShowDialog()
            {
                FileName = Pick;
                return DialogResult.OK;
            }
        }
    }
}

namespace OnePad
{
    /// <summary>
    /// What WPF generates from MainWindow.xaml: the window's events joined to their handlers, with
    /// each button under its caption.
    /// </summary>
    public partial class MainWindow
    {
        public readonly Dictionary<string, RoutedEventHandler> Buttons = new Dictionary<string, RoutedEventHandler>();

        private void InitializeComponent()
        {
            Closing += Window_Closing;
            Buttons["Run"] = RunFunction_Click;
            Buttons["Print Matrix"] = Print_Matrix;
            Buttons["Print Blank"] = Print_BlankMatrix;
            Buttons["Print Grease Pencil"] = Print_GreasePencilMatrix;
            Buttons["Nuke"] = Nuke_Click;
        }
    }
}
