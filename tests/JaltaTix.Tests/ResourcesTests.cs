/*
 * Uses reflection over the public static string properties of Resources to check three things:
 * each text is non-blank, differs from its name and matches a ResourceManager lookup; switching
 * Culture from invariant to de-DE changes no text; and each text formats with three arguments.
 */
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

namespace JaltaTix.Tests {
    public class ResourcesTests {
        /// <summary>
        /// Built once per class load; the string filter leaves out ResourceManager and Culture,
        /// whose types are not string.
        /// </summary>
        private static readonly PropertyInfo[] Texts = typeof(Resources)
            .GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(p => p.PropertyType == typeof(string))
            .ToArray();

        [Fact]
        public void EveryPropertyReturnsItsOwnText() {
            Assert.Equal(631, Texts.Length);
            foreach (var p in Texts) {
                var text = (string)p.GetValue(null);
                Assert.False(string.IsNullOrWhiteSpace(text), p.Name);
                Assert.NotEqual(p.Name, text);
                Assert.Equal(text, Resources.ResourceManager.GetString(p.Name, Resources.Culture));
            }
        }

        [Fact]
        public void CultureWithoutSatelliteFallsBackToNeutralTexts() {
            var saved = Resources.Culture;
            try {
                Resources.Culture = CultureInfo.InvariantCulture;
                var neutral = Texts.Select(p => (string)p.GetValue(null)).ToArray();
                Resources.Culture = new CultureInfo("de-DE");
                Assert.Equal(neutral, Texts.Select(p => (string)p.GetValue(null)).ToArray());
            } finally {
                // Restores the shared static Culture so other tests see the original value.
                Resources.Culture = saved;
            }
        }

        [Fact]
        public void EveryTextIsAValidCompositeFormat() {
            foreach (var p in Texts) {
                var text = (string)p.GetValue(null);
                // Three arguments cover placeholders {0} to {2}; a higher index or an unbalanced
                // brace makes string.Format throw FormatException.
                var ex = Record.Exception(() => string.Format(CultureInfo.InvariantCulture, text, "a", "b", "c"));
                Assert.True(ex == null, p.Name + ": " + ex?.Message);
            }
        }
    }
}
