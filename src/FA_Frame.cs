/*
 * Trains a network with 2 inputs, the chosen number of hidden units and 1 output on the drawing
 * area's points whenever the train button is clicked, then charts its error and has the area draw
 * the trained network. Each iteration is one pass over every point, and the summed pre-step sample
 * errors become one chart point. With 4 points and 1000 iterations, the chart gets 1000 values,
 * each a sum of 4 errors.
 */
using System;
using System.Windows.Forms;
using NeuralNetworks.Networks;

namespace Repartition_Aproximation
{
    /// <summary>
    /// Main window: trains a network on the clicked points, then shows its error per iteration
    /// and the partition of the drawing area that it gives.
    /// </summary>
    public class FA_Frame : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GraphicsControl graphicsControl;
        private ErrorGrapfControl errorGraf;
        private Label labelIteracie;
        private NumericUpDown pocetIteracii;
        private Label labelNeurony;
        private NumericUpDown pocetNeuronov;
        private Label labelVelkost;
        private NumericUpDown velkostBodu;
        private Button ucButton;
        private Button zmazButton;

        public FA_Frame()
        {
            InitializeComponent();
        }

        private void ucButton_Click(object sender, EventArgs e)
        {
            // A fresh network with random weights is built on every click, so earlier training is
            // discarded.
            feedForwardNetwork siet = new feedForwardNetwork(2, (int)pocetNeuronov.Value, 1);
            ZedGraph.PointPairList list = new ZedGraph.PointPairList();
            // Iterations count from 1, since the chart's logarithmic X axis cannot place 0.
            for (int iteracia = 1; iteracia <= pocetIteracii.Value; iteracia++)
            {
                Double chyba = 0;
                // Each point is read as x, y and a target class; with no points every iteration
                // records an error of 0.
                foreach (Double[] bod in graphicsControl.points)
                    chyba += siet.uc(new Double[] { bod[0], bod[1] }, new Double[] { bod[2] }, 0.5);
                list.Add(iteracia, chyba);
            }
            errorGraf.zobrazGraf(list);
            // Copied just before drawing, so a changed size applies on the next training.
            graphicsControl.PointSize = (int)velkostBodu.Value;
            graphicsControl.vykresli(siet);
        }

        private void zmazButton_Click(object sender, EventArgs e)
        {
            graphicsControl.zmazBody();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.graphicsControl = new Repartition_Aproximation.GraphicsControl();
            this.errorGraf = new Repartition_Aproximation.ErrorGrapfControl();
            this.labelIteracie = new System.Windows.Forms.Label();
            this.pocetIteracii = new System.Windows.Forms.NumericUpDown();
            this.labelNeurony = new System.Windows.Forms.Label();
            this.pocetNeuronov = new System.Windows.Forms.NumericUpDown();
            this.labelVelkost = new System.Windows.Forms.Label();
            this.velkostBodu = new System.Windows.Forms.NumericUpDown();
            this.ucButton = new System.Windows.Forms.Button();
            this.zmazButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pocetIteracii)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pocetNeuronov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.velkostBodu)).BeginInit();
            this.SuspendLayout();
            this.graphicsControl.Location = new System.Drawing.Point(12, 12);
            this.graphicsControl.Name = "graphicsControl";
            this.errorGraf.Location = new System.Drawing.Point(744, 12);
            this.errorGraf.Name = "errorGraf";
            this.labelIteracie.AutoSize = true;
            this.labelIteracie.Location = new System.Drawing.Point(12, 506);
            this.labelIteracie.Text = "Počet iterácií";
            this.pocetIteracii.Location = new System.Drawing.Point(100, 504);
            this.pocetIteracii.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.pocetIteracii.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.pocetIteracii.Name = "pocetIteracii";
            this.pocetIteracii.Size = new System.Drawing.Size(70, 20);
            this.pocetIteracii.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.labelNeurony.AutoSize = true;
            this.labelNeurony.Location = new System.Drawing.Point(190, 506);
            this.labelNeurony.Text = "Skryté neuróny";
            this.pocetNeuronov.Location = new System.Drawing.Point(280, 504);
            this.pocetNeuronov.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.pocetNeuronov.Name = "pocetNeuronov";
            this.pocetNeuronov.Size = new System.Drawing.Size(50, 20);
            this.pocetNeuronov.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.labelVelkost.AutoSize = true;
            this.labelVelkost.Location = new System.Drawing.Point(350, 506);
            this.labelVelkost.Text = "Veľkosť štvorca";
            this.velkostBodu.Location = new System.Drawing.Point(440, 504);
            this.velkostBodu.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.velkostBodu.Name = "velkostBodu";
            this.velkostBodu.Size = new System.Drawing.Size(50, 20);
            this.velkostBodu.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.ucButton.Location = new System.Drawing.Point(520, 502);
            this.ucButton.Name = "ucButton";
            this.ucButton.Size = new System.Drawing.Size(90, 23);
            this.ucButton.Text = "Uč sieť";
            this.ucButton.Click += new System.EventHandler(this.ucButton_Click);
            this.zmazButton.Location = new System.Drawing.Point(620, 502);
            this.zmazButton.Name = "zmazButton";
            this.zmazButton.Size = new System.Drawing.Size(90, 23);
            this.zmazButton.Text = "Zmaž body";
            this.zmazButton.Click += new System.EventHandler(this.zmazButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1475, 540);
            this.Controls.Add(this.graphicsControl);
            this.Controls.Add(this.errorGraf);
            this.Controls.Add(this.labelIteracie);
            this.Controls.Add(this.pocetIteracii);
            this.Controls.Add(this.labelNeurony);
            this.Controls.Add(this.pocetNeuronov);
            this.Controls.Add(this.labelVelkost);
            this.Controls.Add(this.velkostBodu);
            this.Controls.Add(this.ucButton);
            this.Controls.Add(this.zmazButton);
            this.Name = "FA_Frame";
            this.Text = "Rozdelenie priestoru neurónovou sieťou";
            ((System.ComponentModel.ISupportInitialize)(this.pocetIteracii)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pocetNeuronov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.velkostBodu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
