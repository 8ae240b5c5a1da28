using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace Presentation.StaticConstruction.Utilities
{
    /// <summary>
    /// The member counts of a shape and the spacing lists beside them in the geometry forms: a
    /// spacing list is written as whole millimetres split by ';' (first from the panel's corner,
    /// then the gaps), and is kept only when it holds one value per member; otherwise the members
    /// are spread evenly.
    /// </summary>
    public static class BeamDistanceHelper
    {
        public static string Format(List<int> distances)
        {
            return distances == null ? string.Empty : string.Join(";", distances);
        }

        /// <summary>
        /// The spacings of the text, or null when it is empty or not a list of whole numbers.
        /// </summary>
        public static List<int> Parse(string text)
        {
            string value = text.Replace(" ", "");
            if (value.Length == 0)
                return null;
            List<int> distances = new List<int>();
            foreach (string item in value.Split(';'))
            {
                int distance;
                if (!int.TryParse(item, out distance))
                    return null;
                distances.Add(distance);
            }
            return distances;
        }

        /// <summary>
        /// Writes the count and, when it holds one value per member, the spacing list of the text
        /// boxes into the model.
        /// </summary>
        public static void Set<T>(TextBox countBox, TextBox distancesBox, T model, Expression<Func<T, int>> count, Expression<Func<T, List<int>>> distances)
        {
            int value = int.Parse(countBox.Text);
            List<int> list = Parse(distancesBox.Text);
            if (list != null && list.Count != value)
                list = null;
            Assign(model, count, value);
            Assign(model, distances, list);
        }

        /// <summary>
        /// Readies the spacing box for the count being typed: it is open only while there are
        /// members, and a list written for another count than the model's is cleared.
        /// </summary>
        public static void Prepare(TextBox countBox, TextBox distancesBox, int modelCount)
        {
            int value;
            if (!int.TryParse(countBox.Text, out value))
                return;
            distancesBox.Enabled = value > 0;
            if (value != modelCount)
                distancesBox.Text = string.Empty;
        }

        private static void Assign<T, TValue>(T model, Expression<Func<T, TValue>> member, TValue value)
        {
            PropertyInfo property = (PropertyInfo)((MemberExpression)member.Body).Member;
            property.SetValue(model, value);
        }
    }
}
