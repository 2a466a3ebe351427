/*
 * Tests drive the Torres de Hanoi window through its named controls. They set text boxes and call
 * private click handlers and one private move method by reflection. Each test gets a fresh Form1,
 * which is shown in the constructor and disposed after the test. Disc labels an0 to an8 are
 * checked against the peg labels label1, label2 and label3 by horizontal centre and by height.
 */
namespace TorresDeHanoi.Tests
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// One test a job of ../shared/jobs.md, through Form1 as Program builds it. The private
    /// handlers are called by reflection as a click would call them.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
            // Atraso is read when txtDiscos is set, so tests that set the disc count after this
            // get a delay of zero.
            Text("txtAtraso", "0");
        }

        public void Dispose() => form.Dispose();

        private Control Get(string name) => form.Controls[name];

        private string Text(string name) => Get(name).Text;

        private void Text(string name, string text) => Get(name).Text = text;

        /// <summary>
        /// GetMethod returns null for a name it can't find, so a renamed handler fails here with a
        /// NullReferenceException.
        /// </summary>
        private object Call(string method, params object[] args) =>
            typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        /// <summary>
        /// The form is passed as sender, which matches a click handler's object and EventArgs
        /// signature; "btn0" calls btn0_Click.
        /// </summary>
        private void Click(string name) => Call(name + "_Click", form, EventArgs.Empty);

        private object Atraso => typeof(Form1).GetField("atraso", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Integer division truncates, so Left 10 and Width 25 give 10 + 12 = 22.
        /// </summary>
        private int CentreX(string name) => Get(name).Left + Get(name).Width / 2;

        /// <summary>
        /// The bottom disc is an0. Each later disc must share the peg's centre and sit higher, with
        /// a smaller Top, and every label from discs up to an8 must be hidden.
        /// </summary>
        private void AssertStackedOn(string peg, int discs)
        {
            for (int i = 0; i < discs; ++i)
            {
                Assert.True(Get("an" + i).Visible);
                Assert.Equal(CentreX(peg), CentreX("an" + i));
                if (i > 0) Assert.True(Get("an" + i).Top < Get("an" + (i - 1)).Top);
            }
            for (int i = discs; i < 9; ++i) Assert.False(Get("an" + i).Visible);
        }

        [Fact]
        public void StartsWithNineDiscsOnPegZero()
        {
            Assert.Equal("Torres de Hanoi", form.Text);
            Assert.NotNull(form.Icon);
            AssertStackedOn("label1", 9);
            Assert.Equal("511", Text("lblNecessarias"));
            Assert.Equal("0", Text("lblNumOperacoes"));
        }

        /// <summary>
        /// The needed count is 2^n - 1. Typed 3 gives 7, an out-of-range 10 becomes 9 and gives
        /// 511, and a non-numeric x becomes 5 and gives 31.
        /// </summary>
        [Theory]
        [InlineData("3", "3", "7")]
        [InlineData("10", "9", "511")]
        [InlineData("x", "5", "31")]
        public void NumberOfDiscsIsTakenOrReplaced(string typed, string taken, string needed)
        {
            // A disc is first moved from peg 0 to peg 1, so the test shows that a new count
            // restacks the discs and clears the move count.
            Text("txtDiscos", "2");
            Click("btn0");
            Click("btn1");
            Text("txtDiscos", typed);
            Assert.Equal(taken, Text("txtDiscos"));
            Assert.Equal(needed, Text("lblNecessarias"));
            Assert.Equal("0", Text("lblNumOperacoes"));
            AssertStackedOn("label1", int.Parse(taken));
        }

        [Fact]
        public void DelayIsReadWhenTheDiscsAreSetAnew()
        {
            Text("txtAtraso", "7");
            Text("txtDiscos", "4");
            Assert.Equal(7, Atraso);
            // A non-numeric delay is read as 1000 once the disc count is set again.
            Text("txtAtraso", "nada");
            Text("txtDiscos", "5");
            Assert.Equal(1000, Atraso);
        }

        [Fact]
        public void ExecutarSolvesOnPegTwoInMinimalMoves()
        {
            Text("txtDiscos", "3");
            Click("cmdExecutar");
            Assert.Equal("7", Text("lblNumOperacoes"));
            AssertStackedOn("label3", 3);
            // The last moves were 1 to 0 and 0 to 2 with the smallest disc, and 1 to 2 with the
            // middle one.
            Assert.Equal("<=", Text("move01"));
            Assert.Equal(Get("an2").BackColor, Get("move01").ForeColor);
            Assert.Equal("=>", Text("move02"));
            Assert.Equal("=>", Text("move12"));
            Assert.Equal(Get("an1").BackColor, Get("move12").ForeColor);
        }

        [Fact]
        public void DiscIsMovedByHandAndTheChoiceCanBeCancelled()
        {
            Text("txtDiscos", "3");
            Click("btn0");
            // Picking peg 0 makes its button flat and gold and relabels the other two pegs as
            // targets.
            Assert.Equal(FlatStyle.Flat, ((Button)Get("btn0")).FlatStyle);
            Assert.Equal(Color.Gold, Get("btn0").BackColor);
            Assert.Equal("Mover a partir daqui", Text("btn0"));
            Assert.Equal("Mover para ca", Text("btn1"));
            Assert.Equal("Mover para ca", Text("btn2"));
            Click("btn1");
            // The top disc an2 lands on the empty peg 1, level with the bottom disc an0.
            Assert.Equal(CentreX("label2"), CentreX("an2"));
            Assert.Equal(Get("an0").Top, Get("an2").Top);
            Assert.Equal("1", Text("lblNumOperacoes"));

            // The first click picks peg 1 as the source, and the second click on the same peg
            // cancels the choice without a move.
            Click("btn1");
            Click("btn1");
            foreach (string b in new[] { "btn0", "btn1", "btn2" })
            {
                Assert.Equal(FlatStyle.Standard, ((Button)Get(b)).FlatStyle);
                Assert.Equal("Mover a partir daqui", Text(b));
            }
            Assert.Equal(CentreX("label2"), CentreX("an2"));
        }

        [Fact]
        public void IllegalMovesAreRefused()
        {
            Text("txtDiscos", "3");
            // A refused call doesn't change the count, so after one accepted call the count is 1
            // and an1 stays on peg 0.
            Assert.False((bool)Call("efetuarMovimentoPropriamenteDito", 2, 0, 1));
            Assert.True((bool)Call("efetuarMovimentoPropriamenteDito", 0, 1, 2));
            Assert.False((bool)Call("efetuarMovimentoPropriamenteDito", 0, 1, 2));
            Assert.Equal("1", Text("lblNumOperacoes"));
            Assert.Equal(CentreX("label1"), CentreX("an1"));
        }

        [Theory]
        [InlineData(1, "Parabens!")]
        [InlineData(3, "")]
        public void FinishingOnPegTwoSaysSo(int moves, string caption)
        {
            // The single disc goes to peg 2 at once, or first to peg 1 and back.
            Text("txtDiscos", "1");
            if (moves == 3)
            {
                Click("btn0");
                Click("btn1");
                Click("btn1");
                Click("btn0");
            }
            Click("btn0");
            string shown = null;
            // This timer ticks only through a message loop, and the test thread runs none. It
            // fires inside the loop of the modal dialog opened during the click on btn2, records
            // the dialog's caption and closes it so the click returns.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                        if (open.Modal) { shown = open.Text; open.Close(); timer.Stop(); return; }
                };
                timer.Start();
                Click("btn2");
            }
            // Three moves still end on peg 2 but show an empty caption, while one move shows
            // Parabens!.
            Assert.Equal(caption, shown);
            Assert.Equal(moves.ToString(), Text("lblNumOperacoes"));
        }

        [Fact]
        public void ReiniciarPutsTheDiscsBack()
        {
            Text("txtDiscos", "4");
            Click("btn0");
            Click("btn2");
            // Reiniciar reads the new delay, so atraso becomes 3 while the disc count stays 4.
            Text("txtAtraso", "3");
            Click("btnReiniciar");
            AssertStackedOn("label1", 4);
            Assert.Equal("0", Text("lblNumOperacoes"));
            Assert.Equal(3, Atraso);
        }
    }
}
