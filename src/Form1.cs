/*
 * Runs a Towers of Hanoi puzzle in a Windows Forms window, with up to nine discs drawn as coloured
 * labels stacked on three pegs. Moves can be made in two ways: an automatic recursive solve
 * started by cmdExecutar, or manual moves where the user clicks a source peg's button and then a
 * destination peg's button. Both routes go through efetuarMovimentoPropriamenteDito, which checks
 * the move, updates the shared peg state (topo and configuracaoAtual), moves the disc label and
 * repaints. inicializarDados must set that state up before any move. It runs from the constructor,
 * from the disc-count box and from Reiniciar. The automatic solve runs on the UI thread, using
 * Thread.Sleep for pacing and an explicit Refresh to paint each step.
 */
namespace TorresDeHanoi
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sizes aneis and configuracaoAtual and caps the disc count read from the text boxes. It
        /// must not exceed the nine disc labels an0..an8 that the constructor puts into aneis.
        /// </summary>
        private int MaximoDeDiscos = 9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdExecutar;
        private System.Windows.Forms.Label an0;
        private System.Windows.Forms.Label an1;
        private System.Windows.Forms.Label an2;
        private System.Windows.Forms.Label an3;
        private System.Windows.Forms.Label an4;
        private System.Windows.Forms.Label move12;
        private System.Windows.Forms.Label move01;
        private System.Windows.Forms.Label move02;
        private System.Windows.Forms.TextBox txtAtraso;
        private System.Windows.Forms.Label lblAtraso;
        private System.Windows.Forms.Label lblDiscos;
        private System.Windows.Forms.TextBox txtDiscos;
        private System.Windows.Forms.Label lblOperacoes;
        private System.Windows.Forms.Label lblNumOperacoes;
        private System.Windows.Forms.Label an6;
        private System.Windows.Forms.Label an5;
        private System.Windows.Forms.Label an8;
        private System.Windows.Forms.Label an7;
        private System.Windows.Forms.Button btn0;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Label lblNecessarias;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnReiniciar;
        /// <summary>
        /// Disc labels by disc id. Id 0 is the widest disc, and each higher id is narrower, so a
        /// smaller id means a bigger disc.
        /// </summary>
        private System.Windows.Forms.Label[] aneis;
        /// <summary>
        /// Arrow labels, indexed by the peg pair they sit between: 0 for pegs 0-1, 1 for pegs 0-2,
        /// 2 for pegs 1-2.
        /// </summary>
        private Label[] mover = new Label[3];
        /// <summary>
        /// configuracaoAtual[peg, level] holds the disc id at that height, with level 0 at the
        /// bottom. Only levels below topo[peg] are meaningful.
        /// </summary>
        private int[,] configuracaoAtual;
        /// <summary>
        /// Number of discs on each peg, which is also the next free level on that peg.
        /// </summary>
        private int[] topo = new int[3];
        private int[] mastros = new int[3];
        /// <summary>
        /// Counts moves made since the last inicializarDados. It is shown in lblNumOperacoes and
        /// compared with the minimum when the puzzle is finished.
        /// </summary>
        private long numeroDeOperacoesRealizadas;
        /// <summary>
        /// Pause in milliseconds after each move. The direction arrow is shown for a tenth of it.
        /// </summary>
        private int atraso;
        /// <summary>
        /// The buttons' original colour, kept so reiniciarBotoes can undo the gold highlight from
        /// clicarBotao.
        /// </summary>
        private Color corPadrao;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is null unless the designer created container-owned components.
            // base.Dispose then disposes the controls added to the form.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmdExecutar = new System.Windows.Forms.Button();
            this.an0 = new System.Windows.Forms.Label();
            this.an1 = new System.Windows.Forms.Label();
            this.an2 = new System.Windows.Forms.Label();
            this.an3 = new System.Windows.Forms.Label();
            this.an4 = new System.Windows.Forms.Label();
            this.move12 = new System.Windows.Forms.Label();
            this.move01 = new System.Windows.Forms.Label();
            this.move02 = new System.Windows.Forms.Label();
            this.txtAtraso = new System.Windows.Forms.TextBox();
            this.lblAtraso = new System.Windows.Forms.Label();
            this.lblDiscos = new System.Windows.Forms.Label();
            this.txtDiscos = new System.Windows.Forms.TextBox();
            this.lblOperacoes = new System.Windows.Forms.Label();
            this.lblNumOperacoes = new System.Windows.Forms.Label();
            this.an6 = new System.Windows.Forms.Label();
            this.an5 = new System.Windows.Forms.Label();
            this.an8 = new System.Windows.Forms.Label();
            this.an7 = new System.Windows.Forms.Label();
            this.btn0 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.lblNecessarias = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnReiniciar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Lime;
            this.label1.Location = new System.Drawing.Point(150, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 169);
            this.label1.TabIndex = 0;
            this.label1.Text = "0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Green;
            this.label2.Location = new System.Drawing.Point(400, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 169);
            this.label2.TabIndex = 1;
            this.label2.Text = "1";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Lime;
            this.label3.Location = new System.Drawing.Point(650, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 169);
            this.label3.TabIndex = 2;
            this.label3.Text = "2";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmdExecutar
            // 
            this.cmdExecutar.Location = new System.Drawing.Point(242, 373);
            this.cmdExecutar.Name = "cmdExecutar";
            this.cmdExecutar.Size = new System.Drawing.Size(327, 36);
            this.cmdExecutar.TabIndex = 3;
            this.cmdExecutar.Text = "Executar Automaticamente";
            this.cmdExecutar.UseVisualStyleBackColor = true;
            this.cmdExecutar.Click += new System.EventHandler(this.cmdExecutar_Click);
            // 
            // an0
            // 
            this.an0.BackColor = System.Drawing.Color.Yellow;
            this.an0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an0.Location = new System.Drawing.Point(30, 294);
            this.an0.Name = "an0";
            this.an0.Size = new System.Drawing.Size(260, 15);
            this.an0.TabIndex = 4;
            this.an0.Visible = false;
            // 
            // an1
            // 
            this.an1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.an1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an1.Location = new System.Drawing.Point(42, 278);
            this.an1.Name = "an1";
            this.an1.Size = new System.Drawing.Size(230, 15);
            this.an1.TabIndex = 5;
            this.an1.Visible = false;
            // 
            // an2
            // 
            this.an2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.an2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an2.Location = new System.Drawing.Point(59, 262);
            this.an2.Name = "an2";
            this.an2.Size = new System.Drawing.Size(200, 15);
            this.an2.TabIndex = 6;
            this.an2.Visible = false;
            // 
            // an3
            // 
            this.an3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.an3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an3.Location = new System.Drawing.Point(72, 245);
            this.an3.Name = "an3";
            this.an3.Size = new System.Drawing.Size(160, 15);
            this.an3.TabIndex = 7;
            this.an3.Visible = false;
            // 
            // an4
            // 
            this.an4.BackColor = System.Drawing.Color.Fuchsia;
            this.an4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an4.Location = new System.Drawing.Point(87, 227);
            this.an4.Name = "an4";
            this.an4.Size = new System.Drawing.Size(140, 15);
            this.an4.TabIndex = 8;
            this.an4.Visible = false;
            // 
            // move12
            // 
            this.move12.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.move12.Location = new System.Drawing.Point(500, 76);
            this.move12.Name = "move12";
            this.move12.Size = new System.Drawing.Size(73, 31);
            this.move12.TabIndex = 10;
            this.move12.Text = "=>";
            this.move12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.move12.Visible = false;
            // 
            // move01
            // 
            this.move01.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.move01.Location = new System.Drawing.Point(238, 76);
            this.move01.Name = "move01";
            this.move01.Size = new System.Drawing.Size(73, 31);
            this.move01.TabIndex = 11;
            this.move01.Text = "=>";
            this.move01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.move01.Visible = false;
            // 
            // move02
            // 
            this.move02.Font = new System.Drawing.Font("Courier New", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.move02.Location = new System.Drawing.Point(372, 76);
            this.move02.Name = "move02";
            this.move02.Size = new System.Drawing.Size(73, 31);
            this.move02.TabIndex = 12;
            this.move02.Text = "=>";
            this.move02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.move02.Visible = false;
            // 
            // txtAtraso
            // 
            this.txtAtraso.Location = new System.Drawing.Point(714, 82);
            this.txtAtraso.Name = "txtAtraso";
            this.txtAtraso.Size = new System.Drawing.Size(100, 20);
            this.txtAtraso.TabIndex = 13;
            this.txtAtraso.Text = "500";
            this.txtAtraso.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblAtraso
            // 
            this.lblAtraso.AutoSize = true;
            this.lblAtraso.Location = new System.Drawing.Point(701, 63);
            this.lblAtraso.Name = "lblAtraso";
            this.lblAtraso.Size = new System.Drawing.Size(120, 13);
            this.lblAtraso.TabIndex = 14;
            this.lblAtraso.Text = "Atraso entre operações:";
            // 
            // lblDiscos
            // 
            this.lblDiscos.AutoSize = true;
            this.lblDiscos.Location = new System.Drawing.Point(714, 11);
            this.lblDiscos.Name = "lblDiscos";
            this.lblDiscos.Size = new System.Drawing.Size(94, 13);
            this.lblDiscos.TabIndex = 16;
            this.lblDiscos.Text = "Número de Discos";
            // 
            // txtDiscos
            // 
            this.txtDiscos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscos.Location = new System.Drawing.Point(714, 30);
            this.txtDiscos.Name = "txtDiscos";
            this.txtDiscos.Size = new System.Drawing.Size(100, 20);
            this.txtDiscos.TabIndex = 15;
            this.txtDiscos.Text = "9";
            this.txtDiscos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDiscos.Click += new System.EventHandler(this.txtDiscos_Click);
            this.txtDiscos.TextChanged += new System.EventHandler(this.txtDiscos_TextChanged);
            // 
            // lblOperacoes
            // 
            this.lblOperacoes.AutoSize = true;
            this.lblOperacoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOperacoes.Location = new System.Drawing.Point(12, 29);
            this.lblOperacoes.Name = "lblOperacoes";
            this.lblOperacoes.Size = new System.Drawing.Size(256, 20);
            this.lblOperacoes.TabIndex = 17;
            this.lblOperacoes.Text = "Número de Operações Realizadas:";
            // 
            // lblNumOperacoes
            // 
            this.lblNumOperacoes.AutoSize = true;
            this.lblNumOperacoes.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumOperacoes.Location = new System.Drawing.Point(267, 29);
            this.lblNumOperacoes.Name = "lblNumOperacoes";
            this.lblNumOperacoes.Size = new System.Drawing.Size(21, 22);
            this.lblNumOperacoes.TabIndex = 18;
            this.lblNumOperacoes.Text = "0";
            this.lblNumOperacoes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // an6
            // 
            this.an6.BackColor = System.Drawing.Color.Navy;
            this.an6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an6.Location = new System.Drawing.Point(115, 191);
            this.an6.Name = "an6";
            this.an6.Size = new System.Drawing.Size(70, 15);
            this.an6.TabIndex = 20;
            this.an6.Visible = false;
            // 
            // an5
            // 
            this.an5.BackColor = System.Drawing.Color.Olive;
            this.an5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an5.Location = new System.Drawing.Point(100, 209);
            this.an5.Name = "an5";
            this.an5.Size = new System.Drawing.Size(110, 15);
            this.an5.TabIndex = 19;
            this.an5.Visible = false;
            // 
            // an8
            // 
            this.an8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.an8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an8.Location = new System.Drawing.Point(144, 157);
            this.an8.Name = "an8";
            this.an8.Size = new System.Drawing.Size(20, 15);
            this.an8.TabIndex = 22;
            this.an8.Visible = false;
            // 
            // an7
            // 
            this.an7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.an7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.an7.Location = new System.Drawing.Point(130, 174);
            this.an7.Name = "an7";
            this.an7.Size = new System.Drawing.Size(50, 15);
            this.an7.TabIndex = 21;
            this.an7.Visible = false;
            // 
            // btn0
            // 
            this.btn0.Location = new System.Drawing.Point(38, 322);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(230, 23);
            this.btn0.TabIndex = 23;
            this.btn0.Text = "Mover a partir daqui";
            this.btn0.UseVisualStyleBackColor = true;
            this.btn0.Click += new System.EventHandler(this.btn0_Click);
            // 
            // btn1
            // 
            this.btn1.Location = new System.Drawing.Point(290, 322);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(230, 23);
            this.btn1.TabIndex = 24;
            this.btn1.Text = "Mover a partir daqui";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            // 
            // btn2
            // 
            this.btn2.Location = new System.Drawing.Point(539, 322);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(230, 23);
            this.btn2.TabIndex = 25;
            this.btn2.Text = "Mover a partir daqui";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btn2_Click);
            // 
            // lblNecessarias
            // 
            this.lblNecessarias.AutoSize = true;
            this.lblNecessarias.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNecessarias.Location = new System.Drawing.Point(267, 6);
            this.lblNecessarias.Name = "lblNecessarias";
            this.lblNecessarias.Size = new System.Drawing.Size(21, 22);
            this.lblNecessarias.TabIndex = 27;
            this.lblNecessarias.Text = "0";
            this.lblNecessarias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(264, 20);
            this.label5.TabIndex = 26;
            this.label5.Text = "Número de Operações Necessárias:";
            // 
            // btnReiniciar
            // 
            this.btnReiniciar.Location = new System.Drawing.Point(714, 115);
            this.btnReiniciar.Name = "btnReiniciar";
            this.btnReiniciar.Size = new System.Drawing.Size(100, 23);
            this.btnReiniciar.TabIndex = 28;
            this.btnReiniciar.Text = "Reiniciar";
            this.btnReiniciar.UseVisualStyleBackColor = true;
            this.btnReiniciar.Click += new System.EventHandler(this.btnReiniciar_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 414);
            this.Controls.Add(this.btnReiniciar);
            this.Controls.Add(this.lblNecessarias);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn2);
            this.Controls.Add(this.btn1);
            this.Controls.Add(this.btn0);
            this.Controls.Add(this.an8);
            this.Controls.Add(this.an7);
            this.Controls.Add(this.an6);
            this.Controls.Add(this.an5);
            this.Controls.Add(this.lblNumOperacoes);
            this.Controls.Add(this.lblOperacoes);
            this.Controls.Add(this.lblDiscos);
            this.Controls.Add(this.txtDiscos);
            this.Controls.Add(this.lblAtraso);
            this.Controls.Add(this.txtAtraso);
            this.Controls.Add(this.move02);
            this.Controls.Add(this.move01);
            this.Controls.Add(this.move12);
            this.Controls.Add(this.an4);
            this.Controls.Add(this.an3);
            this.Controls.Add(this.an2);
            this.Controls.Add(this.an1);
            this.Controls.Add(this.an0);
            this.Controls.Add(this.cmdExecutar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Torres de Hanoi";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            // Must run first, because the peg centres and corPadrao below are read from the
            // controls it creates.
            InitializeComponent();

            corPadrao = btn0.BackColor;

            aneis = new Label[MaximoDeDiscos];
            configuracaoAtual = new int[3, MaximoDeDiscos];

            // Each peg's x is the centre of its post label, e.g. label1 at 150 with width 10 gives
            // 155. The disc moves shift by the distance between these centres.
            mastros[0] = label1.Location.X + label1.Width/2;
            mastros[1] = label2.Location.X + label2.Width/2;
            mastros[2] = label3.Location.X + label3.Width/2;

            aneis[0] = an0;
            aneis[1] = an1;
            aneis[2] = an2;
            aneis[3] = an3;
            aneis[4] = an4;
            aneis[5] = an5;
            aneis[6] = an6;
            aneis[7] = an7;
            aneis[8] = an8;

            mover[0] = move01;
            mover[1] = move02;
            mover[2] = move12;

            // Minimum moves for n discs is 2^n - 1, which is 511 for nine discs.
            int operacoesNecessarias = (int)Math.Pow(2, MaximoDeDiscos) - 1;
            lblNecessarias.Text = operacoesNecessarias.ToString();

            // Starts with all nine discs stacked on peg 0.
            inicializarDados(MaximoDeDiscos);

        }

        /// <summary>
        /// Repaints the form and then each control on it, as Windows does. Mono's Refresh paints
        /// only the form itself, and during a solve no message loop paints the rest.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            foreach (Control c in Controls)
                c.Update();
        }

        /// <summary>
        /// Solves the puzzle automatically, moving every disc from peg 0 to peg 2 with peg 1 as the
        /// spare. The whole solve runs inside this click handler, so other clicks are not handled
        /// until it ends.
        /// </summary>
        private void cmdExecutar_Click(object sender, System.EventArgs e)
        {
            int nDiscos = 5;
            try
            {
                nDiscos = int.Parse( txtDiscos.Text );
            }
            catch
            {
                nDiscos = 5;
            }
            // Text that cannot be parsed gives 5, and a number outside 1..9 gives 9. For example,
            // "abc" becomes 5, while "0" and "12" both become 9.
            if (nDiscos > 0 && nDiscos <= MaximoDeDiscos)
                { }
            else
                nDiscos = MaximoDeDiscos;

            inicializarDados( nDiscos );
            // Paints the fresh starting stack before the first pause, since no message loop runs
            // to paint it during the solve.
            this.Refresh();
            
            Thread.Sleep( atraso );
            
            move( 0, 2, 1, nDiscos );
		}

        /// <summary>
        /// Resets the move counter, reads the delay and stacks the first numeroTotalDeDiscos discs
        /// on peg 0, largest at the bottom, hiding the rest. The argument is assumed to be between
        /// 0 and MaximoDeDiscos, because aneis is indexed by it.
        /// </summary>
        private void inicializarDados(int numeroTotalDeDiscos)
        {
            try
            {
                // A negative delay is raised to 0, and text that cannot be parsed gives 1000 ms.
                atraso = Math.Max(0, int.Parse(txtAtraso.Text));
            }
            catch
            {
                atraso = 1000;
            }

            numeroDeOperacoesRealizadas = 0;

            // inicializar os visuais
			lblNumOperacoes.Text = "0";

            topo[0] = numeroTotalDeDiscos;
            topo[1] = 0;
            topo[2] = 0;

            for (int i = 0; i < numeroTotalDeDiscos; ++i)
            {
                // Centres disc i on peg 0, with each level 16 pixels above the one below it. For
                // example, an0 (width 260) goes to x = 155 - 130 = 25, y = 295, and disc 1 to y =
                // 279.
                aneis[i].Location = new Point(mastros[0] - aneis[i].Width/2, 295 - i * 16);
                configuracaoAtual[0, i] = i;
                aneis[i].Visible = true;
            } // for i

            for ( int i = numeroTotalDeDiscos; i < MaximoDeDiscos; ++i )
            {
                aneis[i].Visible = false;
            }


        } // inicializarDados

        /// <summary>
        /// Standard recursion: move n-1 discs to the spare peg, move the largest to the target,
        /// then move the n-1 discs from the spare onto it. This makes 2^n - 1 single moves; for n =
        /// 2 they are 0→1, 0→2, 1→2. From the starting stack every move is legal, so the results go
        /// unchecked.
        /// </summary>
        private void move(int origem,int destino,int auxiliar,int nDiscos)
        {
            if (nDiscos == 1)
            {
                efetuarMovimentoPropriamenteDito(origem,destino,auxiliar);
            }
            else
            {
                move(origem,auxiliar,destino,nDiscos-1);
                move(origem,destino,auxiliar, 1);
                move(auxiliar,destino,origem,nDiscos - 1);
            }


        }

        /// <summary>
        /// Moves the top disc from origem to destino and returns true. It returns false without
        /// changing anything when origem is empty or its top disc is larger than destino's top
        /// disc.
        /// </summary>
        private bool efetuarMovimentoPropriamenteDito(int origem, int destino, int auxiliar)
        {
            if (topo[origem] == 0) return false;
            int anelID = configuracaoAtual[origem, topo[origem] - 1];
            int anelDeBaixoID = 999999;
            if (topo[destino] > 0)
            {
                anelDeBaixoID = configuracaoAtual[destino, topo[destino] - 1];
                // A larger id below means a smaller disc, so putting anelID on it would be
                // illegal.
                if (anelDeBaixoID > anelID) return false;
            } // topo>0
            // Removes the disc from origem. Its old entry in configuracaoAtual stays but lies
            // above topo and is ignored.
            topo[origem]--;

            int move_i = 2;
            bool movePositive = true;
            // Picks the arrow for the peg pair: 0-1 gives index 0, 0-2 gives 1 and 1-2 gives 2,
            // matching the order of mover. The arrow points left when moving to a lower-numbered
            // peg.
            if ( origem == 0 || destino == 0 )
            {
                if ( origem == 1 || destino == 1 )
                    move_i = 0;
                else
                    move_i = 1;
            }
            if (origem > destino)
                movePositive = false;

            // Fix the label to correct point
            if (movePositive)
                mover[move_i].Text = "=>";
            else
                mover[move_i].Text = "<=";
            mover[move_i].ForeColor = aneis[anelID].BackColor;
            mover[move_i].Visible = true;
            Thread.Sleep( atraso / 10 );

            // The disc shifts by the distance between the two pegs' centres, which keeps it on the
            // same centre offset it had on the old peg.
            int x = aneis[anelID].Location.X + (mastros[destino] - mastros[origem]);
            // Uses the destination's height before the increment. An empty peg gives 295 (the
            // bottom), and one with two discs gives 263.
            int y = 295 - 16*topo[destino];
            aneis[anelID].Location = new Point( x, y );
            numeroDeOperacoesRealizadas++;
            lblNumOperacoes.Text = numeroDeOperacoesRealizadas.ToString();
            // The disc must be stored at the old topo before topo is incremented, or it would go
            // one level too high.
            configuracaoAtual[destino, topo[destino]] = anelID;
            topo[destino]++;

            this.Refresh();
            Thread.Sleep(atraso);
            mover[move_i].Visible = false;
            
            return true;
        }

        /// <summary>
        /// Normalises the disc count the same way cmdExecutar does, resets the board to that many
        /// discs and shows the new minimum. For example, 3 discs gives 7. Writing the normalised
        /// text back raises this handler again only if the text changed, and the second pass finds
        /// a value in range.
        /// </summary>
        private void txtDiscos_TextChanged(object sender, System.EventArgs e)
        {
            int nDiscos = 5;
            try
            {
                nDiscos = int.Parse(txtDiscos.Text);
            }
            catch
            {
                nDiscos = 5;
            }
            if (nDiscos > 0 && nDiscos <= MaximoDeDiscos)
            { }
            else
                nDiscos = MaximoDeDiscos;

            inicializarDados(nDiscos);
            txtDiscos.Text = nDiscos.ToString();
            // Selects the text so the next keystroke replaces it.
            txtDiscos.SelectAll();
            int operacoesNecessarias = (int)Math.Pow(2, nDiscos) - 1;
            lblNecessarias.Text = operacoesNecessarias.ToString();
            this.Refresh();
        }

        private void txtDiscos_Click(object sender, System.EventArgs e)
        {
            txtDiscos.SelectAll();
        }
        /// <summary>
        /// Marks but as the chosen source peg, shown by a Flat, gold button. The other buttons are
        /// relabelled as destinations.
        /// </summary>
        private void clicarBotao(Button but)
        {
            btn0.Text = "Mover para ca";
            btn1.Text = "Mover para ca";
            btn2.Text = "Mover para ca";
            but.FlatStyle = FlatStyle.Flat;
            but.BackColor = Color.Gold;
            but.Text = "Mover a partir daqui";
        }
        private void reiniciarBotoes()
        {
            btn0.Text = "Mover a partir daqui";
            btn1.Text = "Mover a partir daqui";
            btn2.Text = "Mover a partir daqui";
            btn0.FlatStyle = FlatStyle.Standard;
            btn1.FlatStyle = FlatStyle.Standard;
            btn2.FlatStyle = FlatStyle.Standard;
            btn0.BackColor = corPadrao;
            btn1.BackColor = corPadrao;
            btn2.BackColor = corPadrao;
        }

        /// <summary>
        /// The button FlatStyles hold the manual-move state: a Flat button is the chosen source.
        /// Clicking the selected button cancels the choice. With nothing selected, this button
        /// becomes the source. Otherwise the move goes from the Flat button's peg to this one. All
        /// three button handlers follow this pattern.
        /// </summary>
        private void btn0_Click(object sender, EventArgs e)
        {
            if (btn0.FlatStyle != FlatStyle.Standard)
                reiniciarBotoes();
            else
            {
                if (btn1.FlatStyle == FlatStyle.Standard && btn2.FlatStyle == FlatStyle.Standard)   // Primeira escolha
                {
                    clicarBotao(btn0);
                } else  // Segunda escolha
                {
                    if (btn1.FlatStyle == FlatStyle.Flat)
                    {
                        if (!efetuarMovimentoPropriamenteDito(1, 0, 2) )
                            System.Windows.Forms.MessageBox.Show("Movimento Irregular");
                        
                    } else   // button2
                    {
                        if (!efetuarMovimentoPropriamenteDito(2, 0, 1)) 
                            System.Windows.Forms.MessageBox.Show("Movimento Irregular");
                    }
                    reiniciarBotoes();
                }


            } // Else standard
        }
        private void btn1_Click(object sender, EventArgs e)
        {
            if (btn1.FlatStyle != FlatStyle.Standard)
                reiniciarBotoes();
            else
            {
                if (btn0.FlatStyle == FlatStyle.Standard && btn2.FlatStyle == FlatStyle.Standard)   // Primeira escolha
                {
                    clicarBotao(btn1);
                }
                else  // Segunda escolha
                {
                    if (btn0.FlatStyle == FlatStyle.Flat)
                    {
                        if (!efetuarMovimentoPropriamenteDito(0, 1, 2))
                            System.Windows.Forms.MessageBox.Show("Movimento Irregular");

                    }
                    else   // button2
                    {
                        if (!efetuarMovimentoPropriamenteDito(2, 1, 0))
                            System.Windows.Forms.MessageBox.Show("Movimento Irregular");
                    }
                    reiniciarBotoes();
                }


            } // Else standard
        }
        private void btn2_Click(object sender, EventArgs e)
        {
            if (btn2.FlatStyle != FlatStyle.Standard)
                reiniciarBotoes();
            else
            {
                if (btn0.FlatStyle == FlatStyle.Standard && btn1.FlatStyle == FlatStyle.Standard)   // Primeira escolha
                {
                    clicarBotao(btn2);
                }
                else  // Segunda escolha
                {
                    if (btn0.FlatStyle == FlatStyle.Flat)
                    {
                        if (!efetuarMovimentoPropriamenteDito(0, 2, 1))
                            System.Windows.Forms.MessageBox.Show("Movimento Irregular");
                    }
                    else   // button1
                    {
                        if (!efetuarMovimentoPropriamenteDito(1, 2, 0))
                            System.Windows.Forms.MessageBox.Show("Movimento Irregular");
                    }
                    reiniciarBotoes();
                }


            } // Else standard

            // The puzzle counts as solved when peg 2 holds as many discs as the text box says. It
            // is checked only after clicks on btn2, and compares the operation counts through
            // their label texts.
            if (topo[2]==int.Parse(txtDiscos.Text))
            {
                if (int.Parse(lblNecessarias.Text) == int.Parse(lblNumOperacoes.Text))
                {
                    System.Windows.Forms.MessageBox.Show("Torres de Hanoi resolvidas com numero minimo de operacoes.", "Parabens!");
                }else
                System.Windows.Forms.MessageBox.Show("Torres de Hanoi resolvidas corretamente.");
            }
        }

        /// <summary>
        /// Restacks the board with the count in txtDiscos. The button selection state is left as it
        /// is.
        /// </summary>
        private void btnReiniciar_Click(object sender, EventArgs e)
        {
            inicializarDados(int.Parse(txtDiscos.Text));
        }

    } // Form1
} // Namespace

namespace TorresDeHanoi.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Shared settings instance, wrapped by ApplicationSettingsBase.Synchronized for access
        /// from several threads.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
    }

}
