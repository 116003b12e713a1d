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
        // Each of the four Inject overloads is called once, with a different argument shape.
        __TEST__PIGRAPH_RUNTIME_INJECTION0___: PieGraph.Inject(new Pies(new List<PieData> { new PieData(26, Color.white) }));
        __TEST__PIGRAPH_RUNTIME_INJECTION1___: PieGraph.Inject(new List<PieData> { new PieData(22, Color.magenta), new PieData(15, Color.red) });

        __TEST__PIGRAPH_RUNTIME_INJECTION_2___: PieGraph.Inject(new List<float> { 12, 10 }, new List<Color> { Color.blue, Color.black });

        // This values-only overload is passed no colours.
        __TEST__PIGRAPH_RUNTIME_INJECTION_3___: PieGraph.Inject(new List<float> { 8, 7 });
    }
}
