// Stand-in for the EWS managed API (Exchange is a host program): search filters, evaluated in memory.
using System.Collections;

namespace Microsoft.Exchange.WebServices.Data
{
    public abstract class SearchFilter
    {
        /// <summary>True when the filter holds for an item or folder; getValue gives null for an absent property.</summary>
        internal abstract bool Matches(Func<PropertyDefinitionBase, object> getValue);

        public class IsEqualTo : SearchFilter
        {
            public IsEqualTo() { }

            public IsEqualTo(PropertyDefinitionBase propertyDefinition, object value)
            {
                PropertyDefinition = propertyDefinition;
                Value = value;
            }

            public PropertyDefinitionBase PropertyDefinition { get; set; }
            public object Value { get; set; }

            // A binary property is compared with a Base64 string by its Base64 form.
            internal override bool Matches(Func<PropertyDefinitionBase, object> getValue)
            {
                var stored = getValue(PropertyDefinition);
                if (stored is byte[] bytes && Value is string text)
                    return Convert.ToBase64String(bytes) == text;
                return stored != null && stored.Equals(Value);
            }
        }

        public class Exists : SearchFilter
        {
            public Exists(PropertyDefinitionBase propertyDefinition) { PropertyDefinition = propertyDefinition; }

            public PropertyDefinitionBase PropertyDefinition { get; set; }

            internal override bool Matches(Func<PropertyDefinitionBase, object> getValue) => getValue(PropertyDefinition) != null;
        }

        public class Not : SearchFilter
        {
            public Not(SearchFilter searchFilter) { SearchFilter = searchFilter; }

            public SearchFilter SearchFilter { get; set; }

            internal override bool Matches(Func<PropertyDefinitionBase, object> getValue) => !SearchFilter.Matches(getValue);
        }

        public class ContainsSubstring : SearchFilter
        {
            public ContainsSubstring() { }

            public ContainsSubstring(PropertyDefinitionBase propertyDefinition, string value, ContainmentMode containmentMode, ComparisonMode comparisonMode)
            {
                PropertyDefinition = propertyDefinition;
                Value = value;
                ContainmentMode = containmentMode;
                ComparisonMode = comparisonMode;
            }

            public PropertyDefinitionBase PropertyDefinition { get; set; }
            public string Value { get; set; }
            public ContainmentMode ContainmentMode { get; set; }
            public ComparisonMode ComparisonMode { get; set; }

            internal override bool Matches(Func<PropertyDefinitionBase, object> getValue)
            {
                if (getValue(PropertyDefinition) is not string stored || Value == null)
                    return false;
                // Only IgnoreCase relaxes the comparison; the other loose comparison modes of EWS
                // compare ordinally here.
                var comparison = ComparisonMode == ComparisonMode.IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
                // Every mode but Prefixed tests for a substring here, so FullString and
                // ExactPhrase match values that merely contain Value, unlike in EWS.
                return ContainmentMode == ContainmentMode.Prefixed
                    ? stored.StartsWith(Value, comparison)
                    : stored.Contains(Value, comparison);
            }
        }

        /// <summary>All filters must hold (And) or any one (Or).</summary>
        public class SearchFilterCollection : SearchFilter, IEnumerable<SearchFilter>
        {
            private readonly List<SearchFilter> filters = new();

            public SearchFilterCollection() : this(LogicalOperator.And) { }

            public SearchFilterCollection(LogicalOperator logicalOperator) { LogicalOperator = logicalOperator; }

            public LogicalOperator LogicalOperator { get; set; }

            public void Add(SearchFilter searchFilter) => filters.Add(searchFilter);

            internal override bool Matches(Func<PropertyDefinitionBase, object> getValue) =>
                LogicalOperator == LogicalOperator.Or
                    ? filters.Any(f => f.Matches(getValue))
                    : filters.All(f => f.Matches(getValue));

            public IEnumerator<SearchFilter> GetEnumerator() => filters.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
