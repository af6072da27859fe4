/*
 * These tests drive a shown FA_Frame through the controls the designer named. They simulate mouse
 * clicks by calling the drawing area's protected OnMouseClick through reflection. They also read
 * its private fields the same way, to check the points it stores, the error chart and the grid of
 * cells it colours. OknoSBodmi gives a shared starting state of four points, two per class.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Repartition_Aproximation;
using Xunit;

public class FA_FrameTests
{
    static void Klik(GraphicsControl plocha, MouseButtons tlacidlo, int x, int y)
    {
        // OnMouseClick is protected, so reflection is needed; the args give one click and no wheel
        // delta.
        typeof(GraphicsControl).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(plocha, new object[] { new MouseEventArgs(tlacidlo, 1, x, y, 0) });
    }

    // A shown window, as Program starts it, with two red points top left and two blue bottom right.
    static FA_Frame OknoSBodmi()
    {
        FA_Frame okno = new FA_Frame();
        // Shown first so the form has a window handle before controls are looked up and clicked.
        okno.Show();
        GraphicsControl plocha = (GraphicsControl)okno.Controls["graphicsControl"];
        Klik(plocha, MouseButtons.Left, 100, 100);
        Klik(plocha, MouseButtons.Left, 200, 60);
        Klik(plocha, MouseButtons.Right, 600, 400);
        Klik(plocha, MouseButtons.Right, 500, 440);
        return okno;
    }

    [Fact]
    public void Start_ukaze_plochu_graf_a_tlacidla()
    {
        using (FA_Frame okno = new FA_Frame())
        {
            okno.Show();
            Assert.IsType<GraphicsControl>(okno.Controls["graphicsControl"]);
            Assert.IsType<ErrorGrapfControl>(okno.Controls["errorGraf"]);
            Assert.Equal("Uč sieť", okno.Controls["ucButton"].Text);
            Assert.Equal("Zmaž body", okno.Controls["zmazButton"].Text);
        }
    }

    [Fact]
    public void Klik_pridava_bod_s_triedou_tlacidla()
    {
        using (FA_Frame okno = new FA_Frame())
        {
            okno.Show();
            GraphicsControl plocha = (GraphicsControl)okno.Controls["graphicsControl"];
            Klik(plocha, MouseButtons.Left, 360, 240);
            Klik(plocha, MouseButtons.Right, 180, 120);
            Klik(plocha, MouseButtons.Middle, 90, 60);
            // 360/720 and 240/480 both give 0.5, and a left click gives class 0; 180 and 120 give
            // 0.25 with class 1 for a right click.
            Assert.Equal(new[] { 0.5, 0.5, 0 }, plocha.points[0]);
            Assert.Equal(new[] { 0.25, 0.25, 1 }, plocha.points[1]);
            // The middle click adds no point, so only two remain.
            Assert.Equal(2, plocha.points.Count);
        }
    }

    [Fact]
    public void Ucenie_kresli_klesajucu_chybu_od_iteracie_1()
    {
        using (FA_Frame okno = OknoSBodmi())
        {
            ((Button)okno.Controls["ucButton"]).PerformClick();
            // The ZedGraph chart is taken as the first child of the error control.
            ZedGraph.ZedGraphControl graf = (ZedGraph.ZedGraphControl)okno.Controls["errorGraf"].Controls[0];
            ZedGraph.IPointList krivka = graf.GraphPane.CurveList[0].Points;
            // The default 1000 iterations give one point each, numbered from 1.
            Assert.Equal(1000, krivka.Count);
            Assert.Equal(1, krivka[0].X);
            // Training is expected to cut the summed error to below a tenth of its first value.
            Assert.True(krivka[999].Y < krivka[0].Y / 10);
            // The chart was last drawn with the new curve's axis range, so iteration 1000 lies inside it.
            Assert.True(graf.GraphPane.XAxis.Scale.Transform(1000) < graf.GraphPane.Chart.Rect.Right);
        }
    }

    [Fact]
    public void Ucenie_vyfarbi_bunky_bodov_ich_triedou()
    {
        using (FA_Frame okno = OknoSBodmi())
        {
            ((NumericUpDown)okno.Controls["velkostBodu"]).Value = 40;
            ((Button)okno.Controls["ucButton"]).PerformClick();
            GraphicsControl plocha = (GraphicsControl)okno.Controls["graphicsControl"];
            Double[][] vysledky = (Double[][])typeof(GraphicsControl)
                .GetField("vysledky", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plocha);
            // A 720 by 480 area in 40-pixel cells gives 480/40 = 12 rows of 720/40 = 18 columns.
            Assert.Equal(12, vysledky.Length);
            Assert.Equal(18, vysledky[0].Length);
            // A point clicked at (100, 100) lands in row 2, column 2, and that cell must hold
            // exactly its class.
            foreach (Double[] bod in plocha.points)
                Assert.Equal(bod[2], vysledky[(int)(bod[1] * 480) / 40][(int)(bod[0] * 720) / 40]);
        }
    }

    [Fact]
    public void Zmaz_body_odstrani_body_aj_vyfarbenie()
    {
        using (FA_Frame okno = OknoSBodmi())
        {
            ((Button)okno.Controls["ucButton"]).PerformClick();
            ((Button)okno.Controls["zmazButton"]).PerformClick();
            GraphicsControl plocha = (GraphicsControl)okno.Controls["graphicsControl"];
            // Clearing must remove the points and reset the flag that says cell results exist.
            Assert.Empty(plocha.points);
            Assert.False((bool)typeof(GraphicsControl)
                .GetField("suVysledky", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plocha));
        }
    }
}
