/*
 * Checks one uc step on a 2-3-1 network against a central finite difference. Siet exposes the
 * protected weights so one hidden weight can be nudged by 1e-6 each way. The error is measured
 * before the step for comparison with uc's result.
 */
using System;
using NeuralNetworks.Networks;
using Xunit;

public class feedForwardNetworkTests
{
    class Siet : feedForwardNetwork
    {
        public Siet() : base(2, 3, 1) { }
        public Double[][][] Vahy { get { return vahy; } }
    }

    [Fact]
    public void Krok_ucenia_vrati_chybu_vzorky_a_posunie_skrytu_vahu_proti_gradientu()
    {
        Siet siet = new Siet();
        Double[] vstup = { 0.2, 0.7 };
        Func<Double> chyba = () => Math.Pow(1 - siet.output(vstup)[0], 2);
        Double w = siet.Vahy[0][1][0], pred = chyba();
        siet.Vahy[0][1][0] = w + 1e-6;
        Double hore = chyba();
        siet.Vahy[0][1][0] = w - 1e-6;
        Double dole = chyba();
        // The weight is restored so uc starts from the state that gave pred.
        siet.Vahy[0][1][0] = w;

        Assert.Equal(pred, siet.uc(vstup, new Double[] { 1 }, 0.1), 12);
        // The squared error's gradient is twice the delta that the step uses.
        Assert.Equal(-0.1 / 2 * (hore - dole) / 2e-6, siet.Vahy[0][1][0] - w, 8);
    }
}
