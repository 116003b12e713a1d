// Stands in for SpringGUI's LineChart (the variant with xunit): keeps the lines it is given and its value-axis labels.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace SpringGUI
{
    public class LineChart : MonoBehaviour, IShownData
    {
        /// <summary>Step between the value-axis grid lines; the axis has ten steps.</summary>
        public int xunit;

        /// <summary>The lines, in the order injected, as points with x and y in 0..1.</summary>
        public readonly List<List<Vector2>> lines = new List<List<Vector2>>();

        /// <summary>The value-axis labels from the bottom up, as set by ShowUnit.</summary>
        public readonly List<string> units = new List<string>();

        /// <summary>Adds a line made of each entry's float xValue and yValue.</summary>
        public void Inject<T>(IList<T> data)
        {
            lines.Add(Points(data));
        }

        /// <summary>Redraws line id with each entry's float xValue and yValue.</summary>
        public void Replace<T>(int id, IList<T> data)
        {
            lines[id] = Points(data);
        }

        public void ShowUnit()
        {
            units.Clear();
            for (int i = 0; i <= 10; i++)
                units.Add((i * xunit).ToString());
        }

        /// <summary>The axis labels, then each line's points as x,y.</summary>
        public string ShownData()
        {
            return "chart axis " + string.Join(" ", units) + string.Concat(lines.Select((line, i) =>
                "; line " + (i + 1) + ":" + string.Concat(line.Select(p => string.Format(CultureInfo.InvariantCulture, " {0:0.##},{1:0.##}", p.x, p.y)))));
        }

        static List<Vector2> Points<T>(IList<T> data)
        {
            MemberInfo x = Member(typeof(T), "xValue"), y = Member(typeof(T), "yValue");
            List<Vector2> points = new List<Vector2>();
            foreach (T entry in data)
                points.Add(new Vector2(Value(x, entry), Value(y, entry)));
            return points;
        }

        static MemberInfo Member(System.Type type, string name)
        {
            return (MemberInfo)type.GetProperty(name) ?? type.GetField(name);
        }

        static float Value(MemberInfo member, object entry)
        {
            PropertyInfo property = member as PropertyInfo;
            return (float)(property != null ? property.GetValue(entry) : ((FieldInfo)member).GetValue(entry));
        }
    }
}
