/*
 * Opens the Prompt and Registration forms, presses their buttons through private fields and checks
 * what the getters return after the form has closed itself. The answers must stay readable on a
 * disposed form.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OBNERIX.Tests
{
    /// <summary>The Prompt and Registration dialogs, used as a caller would use them.</summary>
    public class DialogTests
    {
        static T Control<T>(Form form, string name) where T : Control
        {
            // Reads a private instance field of the form by name. A misspelt name makes GetField
            // return null, and the GetValue call then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Theory]
        [InlineData("btnYes", true)]
        [InlineData("btnNo", false)]
        [InlineData(null, false)]
        public void PromptKeepsTheAnswer(string button, bool answer)
        {
            using (var prompt = new Prompt())
            {
                prompt.Show();
                // A null button closes the window without a choice, which must leave the answer
                // false, as btnNo does.
                if (button == null) prompt.Close(); else Control<Button>(prompt, button).PerformClick();
                Assert.True(prompt.IsDisposed);
                Assert.Equal(answer, prompt.GetRegistration());
            }
        }

        [Theory]
        [InlineData("btnOk", "Kirk", "1701")]
        [InlineData("btnCancil", "", "")]
        public void RegistrationOkCopiesTheBoxesAndCancilKeepsThem(string button, string name, string id)
        {
            using (var form = new Registration())
            {
                form.Show();
                Control<TextBox>(form, "txtName").Text = "Kirk";
                Control<TextBox>(form, "txtID").Text = "1701";
                Control<Button>(form, button).PerformClick();
                Assert.True(form.IsDisposed);
                // Both boxes are filled before the click: btnOk must carry Kirk and 1701 out, and
                // btnCancil must leave both getters empty.
                Assert.Equal(name, form.GetUserName());
                Assert.Equal(id, form.GetUserID());
            }
        }
    }
}
