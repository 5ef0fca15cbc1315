/*
 * These tests drive Form1 as a user would, reaching its private controls by field name through
 * reflection. They type into the input box, click buttons and compare the trimmed text of the
 * output boxes with expected strings. xUnit builds a new instance for each test, so each test
 * starts with a freshly shown form. Tests that never set the input rely on the form's starting
 * input and symbol table. Each message box the form raises is closed by a timer and counted, and
 * that count is how the tests detect debug output and errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    /// <summary>
    /// Drives Form1 as a user does: types into its boxes, clicks its buttons and reads the boxes.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Close();
        }

        private Control Get(string name)
        {
            // Throws NullReferenceException if no instance field has this name, so a renamed
            // control fails every test that uses it.
            return (Control)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        /// <summary>
        /// The lines of a box, trimmed and joined by single spaces.
        /// </summary>
        private string Read(string box)
        {
            List<string> lines = new List<string>();
            foreach (string line in ((TextBox)this.Get(box)).Lines)
            {
                // Blank lines are dropped, so trailing newlines in a box do not change the result.
                if (line.Trim() != "") { lines.Add(line.Trim()); }
            }
            return string.Join(" ", lines);
        }

        /// <summary>
        /// Clicks the buttons in turn and returns how many message boxes they showed. A message box
        /// blocks the click, so a timer closes each one it finds open.
        /// </summary>
        private int Click(params string[] buttons)
        {
            HashSet<Form> shown = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 20;
            // A Windows Forms timer ticks on the UI thread, and it still ticks while a modal
            // message box runs its own message loop inside PerformClick.
            timer.Tick += delegate
            {
                // The open forms are copied into a new list first, because closing one changes
                // Application.OpenForms during the loop.
                foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    // The set counts each dialog only once, even if it is still listed as open on
                    // a later tick.
                    if (open != this.form && shown.Add(open)) { open.Close(); }
                }
            };
            timer.Start();
            foreach (string button in buttons)
            {
                ((Button)this.Get(button)).PerformClick();
            }
            timer.Dispose();
            return shown.Count;
        }

        private int Run(string input)
        {
            this.Get("textBoxInput").Text = input;
            // The buttons are clicked in the order lex, convert, execute, the same order the other
            // tests use.
            return this.Click("button2", "button3", "button1");
        }

        [Fact]
        public void LexingSplitsTheInputIntoTokens()
        {
            Assert.Equal(0, this.Click("button2"));
            Assert.Equal("VAR:AB OPE:= NUM:1.5 OPE:* OPE:( VAR:B12 OPE:+ VAR:CA OPE:) OPE:* VAR:D OPE:/ NUM:10", this.Read("textBoxLA"));
        }

        [Fact]
        public void ConvertingGivesReversePolish()
        {
            Assert.Equal(0, this.Click("button2", "button3"));
            Assert.Equal("VAR:AB NUM:1.5 VAR:B12 VAR:CA OPE:+ OPE:* VAR:D OPE:* NUM:10 OPE:/ OPE:=", this.Read("textBoxPolish"));
        }

        [Fact]
        public void ExecutingWritesTheResultIntoTheSymbolTable()
        {
            Assert.Equal(0, this.Click("button2", "button3", "button1"));
            Assert.Equal("AB=300 B12=20 CA=30 D=40", this.Read("textBoxSymbol"));
        }

        [Fact]
        public void DebugDisplayShowsEachToken()
        {
            ((CheckBox)this.Get("checkBox1")).Checked = true;
            // The count of 13 matches the 13 tokens in the lexing test's expected output, so one
            // box is shown per token.
            Assert.Equal(13, this.Click("button2"));
        }

        [Fact]
        public void ErrorsAreReported()
        {
            // Two operands in a row: 演算子がありません
            this.Get("textBoxInput").Text = "X = B12 CA";
            // Lexing succeeds, and converting raises the single box.
            Assert.Equal(1, this.Click("button2", "button3"));
            // A second '.' in one number: .の位置の誤り
            this.Get("textBoxInput").Text = "X = 1.2.3";
            Assert.Equal(1, this.Click("button2"));
            // Assigning to a computed value: 代入に矛盾があります
            Assert.Equal(1, this.Run("B12 + 1 = 5"));
        }

        [Fact]
        public void EqualPrioritiesAssociateLeft()
        {
            // Left to right, (10 - 4) - 3 gives 3. Grouping from the right would give 9.
            Assert.Equal(0, this.Run("X = 10 - 4 - 3"));
            // AB is 0 because the form's starting input is never executed in this test.
            Assert.Equal("AB=0 B12=20 CA=30 D=40 X=3", this.Read("textBoxSymbol"));
        }

        [Fact]
        public void UnaryMinusAppliesToTheParentheses()
        {
            // -(20 + 30) * 2 = -100.
            Assert.Equal(0, this.Run("Y = -(B12 + CA) * 2"));
            Assert.Equal("AB=0 B12=20 CA=30 D=40 Y=-100", this.Read("textBoxSymbol"));
        }

        [Fact]
        public void NameRemovedFromTheSymbolTableReadsAsZero()
        {
            this.Run("E = 5");
            // This replaces the whole table, dropping E.
            this.Get("textBoxSymbol").Text = "AB = 0\r\nB12 = 20";
            // E now reads as 0, so AB = 0 + 1.
            Assert.Equal(0, this.Run("AB = E + 1"));
            Assert.Equal("AB=1 B12=20", this.Read("textBoxSymbol"));
        }

        [Fact]
        public void ChainedAssignmentAssignsEveryVariable()
        {
            Assert.Equal(0, this.Run("A = B = 3"));
            // The two '=' operators come out last, so B is assigned before A. This is why B is
            // listed ahead of A in the table.
            Assert.Equal("VAR:A VAR:B NUM:3 OPE:= OPE:=", this.Read("textBoxPolish"));
            Assert.Equal("AB=0 B12=20 CA=30 D=40 B=3 A=3", this.Read("textBoxSymbol"));
        }
    }
}
