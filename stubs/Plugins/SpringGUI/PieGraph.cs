// Stands in for SpringGUI's PieGraph: keeps the slices it is given as shares of their total.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace SpringGUI
{
    public class PieData
    {
        public float value;
        public Color color;
        /// <summary>This slice's part of the whole pie (0..1), set when the pie is injected.</summary>
        public float share;

        public PieData(float value, Color color)
        {
            this.value = value;
            this.color = color;
        }
    }

    public class Pies
    {
        public List<PieData> data;

        public Pies(IList<PieData> data)
        {
            this.data = new List<PieData>(data);
        }
    }

    public class PieGraph : MonoBehaviour, IShownData
    {
        // Colours given to slices injected as bare values, in turn.
        static readonly Color[] palette = { Color.red, Color.yellow, Color.green, Color.cyan, Color.blue, Color.magenta };

        /// <summary>The pie now shown; each Inject replaces it.</summary>
        public Pies pies;

        /// <summary>Each slice's value and share of the pie.</summary>
        public string ShownData()
        {
            return "pie" + (pies == null ? "" : string.Join(",", pies.data.Select(slice =>
                string.Format(CultureInfo.InvariantCulture, " {0:0.##} {1:0%}", slice.value, slice.share))));
        }

        public void Inject(Pies pies)
        {
            float total = 0;
            foreach (PieData slice in pies.data)
                total += slice.value;
            foreach (PieData slice in pies.data)
                slice.share = total > 0 ? slice.value / total : 0;
            this.pies = pies;
        }

        public void Inject(IList<PieData> data)
        {
            Inject(new Pies(data));
        }

        public void Inject(IList<float> values, IList<Color> colors)
        {
            List<PieData> data = new List<PieData>();
            for (int i = 0; i < values.Count; i++)
                data.Add(new PieData(values[i], colors[i]));
            Inject(new Pies(data));
        }

        public void Inject(IList<float> values)
        {
            List<Color> colors = new List<Color>();
            for (int i = 0; i < values.Count; i++)
                colors.Add(palette[i % palette.Length]);
            Inject(values, colors);
        }
    }
}
