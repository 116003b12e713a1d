/*
 * In Start, passes slices to the PieGraph through four Inject forms: a Pies object, a PieData
 * list, values with a matching color list, and values without colors.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SpringGUI;

public class PieGraphExample : MonoBehaviour
{
    public PieGraph PieGraph;

    // Use this for initialization
    void Start()
    {
        PieGraph.Inject(new Pies(new List<PieData> { new PieData(26, Color.white) }));
        PieGraph.Inject(new List<PieData> { new PieData(22, Color.magenta), new PieData(15, Color.red) });

        PieGraph.Inject(new List<float> { 12, 10 }, new List<Color> { Color.blue, Color.black });

        PieGraph.Inject(new List<float> { 8, 7 });
    }
}
