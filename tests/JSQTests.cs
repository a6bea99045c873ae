/*
 * xUnit tests drive real JSQ windows and call HYS methods directly. HH is static state shared by
 * the process, so parallel runs are disabled and the constructor resets base and angle mode before
 * each test. Boxes runs an action while a timer closes and counts every open form that is not a
 * JSQ, so message boxes cannot block a test and each test can assert how many appeared.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JSQ.Tests
{
    public class JSQTests
    {
        public JSQTests()
        {
            // HH is shared by the whole process; each test starts as the program does.
            HH.JZ = 10; HH.JD = 0;
        }

        /// <summary>Runs act, closing each message box it shows; returns how many there were.</summary>
        static int Boxes(System.Action act)
        {
            int n = 0;
            // A Forms timer ticks on this thread, so it runs only while something such as a modal
            // message box pumps messages during act.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the forms first, because closing one removes it from
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is JSQ)).ToList()) { box.Close(); n++; }
            };
            timer.Start();
            act();
            timer.Stop();
            return n;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too, since the radio buttons sit inside group boxes; a
            // wrong name throws on the empty array.
            return (T)form.Controls.Find(name, true)[0];
        }

        static JSQ Window()
        {
            JSQ form = new JSQ();
            form.Show();
            return form;
        }

        /// <summary>Types text into the expression box and clicks "="; returns the result box.</summary>
        static string Compute(JSQ form, string text, int boxes = 0)
        {
            Find<TextBox>(form, "txtSR").Text = text;
            // The box count is asserted on every call, so an unexpected message fails the test.
            Assert.Equal(boxes, Boxes(() => Find<Button>(form, "btnDY").PerformClick()));
            return Find<TextBox>(form, "txtJG").Text;
        }

        static string Evaluate(string expression, int boxes = 0)
        {
            string result = null;
            // Goes straight to S_Double_S, skipping the prefix and function steps that the "="
            // button runs first.
            Assert.Equal(boxes, Boxes(() => result = HYS.S_Double_S(expression)));
            return result;
        }

        [Fact]
        public void StartOpensTheWindow()
        {
            using (JSQ form = Window())
            {
                Assert.True(form.Visible);
                Assert.Equal(new System.Drawing.Size(HH.Wp1, HH.Hp1), form.Size);
                Assert.Same(Find<Button>(form, "btnDY"), form.AcceptButton);
            }
        }

        [Fact]
        public void ExpressionWithBracketsAndOperators()
        {
            using (JSQ form = Window())
            {
                Assert.Equal("6", Compute(form, "[1+2]*{3-1}"));
                // The click also leaves the raw input and the decimal result in HH.
                Assert.Equal("[1+2]*{3-1}", HH.JSQ_S);
                Assert.Equal("6", HH.JSQ_J);
            }
        }

        [Fact]
        public void FunctionInDegreesThenRadians()
        {
            using (JSQ form = Window())
            {
                Assert.Equal("0.5", Compute(form, "sin(30)"));
                Find<RadioButton>(form, "rbHD").Checked = true;
                // In radians the same text means 30 rad, whose sine is about -0.988.
                Assert.Equal("-0.988031624092862", Compute(form, "sin(30)"));
            }
        }

        [Fact]
        public void PrefixedNumbers()
        {
            using (JSQ form = Window())
                Assert.Equal("51", Compute(form, "X1F+Q17+R101"));
        }

        [Fact]
        public void ResultInOtherBases()
        {
            using (JSQ form = Window())
            {
                Compute(form, "255");
                Find<RadioButton>(form, "rbSLJZ").Checked = true;
                // Changing base redraws the stored result without recomputing: 255 shows as FF.
                Assert.Equal("FF", Find<TextBox>(form, "txtJG").Text);
                Find<RadioButton>(form, "rbEJZ").Checked = true;
                Assert.Equal("1010.1", Compute(form, "10.5"));
                Find<RadioButton>(form, "rbSJZ").Checked = true;
                // The stored value stays decimal, so switching back shows 10.5 unchanged.
                Assert.Equal("10.5", Find<TextBox>(form, "txtJG").Text);
            }
        }

        [Fact]
        public void NotKeepsTheBinaryFraction()
        {
            using (JSQ form = Window())
            {
                Compute(form, "2.25");
                Find<Button>(form, "btnQF").PerformClick();
                // The NOT of 2.25 is -3.5, so the fractional part survives.
                Assert.Equal("-3.5", Find<TextBox>(form, "txtJG").Text);
            }
        }

        [Theory]
        [InlineData("")]
        [InlineData("1+X")]
        [InlineData("sin(30")]
        public void MistakeShowsOneMessageAndNoResult(string text)
        {
            using (JSQ form = Window())
            {
                // A valid result is computed first, so a mistake must clear it rather than leave
                // "1" showing.
                Compute(form, "1");
                Assert.Equal("", Compute(form, text, 1));
            }
        }

        /// <summary>
        /// Rows check precedence and signs, for example 2+3*4 gives 14 because * is applied before
        /// +.
        /// </summary>
        [Theory]
        [InlineData("2+3*4", "14")]
        [InlineData("2*3^2", "36")]
        [InlineData("7-10", "-3")]
        [InlineData("7/2", "3.5")]
        [InlineData("7/0", "0")]
        [InlineData("2^10", "1024")]
        [InlineData("7.5%2", "1.5")]
        [InlineData("7.5%2.5", "1")]
        [InlineData("8#3", "2")]
        [InlineData("5!", "120")]
        [InlineData("5!+3", "123")]
        [InlineData("~5", "-6")]
        [InlineData("0~5", "-6")]
        [InlineData("1.5|2.25", "3.75")]
        [InlineData("6&3", "2")]
        [InlineData("6@3", "5")]
        [InlineData("1<3", "8")]
        [InlineData("16>2", "4")]
        [InlineData("2*-3", "-6")]
        [InlineData("-3+5", "2")]
        [InlineData("2^-1", "0.5")]
        [InlineData("-(2+3)", "-5")]
        [InlineData("2+", "2")]
        public void OperatorTable(string expression, string expected)
        {
            // A longer expression first, so that what it leaves in HH.s must not be read.
            Evaluate("2+3-4*5-6*7-8-9");
            Assert.Equal(expected, Evaluate(expression));
        }

        [Theory]
        [InlineData("(1+2]")]
        [InlineData(")1+2(")]
        [InlineData("(1+2")]
        public void BracketMistakes(string expression)
        {
            // Mismatched, reversed or unclosed brackets each give one message and an empty result.
            Assert.Equal("", Evaluate(expression, 1));
        }

        [Theory]
        [InlineData("0!", "1", 0)]
        [InlineData("20!", "2.43290200817664E+18", 0)]
        [InlineData("21!", "21", 1)]
        [InlineData("-1!", "-1", 1)]
        public void FactorialLimits(string expression, string expected, int boxes)
        {
            // 20! still fits, while 21! or a negative operand shows one message and returns the
            // operand alone.
            Assert.Equal(expected, Evaluate(expression, boxes));
        }

        [Theory]
        [InlineData(255, 16, "FF")]
        [InlineData(-10.5, 2, "-1010.1")]
        [InlineData(0.25, 2, "0.01")]
        [InlineData(5000000000, 10, "5000000000")]
        [InlineData(2147483649, 16, "80000001")]
        public void BaseConversions(double value, int type, string text)
        {
            // Each value converts to text and back to the same double, including 2147483649, which
            // lies past the Int32 range.
            Assert.Equal(text, HYS.DToAny(value, type));
            Assert.Equal(value, HYS.AnyToD(text, type));
        }

        [Theory]
        [InlineData(2.25, -3.5)]
        [InlineData(0.25, -1.5)]
        [InlineData(-0.25, -1.5)]
        [InlineData(-2.25, 1.5)]
        public void NotRule(double value, double expected)
        {
            // AWQF is called directly, so these rows do not depend on the selected base.
            Assert.Equal(expected, HYS.AWQF(value));
        }
    }
}
