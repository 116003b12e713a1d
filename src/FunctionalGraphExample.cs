/*
 * In Start, adds sine, cosine, log10 and absolute-value curves to one graph through three Inject
 * forms: a function with a color and number, one FunctionFormula, and a list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SpringGUI;

public class FunctionalGraphExample : MonoBehaviour
{
    public FunctionalGraph FunctionalGraph;

    // Use this for initialization
    void Start()
    {
        FunctionalGraph.Inject(Mathf.Sin, Color.red, 2);
        FunctionalGraph.Inject(new FunctionFormula(Mathf.Cos, Color.green, 2));
        FunctionalGraph.Inject(new List<FunctionFormula> { new FunctionFormula(Mathf.Log10, Color.yellow, 2), new FunctionFormula(Mathf.Abs, Color.cyan, 2) });
    }
}
