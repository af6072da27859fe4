/*
 * Wraps a ZedGraph chart that plots network error against iteration. The constructor sets the axis
 * titles, gradient fills and disabled zoom once. zobrazGraf then clears whatever curve is shown,
 * adds a new red line built from the given points and switches the X axis to a logarithmic scale.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Repartition_Aproximation
{
    public class ErrorGrapfControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private ZedGraph.ZedGraphControl zgc;

        public ErrorGrapfControl()
        {
            this.InitializeComponent();
            ZedGraph.GraphPane pane = this.zgc.GraphPane;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = "Iterácia";
            pane.YAxis.Title.Text = "Chyba siete";
            // With both zoom directions off the user cannot rescale the plot; ranges change only
            // through AxisChange in zobrazGraf.
            zgc.IsEnableHZoom = false;
            zgc.IsEnableVZoom = false;

            pane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.LightGoldenrodYellow, 45.0f);
            pane.Fill = new ZedGraph.Fill(Color.White, Color.SlateGray, 45.0f);
            
        }

        public ZedGraph.LineItem zobrazGraf(ZedGraph.PointPairList list)
        {
            zgc.GraphPane.CurveList.Clear();
            ZedGraph.GraphPane pane = this.zgc.GraphPane;
            this.zgc.Refresh();
            this.zgc.AxisChange();
            if (pane.CurveList.Count() > 1)
                pane.CurveList.RemoveAt(1);
            // The returned LineItem shares the passed PointPairList, so points the caller adds
            // later appear after the next AxisChange and Refresh.
            ZedGraph.LineItem graf = pane.AddCurve("", list, Color.Red, ZedGraph.SymbolType.None);
            pane.XAxis.Type = ZedGraph.AxisType.Log;
            // AxisChange must run after the axis type change so the log scale ranges are computed
            // from the new curve before redrawing.
            pane.AxisChange();
            this.zgc.Refresh();

            return graf;

        }
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.zgc = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zgc
            // 
            this.zgc.Location = new System.Drawing.Point(0, 0);
            this.zgc.Name = "zgc";
            this.zgc.ScrollGrace = 0;
            this.zgc.ScrollMaxX = 0;
            this.zgc.ScrollMaxY = 0;
            this.zgc.ScrollMaxY2 = 0;
            this.zgc.ScrollMinX = 0;
            this.zgc.ScrollMinY = 0;
            this.zgc.ScrollMinY2 = 0;
            this.zgc.Size = new System.Drawing.Size(719, 483);
            this.zgc.TabIndex = 0;
            // 
            // ErrorGrapfControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zgc);
            this.Name = "ErrorGrapfControl";
            this.Size = new System.Drawing.Size(719, 524);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
