// Stands in for the Unity scene that holds SpringGUI's four example scripts with their widgets assigned.
using UnityEngine;

namespace SpringGUI
{
    public static class ExampleScene
    {
        public const string Name = "SpringGUIExamples";

        /// <summary>
        /// One object per example script (found by name in the game's code); the view stand-in
        /// gives each unassigned widget field its widget, as the scene would have set it.
        /// </summary>
        public static void Build()
        {
            foreach (string example in new[] { "ColorPickerExample", "PieGraphExample", "FunctionalGraphExample", "DoubleLongClickButton" })
            {
                Object.Instantiate(Resources.Load<GameObject>("SpringGUI/" + example));
            }
        }
    }
}
