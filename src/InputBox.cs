/*
 * Builds a small fixed-size WinForms dialog in code, with a prompt label, a text box preset to the
 * caller's value, and OK and Cancel buttons, then shows it modally. Each button's DialogResult
 * closes the form and becomes the returned result, and only OK copies the typed text back through
 * the ref parameter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OnePad
{
    /// <summary>
    /// A small dialog that asks for one line of text.
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// Shows prompt and a text box holding value; on OK, value takes the text typed.
        /// </summary>
        public static DialogResult Show(string prompt, string title, ref string value)
        {
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so the using
            // block frees it and its controls.
            using (Form form = new Form())
            {
                Label label = new Label();
                label.Text = prompt;
                label.SetBounds(10, 10, 280, 20);
                TextBox textBox = new TextBox();
                textBox.Text = value;
                textBox.SetBounds(10, 35, 280, 20);
                Button okButton = new Button();
                okButton.Text = "OK";
                okButton.DialogResult = DialogResult.OK;
                okButton.SetBounds(130, 65, 75, 25);
                Button cancelButton = new Button();
                cancelButton.Text = "Cancel";
                cancelButton.DialogResult = DialogResult.Cancel;
                cancelButton.SetBounds(215, 65, 75, 25);

                form.Text = title;
                form.ClientSize = new Size(300, 100);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Controls.AddRange(new Control[] { label, textBox, okButton, cancelButton });
                // Enter presses OK and Escape presses Cancel; closing from the title bar also
                // returns Cancel.
                form.AcceptButton = okButton;
                form.CancelButton = cancelButton;

                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // The text box is still readable here because disposal happens only when the
                    // using block ends.
                    value = textBox.Text;
                }
                return result;
            }
        }
    }
}
