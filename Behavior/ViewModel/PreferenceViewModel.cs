/*
 * Queues category and type additions and removals from a preference view, and applies them to the
 * shared Categories and Types collections only when Save runs. Categories and types share one
 * dictionary keyed by name, so a later call for a name replaces the earlier one, even across the
 * two kinds. For example, AddCategory("x") then RemoveType("x") leaves only the type removal. The
 * load methods pass the current collections to the view and send any error to Failed.
 */
using System;
using Contract.Collection;
using Contract.MVPInterface.View;
using Contract.MVPInterface.ViewModel;
using System.Collections.Generic;

namespace Behavior.ViewModel
{
    public class PreferenceViewModel : IPreferenceViewModel
    {
        readonly IPreferenceView _view;
        readonly IDictionary<string, Action<string>> _operations;

        public PreferenceViewModel(IPreferenceView view)
        {
            _view = view;
            _operations = new Dictionary<string, Action<string>>();
        }

        public void AddCategory(string category)
        {
            if (_operations.ContainsKey(category))
                _operations.Remove(category);

            _operations.Add(category, (c) => Categories.Instance.Add(c));
        }

        public void RemoveCategory(string category)
        {
            if (_operations.ContainsKey(category))
                _operations.Remove(category);

            _operations.Add(category, (c) => Categories.Instance.Remove(c));
        }

        public void AddType(string type)
        {
            if (_operations.ContainsKey(type))
                _operations.Remove(type);

            _operations.Add(type, (t) => Types.Instance.Add(t));
        }

        public void RemoveType(string type)
        {
            if (_operations.ContainsKey(type))
                _operations.Remove(type);

            _operations.Add(type, (t) => Types.Instance.Remove(t));
        }

        public void Save()
        {
            // The queue is never cleared, so calling Save again repeats every operation.
            foreach (var kvp in _operations)
            {
                kvp.Value.Invoke(kvp.Key);
            }
        }

        public void LoadCategories()
        {
            try
            {
                _view.PopulateCategories(Categories.Instance.Collect());
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }
        }

        public void LoadTypes()
        {
            try
            {
                _view.PopulateTypes(Types.Instance.Collect());
            }
            catch (Exception ex)
            {
                _view.Failed(ex);
            }
        }
    }
}
