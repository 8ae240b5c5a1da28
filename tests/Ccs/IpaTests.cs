/*
 * Creates the program's IPA sheet and expression types by reflection and checks how each takes
 * text. The subarticle sheet's Orientation takes axis directions only. The double expression keeps
 * its last number when given other text. The boolean expression reads "1" and "false". The dynamic
 * selection's static IsFilterValid accepts an empty filter and lists of ids and ranges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Xunit;

namespace Tests.Ccs
{
    // The property sheets of the piece article definition (IPA) page and the filter rule of the
    // dynamic data page.
    public class IpaTests
    {
        private static readonly Assembly Program = typeof(HN_PermanentDataListItem).Assembly;

        private static object NewSheet(string typeName)
        {
            // With true, GetType throws instead of returning null when the name is missing.
            Type type = Program.GetType(typeName, true);
            // The first constructor is taken. Every argument is left null except the third, a
            // dictionary that maps "PlaneDefinitions" to one entry, "1" to "NormalPlaneXY". The
            // constructor must therefore have at least three parameters.
            ConstructorInfo constructor = type.GetConstructors()[0];
            object[] arguments = new object[constructor.GetParameters().Length];
            arguments[2] = new Dictionary<string, Dictionary<string, string>>
                {
                    { "PlaneDefinitions", new Dictionary<string, string> { { "1", "NormalPlaneXY" } } }
                };
            return constructor.Invoke(arguments);
        }

        [Fact]
        public void SubarticleSheetTakesAnAxisDirectionAndRefusesOtherText()
        {
            object sheet = NewSheet("HN_IPASubarticleProperties");
            var changed = new List<string>();
            ((INotifyPropertyChanged)sheet).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            PropertyInfo orientation = sheet.GetType().GetProperty("Orientation");

            // Orientation starts at "-Y". "-Z" is taken and raises one event, while "up" is
            // refused with no event, so changed holds "Orientation" just once.
            Assert.Equal("-Y", orientation.GetValue(sheet));
            orientation.SetValue(sheet, "-Z");
            orientation.SetValue(sheet, "up");

            Assert.Equal("-Z", orientation.GetValue(sheet));
            Assert.Equal(new[] { "Orientation" }, changed);
            Assert.Equal(6, ((List<string>)sheet.GetType().GetMethod("GetDirections").Invoke(sheet, null)).Count);
        }

        [Fact]
        public void DoubleExpressionReadsNumbersAndKeepsTheLastValueForOtherText()
        {
            object expression = Activator.CreateInstance(Program.GetType("HN_IPAExpressionDouble", true), 1.0);
            MethodInfo interpret = expression.GetType().GetMethod("SetAndInterpret");
            // Passing typeof(double) picks the Value property by its return type.
            PropertyInfo value = expression.GetType().GetProperty("Value", typeof(double));

            interpret.Invoke(expression, new object[] { "2.5" });
            Assert.Equal(2.5, value.GetValue(expression));
            // "L/2" is not read as a number, so Value stays at 2.5 from the call before.
            interpret.Invoke(expression, new object[] { "L/2" });
            Assert.Equal(2.5, value.GetValue(expression));
        }

        [Fact]
        public void ConditionExpressionReadsItsTextAsABool()
        {
            object condition = Activator.CreateInstance(Program.GetType("IPAExpressionBoolean", true));
            PropertyInfo value = condition.GetType().GetProperty("Value", typeof(bool));

            condition.GetType().GetMethod("SetAndInterpret").Invoke(condition, new object[] { "1" });
            Assert.True((bool)value.GetValue(condition));
            // Setting Text alone changes Value; SetAndInterpret is not called.
            condition.GetType().GetProperty("Text").SetValue(condition, "false");
            Assert.False((bool)value.GetValue(condition));
        }

        /// <summary>
        /// "1,3-5;8" accepts both "," and ";" between entries and a range "3-5". "1-2-3" has two
        /// dashes, and "a" is no id.
        /// </summary>
        [Theory]
        [InlineData("", true)]
        [InlineData("1,3-5;8", true)]
        [InlineData("1-2-3", false)]
        [InlineData("a", false)]
        public void DynamicSelectionFilterIsAListOfIdsAndRanges(string filter, bool valid)
        {
            MethodInfo isValid = Program.GetType("Ccs.HN_DynamicSelection", true).GetMethod("IsFilterValid");
            // The null target means IsFilterValid is called as a static method.
            Assert.Equal(valid, isValid.Invoke(null, new object[] { filter }));
        }
    }
}
