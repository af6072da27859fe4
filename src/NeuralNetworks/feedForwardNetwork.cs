using System;

namespace NeuralNetworks.Networks
{
    /// <summary>
    /// Fully connected feed-forward network of sigmoid units, each with its own bias, trained by
    /// backpropagation one sample at a time.
    /// </summary>
    public class feedForwardNetwork
    {
        // vahy[l][j][i] is the weight from unit i of layer l to unit j of layer l + 1; the last i
        // is the bias.
        protected Double[][][] vahy;
        protected Double[][] vystupy;

        public feedForwardNetwork(params int[] vrstvy)
        {
            Random nahoda = new Random();
            vahy = new Double[vrstvy.Length - 1][][];
            vystupy = new Double[vrstvy.Length][];
            vystupy[0] = new Double[vrstvy[0]];
            for (int l = 0; l < vahy.Length; l++)
            {
                vystupy[l + 1] = new Double[vrstvy[l + 1]];
                vahy[l] = new Double[vrstvy[l + 1]][];
                for (int j = 0; j < vrstvy[l + 1]; j++)
                {
                    vahy[l][j] = new Double[vrstvy[l] + 1];
                    for (int i = 0; i <= vrstvy[l]; i++)
                        vahy[l][j][i] = nahoda.NextDouble() - 0.5;
                }
            }
        }

        public Double[] output(Double[] vstup)
        {
            vstup.CopyTo(vystupy[0], 0);
            for (int l = 0; l < vahy.Length; l++)
                for (int j = 0; j < vahy[l].Length; j++)
                {
                    Double suma = vahy[l][j][vystupy[l].Length];
                    for (int i = 0; i < vystupy[l].Length; i++)
                        suma += vahy[l][j][i] * vystupy[l][i];
                    vystupy[l + 1][j] = 1 / (1 + Math.Exp(-suma));
                }
            return (Double[])vystupy[vahy.Length].Clone();
        }

        /// <summary>
        /// One backpropagation step on one sample; returns that sample's squared error before the
        /// step.
        /// </summary>
        public Double uc(Double[] vstup, Double[] ciel, Double rychlostUcenia)
        {
            Double[] vystup = output(vstup);
            Double[] delty = new Double[vystup.Length];
            Double chyba = 0;
            for (int j = 0; j < vystup.Length; j++)
            {
                chyba += (ciel[j] - vystup[j]) * (ciel[j] - vystup[j]);
                delty[j] = (ciel[j] - vystup[j]) * vystup[j] * (1 - vystup[j]);
            }
            for (int l = vahy.Length - 1; l >= 0; l--)
            {
                // Deltas of layer l are summed with the weights before they change.
                Double[] predosle = new Double[vystupy[l].Length];
                for (int j = 0; j < vahy[l].Length; j++)
                {
                    for (int i = 0; i < predosle.Length; i++)
                    {
                        predosle[i] += delty[j] * vahy[l][j][i];
                        vahy[l][j][i] += rychlostUcenia * delty[j] * vystupy[l][i];
                    }
                    vahy[l][j][predosle.Length] += rychlostUcenia * delty[j];
                }
                for (int i = 0; i < predosle.Length; i++)
                    predosle[i] *= vystupy[l][i] * (1 - vystupy[l][i]);
                delty = predosle;
            }
            return chyba;
        }
    }
}
