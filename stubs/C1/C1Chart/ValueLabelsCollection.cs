// Stand-in for the value labels of a C1Chart axis (C1.Win.C1Chart; see Axis.cs): texts shown at given values.
using System.Collections.Generic;

namespace C1.Win.C1Chart
{
    public class ValueLabelsCollection
    {
        readonly Dictionary<double, string> labels = new Dictionary<double, string>();

        public void Add(double value, string text) { labels[value] = text; }
        public void Clear() { labels.Clear(); }
        public int Count => labels.Count;

        /// <summary>The text at a value (setting replaces it).</summary>
        public string this[double at] { get => labels.TryGetValue(at, out string t) ? t : null; set => labels[at] = value; }

        internal bool TryGetValue(double value, out string text) => labels.TryGetValue(value, out text);

        internal IEnumerable<KeyValuePair<double, string>> All => labels;
    }
}
