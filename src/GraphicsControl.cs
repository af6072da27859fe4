/*
 * Canvas where the user places points of two classes with left and right clicks, and where a
 * feed-forward network's classification is painted as a grid of coloured squares. Points are
 * stored as fractions of the control size, so they do not depend on pixel coordinates. vykresli
 * samples the network at every grid cell centre and stores one class per cell in vysledky; OnPaint
 * draws those cells first and the points on top. Adding or clearing points resets suVysledky, so
 * the old grid stops being drawn until vykresli runs again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using NeuralNetworks;
using NeuralNetworks.Networks;

namespace Repartition_Aproximation
{
    public class GraphicsControl : UserControl
    {
        protected int pointSize;
        /// <summary>
        /// Each entry is {x/Width, y/Height, class}, with class 0 for a left click and 1 for a
        /// right click.
        /// </summary>
        public List<Double[]> points;
        /// <summary>
        /// Indexed [row][column]; each cell holds 0, 1 or 0.5.
        /// </summary>
        protected Double[][] vysledky;
        /// <summary>
        /// Guards OnPaint from reading vysledky before vykresli has filled it.
        /// </summary>
        private bool suVysledky = false;

        private System.ComponentModel.IContainer components = null;

        public GraphicsControl()
        {
            InitializeComponent();
            
            points = new List<double[]>();
            pointSize = 20;

         
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            int button = 0;
            if (e.Button == MouseButtons.Left)
                button = 0;
            if (e.Button == MouseButtons.Right)
                button = 1;

            if (e.Button != MouseButtons.Right && e.Button != MouseButtons.Left)
                return;

            // On the 720x480 control a click at pixel (360, 240) stores {0.5, 0.5, button}.
            points.Add(new Double[] { (Double)e.X / this.Width, 
                (Double)e.Y / this.Height, button });
            this.Parent.Refresh();
            suVysledky = false;
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs evt)
        {
            Graphics gph = evt.Graphics;
            
            Brush brush = new SolidBrush(Color.White);
            Color farba = Color.Red;
            
            if (suVysledky)
            {
                int vyska, sirka;
                vyska = vysledky.GetLength(0);
                sirka = vysledky[0].Length;

                for (int i = 0; i < vyska; i++)
                    for (int j = 0; j < sirka; j++)
                    {
                        // 0 is painted translucent red and 1 translucent blue, matching the point
                        // colours; 0.5 is painted solid olive as the undecided band.
                        if (vysledky[i][j] == 0)
                            farba = Color.FromArgb(120, Color.Red);
                        if (vysledky[i][j] == 1)
                            farba = Color.FromArgb(120, Color.Blue);
                        if (vysledky[i][j] == 0.5)
                            farba = Color.Olive;
                        brush.Dispose();
                        brush = new SolidBrush(farba);
                        gph.FillRectangle(brush, j * pointSize, i * pointSize, pointSize, pointSize);
                    }
            }

            foreach (Double[] bod in points)
            {
                if (bod[2] == 0)
                    farba = Color.Red;
                else
                    farba = Color.Blue;
                brush.Dispose();
                brush = new SolidBrush(farba);
                gph.FillEllipse(brush, (int)(bod[0] * this.Width),
                    (int)(bod[1] * this.Height), 7, 7);

            }
            brush.Dispose();

        }

 
        public int PointSize
        {
            get { return pointSize; }
            // Both vykresli and OnPaint use this size, and the grid only takes the new size when
            // vykresli runs again.
            set { pointSize = value; }
        }

        public void zmazBody()
        {
            this.points.Clear();
            this.suVysledky = false;
            this.Refresh();
        }

        public void vykresli(feedForwardNetwork siet)
        {
            // Integer division drops any partial cell. With the fixed 720x480 size and pointSize
            // 20 the grid is 24 rows by 36 columns.
            int pocetBodovY = this.Height / pointSize;
            vysledky = new Double[pocetBodovY][];
            int pocetBodovX = this.Width / pointSize;
            for (int i = 0; i < vysledky.GetLength(0); i++)
            {
                vysledky[i] = new Double[pocetBodovX];
            }

            Double x, y, vystup;
            int ix = 0, iy = 0;
            for (iy = 0; iy < pocetBodovY; iy++)
            {
                for (ix = 0; ix < pocetBodovX; ix++)
                {
                    // The input is the cell centre on the same 0..1 scale as stored points. For
                    // example, ix = 0 gives (0*20 + 10)/720 ≈ 0.0139.
                    x = (Double)(ix * pointSize + pointSize / 2) / this.Width;
                    y = (Double)(iy * pointSize + pointSize / 2) / this.Height;
                    
                    vystup = siet.output(new Double[] { x, y })[0];
                    // Outputs below 0.4 become class 0 and outputs above 0.6 become class 1.
                    // Anything from 0.4 to 0.6 inclusive is stored as 0.5.
                    if (vystup < 0.4)
                        vysledky[iy][ix] = 0;
                    else
                        if (vystup > 0.6)
                            vysledky[iy][ix] = 1;
                        else
                            vysledky[iy][ix] = 0.5;
                }
            }
            suVysledky = true;
            this.Refresh();
        }
        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GraphicsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PeachPuff;
            this.MaximumSize = new System.Drawing.Size(720, 480);
            this.MinimumSize = new System.Drawing.Size(720, 480);
            this.Name = "GraphicsControl";
            this.Size = new System.Drawing.Size(720, 480);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
