// Stands in for SpringGUI's FunctionalGraph: keeps the function formulas it is given to plot.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SpringGUI
{
    public class FunctionFormula
    {
        public Func<float, float> formula;
        public Color color;
        public float thickness;

        public FunctionFormula(Func<float, float> formula, Color color, float thickness)
        {
            this.formula = formula;
            this.color = color;
            this.thickness = thickness;
        }
    }

    public class FunctionalGraph : MonoBehaviour, IShownData
    {
        /// <summary>The curves drawn, in the order injected.</summary>
        public readonly List<FunctionFormula> formulas = new List<FunctionFormula>();

        /// <summary>Each curve's function and colour.</summary>
        public string ShownData()
        {
            return "graph" + string.Join(",", formulas.Select(f => " " + f.formula.Method.Name + " #" + ColorUtility.ToHtmlStringRGBA(f.color)));
        }

        public void Inject(Func<float, float> formula, Color color, float thickness)
        {
            Inject(new FunctionFormula(formula, color, thickness));
        }

        public void Inject(FunctionFormula formula)
        {
            // The formula is only stored, thickness included, and nothing is drawn in this stub,
            // whereas SpringGUI's graph plots each curve on screen.
            formulas.Add(formula);
        }

        public void Inject(IList<FunctionFormula> formulas)
        {
            this.formulas.AddRange(formulas);
        }
    }
}
