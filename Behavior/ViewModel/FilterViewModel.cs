/*
 * Queues filter additions and removals chosen in a filter view, and applies them to the shared
 * DocumentFilter only when Save runs. LoadFilters shows every category with a flag telling whether
 * it is currently filtered. Pending operations are keyed by filter name, so only the latest choice
 * for each name survives.
 */
using System;
using Contract.Collection;
using Contract.MVPInterface.ViewModel;
using Contract.MVPInterface.View;
using System.Linq;
using System.Collections.Generic;

namespace Behavior.ViewModel
{
    public class FilterViewModel : IFilterViewModel
    {
        readonly IDictionary<string, Action<string>> _operations;
        readonly IFilterView _view;

        public FilterViewModel(IFilterView view)
        {
            _view = view;
            _operations = new Dictionary<string, Action<string>>();
        }

        public void LoadFilters()
        {
            try
            {
                // ToDictionary throws on a duplicate category name. The catch only prints the
                // message, so the view is then left unpopulated.
                var categories = Categories.Instance.Collect().ToDictionary(item => item, item => DocumentFilter.Instance.ContainsKey(item));
                _view.PopulateFilterBox(categories);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
            }
        }

        public void AddFilter(string filter)
        {
            // AddFilter("x") followed by RemoveFilter("x") leaves one entry, and Save then removes
            // "x".
            if (_operations.ContainsKey(filter))
                _operations.Remove(filter);

            _operations.Add(filter, (c) => DocumentFilter.Instance.Add(c));
        }

        public void RemoveFilter(string filter)
        {
            if (_operations.ContainsKey(filter))
                _operations.Remove(filter);

            _operations.Add(filter, (c) => DocumentFilter.Instance.Remove(c));
        }

        public void Save()
        {
            // The queue is never cleared, so a second Save replays every operation.
            foreach (var kvp in _operations)
            {
                kvp.Value.Invoke(kvp.Key);
            }
        }
    }
}
