/*
 * Holds the bindable state of a sort editor and forwards the user's edits to a controller reached
 * through a raw pointer. The constructor stores the pointer and fills the ascending/descending
 * labels. Each action method calls into Controller.Editors only while the pointer is non-null, and
 * close() clears it. Rows in SortItems store Criteria and Ascending as positions in
 * SelectableCriterias and SelectableAscending. The update methods turn those positions into
 * controller arguments. Setters raise no change events; bake() is the only place that raises one,
 * for IsBaking, by itself.
 */
using System;
using System.Collections.ObjectModel; // For Collection<T>
using System.ComponentModel;

namespace Lorrovan.View
{
    public partial class SortEditorView : INotifyPropertyChanged
    {
        private string categoryTitle;
        private bool hasSortOption;
        private bool sortOption;
        private string sortOptionTitle;
        private bool hasSingleCriteria;
        private bool hasGroupingOption;
        private bool groupingOption;
        private string groupingOptionTitle;
        /// <summary>
        /// Backs HasUnsavedChanges; bakingPossible below backs CanBake.
        /// </summary>
        private bool needsBaking;
        private bool bakingPossible;
        private bool isBaking;
        private bool sortTableEnabled;
        /// <summary>
        /// Backs SelectableCriterias; AddCriteria uses its Count as the upper bound when choosing a
        /// criterion for a new row.
        /// </summary>
        private Collection<string> enumCriteriaNames;
        private Collection<string> enumAscendingOptions;
        /// <summary>
        /// Not created by the constructor, so SortItems must be assigned before
        /// SortCriteriaUpdated, SortAscendingUpdated or AddCriteria run, since each reads Count.
        /// </summary>
        private Collection<SortItem> sortCriterias;

