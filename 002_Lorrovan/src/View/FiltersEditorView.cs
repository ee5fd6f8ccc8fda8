/*
 * Holds the bindable state of a filter editor and forwards the user's actions to a controller
 * reached through a raw pointer. The UI reads Filters and HasSingleFilter. Close and remove
 * requests go to Controller.Editors only while the pointer is non-null. Once close() clears the
 * pointer, any later request does nothing. Property setters here do not raise PropertyChanged, so
 * whoever changes a value must call NotifyPropertyChanged with the property name for bound views
 * to refresh.
 */
using System;
using System.Collections.ObjectModel; // For Collection<string>
using System.ComponentModel;

namespace Lorrovan.View
{
    public partial class FiltersEditorView : INotifyPropertyChanged
    {
        /// <summary>
        /// One filter row as shown in the editor. Its auto-properties raise no change events, so
        /// updates must be followed by NotifyPropertyChanged for that row.
        /// </summary>
        public class Filter : INotifyPropertyChanged
        {
            public string Index { get; set; }
            public Collection<string> SelectableCriteriaNames { get; set; }
            public int CriteriaNameIndex { get; set; }
            public string FilterTitle { get; set; }
            public ObservableCollection<Value> Values { get; set; }
            public string ValuesFilter { get; set; }

            public virtual event PropertyChangedEventHandler PropertyChanged;
            public void NotifyPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            /// <summary>
            /// One selectable entry in a filter's Values list; the constructor starts every entry
            /// with isAllLine set to false.
            /// </summary>
            public class Value
            {
                public string id;
                public string Name { get; set; }
                public bool Selected { get; set; }
                public bool isAllLine;
                public Value() { this.isAllLine = false; }
            }
        }

        private bool hasSingleFilter;
        private ObservableCollection<Filter> filters;

        /// <summary>
        /// Pointer to the controller, set once by the constructor and set to null by close(); each
        /// forwarding method tests it before calling into Controller.Editors.
        /// </summary>
        unsafe private Controller.Editor.FiltersEditor* m_controller;
        unsafe public FiltersEditorView(Controller.Editor.FiltersEditor* ctrl)
        {
            m_controller = ctrl;
            // Filters starts as an empty collection, so bindings see a list rather than null until
            // the setter replaces it.
            filters = new ObservableCollection<Filter>();
        }
        /// <summary>
        /// After this, requestClose and RemoveFilter become no-ops because both check the pointer
        /// first.
        /// </summary>
        unsafe public void close() { m_controller = null; }

        public virtual event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        unsafe public void requestClose()
        {
            if (this.m_controller != null)
            {
                Controller.Editors.FiltersEditor_request_close(this.m_controller);
            }
        }

        // <!-- Filters -->
        public bool HasSingleFilter { get => hasSingleFilter; set => hasSingleFilter = value; }

        public ObservableCollection<Filter> Filters { get => filters; set => filters = value; }

        /// <summary>
        /// The index is passed to the controller as given, with no range check against Filters
        /// here.
        /// </summary>
        unsafe public void RemoveFilter(ulong filterIndex)
        {
            if (this.m_controller != null)
            {
                Controller.Editors.FiltersEditor_remove_filter(this.m_controller, filterIndex);
            }
        }
        // <!-- Filters -->
    }
}