        unsafe private Controller.Editor.SortEditor* m_controller;
        unsafe public SortEditorView(Controller.Editor.SortEditor* ctrl)
        {
            m_controller = ctrl;
            this.enumAscendingOptions = new Collection<string>();
            // The order matters: position 0 is ascending and position 1 is descending, which
            // SortAscendingUpdated relies on when it sends Ascending == 0 as true.
            this.enumAscendingOptions.Add(Common.LocalizedRm.Instance.rm.GetString("SettingsSortOrderAscending"));
            this.enumAscendingOptions.Add(Common.LocalizedRm.Instance.rm.GetString("SettingsSortOrderDescending"));
        }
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
                Controller.Editors.SortEditor_request_close(this.m_controller);
            }
        }

        public string CategoryTitle { get => categoryTitle; set => categoryTitle = value; }

        // <!-- sort step -->
        public bool HasSortOption { get => hasSortOption; set => hasSortOption = value; }

        public bool SortOption { get => sortOption; set => sortOption = value; }

        public string SortOptionTitle { get => sortOptionTitle; set => sortOptionTitle = value; }
        // <!-- sort step -->

        // <!-- tripple sort step -->
        public bool HasSingleCriteria { get => hasSingleCriteria; set => hasSingleCriteria = value; }
        // <!-- tripple sort step -->

        // <!-- grouping step -->
        public bool HasGroupingOption { get => hasGroupingOption; set => hasGroupingOption = value; }

        public bool GroupingOption { get => groupingOption; set => groupingOption = value; }

        public string GroupingOptionTitle { get => groupingOptionTitle; set => groupingOptionTitle = value; }
        // <!-- grouping step -->

        public bool HasUnsavedChanges { get => needsBaking; set => needsBaking = value; }

        public bool CanBake { get => bakingPossible; set => bakingPossible = value; }

        public bool IsBaking { get => isBaking; set => isBaking = value; }

        public bool SortTableEnabled { get => sortTableEnabled; set => sortTableEnabled = value; }

        public Collection<string> SelectableCriterias { get => enumCriteriaNames; set => enumCriteriaNames = value; }

        public Collection<string> SelectableAscending { get => enumAscendingOptions; set => enumAscendingOptions = value; }

        public Collection<SortItem> SortItems { get => sortCriterias; set => sortCriterias = value; }

        /// <summary>
        /// Sends the row's selected criterion only when the row exists and its Criteria is
        /// non-negative. For example, with 3 rows, index 3 is ignored, and a row whose Criteria is
        /// -1 is not sent.
        /// </summary>
        unsafe public void SortCriteriaUpdated(ulong criteriaIndex)
        {
            if (this.m_controller != null)
            {
                if (criteriaIndex < (ulong)this.sortCriterias.Count
                    && this.sortCriterias[(int)criteriaIndex].Criteria >= 0)
                {
                    Controller.Editors.SortEditor_updateCriteria(this.m_controller, criteriaIndex, (ulong)this.sortCriterias[(int)criteriaIndex].Criteria);
                }
            }
        }

        /// <summary>
        /// Uses the same guard as SortCriteriaUpdated, then turns the row's Ascending position into
        /// a flag: 0 sends true, 1 sends false.
        /// </summary>
        unsafe public void SortAscendingUpdated(ulong criteriaIndex)
        {
            if (this.m_controller != null)
            {
                if (criteriaIndex < (ulong)this.sortCriterias.Count
                    && this.sortCriterias[(int)criteriaIndex].Criteria >= 0)
                {
                    Controller.Editors.SortEditor_updateAscending(this.m_controller, criteriaIndex, (this.sortCriterias[(int)criteriaIndex].Ascending == 0));
                }
            }
        }

        /// <summary>
        /// Proposes the criterion after the last row's one, wrapping to 0 at the end of the list.
        /// With 5 names and a last Criteria of 1, it sends 2; with a last Criteria of 4, 5 is out
        /// of range, so it sends 0. An empty list also gives 0. A negative sum cast to ulong
        /// becomes huge and also falls back to 0.
        /// </summary>
        unsafe public void AddCriteria()
        {
            if (this.m_controller != null)
            {
                ulong index = 0;
                if (this.sortCriterias.Count > 0)
                {
                    index = (ulong)(this.sortCriterias[this.sortCriterias.Count - 1].Criteria + 1);
                    index = index < (ulong)this.enumCriteriaNames.Count ? index : 0;
                }

                Controller.Editors.SortEditor_add_criteria(this.m_controller, index);
            }
        }

        /// <summary>
        /// The index goes to the controller unchecked, unlike the update methods above.
        /// </summary>
        unsafe public void RemoveCriteria(ulong criteriaIndex)
        {
            if (this.m_controller != null)
            {
                Controller.Editors.SortEditor_removeCriteria_at(this.m_controller, criteriaIndex);
            }
        }

        unsafe public void saveAll()
        {
            if (this.m_controller != null)
            {
                Controller.Editors.SortEditor_save_changes(this.m_controller);
            }
        }

        unsafe public void revertChanges()
        {
            if (this.m_controller != null)
            {
                Controller.Editors.SortEditor_revert_changes(this.m_controller);
            }
        }

        /// <summary>
        /// Sets IsBaking and notifies before the controller call so the UI shows the busy state
        /// while baking runs; nothing here sets it back to false.
        /// </summary>
        unsafe public void bake()
        {
            if (this.m_controller != null)
            {
                this.isBaking = true;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsBaking"));
                Controller.Editors.SortEditor_bake(this.m_controller);
            }
        }

        // <!-- sort step -->
        unsafe public void changeSortOption(bool newValue)
        {
            if (this.m_controller != null)
            {
                Controller.Editors.SortEditor_update_sort_option(this.m_controller, newValue);
            }
        }
        // <!-- sort step -->

        // grouping step
        unsafe public void changeGroupByFirstKey(bool newValue)
        {
            if (this.m_controller != null)
            {
                Controller.Editors.SortEditor_update_grouping(this.m_controller, newValue);
            }
        }
        // grouping step

        public class SortItem : INotifyPropertyChanged
        {
            /// <summary>
            /// A row of the sort table; its properties raise no change events on their own, so
            /// changes need NotifyPropertyChanged.
            /// </summary>
            public SortItem() { }
            public string Index { get; set; }
            public int Criteria { get; set; }
            /// <summary>
            /// Position in SelectableAscending, where 0 means ascending and 1 means descending.
            /// </summary>
            public int Ascending { get; set; }
            public bool IsTheAddingRow { get; set; }

            public virtual event PropertyChangedEventHandler PropertyChanged;
            public void NotifyPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}    // namespace Lorrovan.View
