/*
 * Backs a filter rules editor: a compound mode chosen among all, any or none, the list of keys a
 * rule can test, and an observable list of predicate rows, each holding a key, a comparison and
 * typed constant values. setRulesCompound is the path that changes the mode. It updates the number
 * and the localized name together, notifies both, then commits through the RulesEditor pointer.
 * requestClose and commitRulesChanges forward straight to that pointer, and once close() clears it
 * every forwarding call does nothing. Other setters only store values and raise no notification.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using Lorrovan.Controller.Editor;
using System.Windows;
using Lorrovan.Controller;
using Lorrovan.Common;

namespace Lorrovan.View
{
	public partial class RulesEditorView : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

		unsafe public RulesEditorView(RulesEditor* ctrl)
		{
			// Rows start as an empty observable list, so RulesRows is never null unless a caller
			// assigns null.
			mRulesRows = new ObservableCollection<RulesPredicateRow>();

            m_controller = ctrl;
		}

        unsafe public void close()
        {
            m_controller = null;
        }

        private int mRulesCompound;

		/// <summary>
		/// Writing this setter directly changes only the number; the matching name, the
		/// notifications and the commit happen only through setRulesCompound.
		/// </summary>
		public int RulesCompound
		{
            get { return mRulesCompound; }
            set { mRulesCompound = value; }
		}

        private string mRulesCompoundName;

		public string RulesCompoundName
		{
			get { return mRulesCompoundName; }
            set { mRulesCompoundName = value; }
		}

		unsafe public void setRulesCompound(int newValue)
		{
            // With no controller, for instance after close(), the call returns without storing the
            // new value.
            if (m_controller != null)
            {
                switch (newValue)
                {
                    case 0:
                    // Any value other than 1 or 2 falls here, e.g. -1 or 7 both become 0 with the
                    // All name.
                    default:
                        {
                            mRulesCompound = 0;
                            mRulesCompoundName = LocalizedRm.Instance.rm.GetString("FiltersRulesCompoundAll");
                            break;
                        }

                    case 1:
                        {
                            mRulesCompound = 1;
                            mRulesCompoundName = LocalizedRm.Instance.rm.GetString("FiltersRulesCompoundAny");
                            break;
                        }


                    case 2:
                        {
                            mRulesCompound = 2;
                            mRulesCompoundName = LocalizedRm.Instance.rm.GetString("FiltersRulesCompoundNone");
                            break;
                        }
                }

                // Both properties are notified because the two fields always change together; e.g.
                // passing 2 refreshes the number 2 and the None name.
                NotifyPropertyChanged("RulesCompound");
                NotifyPropertyChanged("RulesCompoundName");

                // The commit runs on every call, including when the mode is unchanged.
                m_controller->commitRulesChanges();
            }
		}

		/// <summary>
		/// Null until a caller assigns the list of keys.
		/// </summary>
		private Collection<string> mRulesSelectableKeys = null;

		public Collection<string> RulesSelectableKeys
		{
			get { return mRulesSelectableKeys; }
			set { mRulesSelectableKeys = value; }
		}

		private ObservableCollection<RulesPredicateRow> mRulesRows;

		public ObservableCollection<RulesPredicateRow> RulesRows
		{
			get { return mRulesRows; }
			set { mRulesRows = value; }
		}

        public enum RulesDataType
        {
            integer,
            @string,
            date,
            dateFromToday,
            singleChoice,
            multipleChoice,
            none
        }

        unsafe public void requestClose()
        {
            if (m_controller != null)
            {
                // Forwarded only while the controller pointer is set; after close() the request is
                // dropped.
                m_controller->requestClose();
            }
        }

		unsafe public void commitRulesChanges()
		{
            if (m_controller != null)
            {
                m_controller->commitRulesChanges();
            }
		}

		/// <summary>
		/// One editable rule line. IsTheAddingRow marks a row used for adding a new rule, and
		/// ConstantType, integer by default, records the type of constant the row compares against.
		/// </summary>
		public class RulesPredicateRow : System.ComponentModel.INotifyPropertyChanged
		{
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            public void NotifyPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }

            public RulesPredicateRow()
            {}

            private string mIndex;

            public string Index
            {
                get { return mIndex; }
                set { mIndex = value; }
            }

            private bool mIsTheAddingRow;

            public bool IsTheAddingRow
            {
                get { return mIsTheAddingRow; }
                set { mIsTheAddingRow = value; }
            }

            private int mSelectedKey;

            /// <summary>
            /// SelectedKey and SelectedComparison are plain ints that default to 0 and are not
            /// range-checked against any list.
            /// </summary>
            public int SelectedKey
            {
                get { return mSelectedKey; }
                set
                {
                    mSelectedKey = value;
                }
            }

            private ObservableCollection<string> mAvailableComparisons;

            public ObservableCollection<string> AvailableComparisons
            {
                get { return mAvailableComparisons; }
                set { mAvailableComparisons = value; }
            }

            private int mSelectedComparison;

            public int SelectedComparison
            {
                get { return mSelectedComparison; }
                set
                {
                    mSelectedComparison = value;
                }
            }


            private RulesDataType mConstantType = RulesDataType.integer;

            public RulesDataType ConstantType
            {
                get { return mConstantType; }
                set { mConstantType = value; }
            }

            private long mDataInt = 0;

            public long DataInt
            {
                get { return mDataInt; }
                set { mDataInt = value; }
            }

            private string mDataString = null;

            public string DataString
            {
                get { return mDataString; }
                set { mDataString = value; }
            }

            /// <summary>
            /// Second integer, string and date values stored beside the first ones with the same
            /// defaults; both dates default to DateTime.MinValue.
            /// </summary>
            private long mDataIntUpper = 0;

            public long DataIntUpper
            {
                get { return mDataIntUpper; }
                set { mDataIntUpper = value; }
            }

            private string mDataStringUpper = null;

            public string DataStringUpper
            {
                get { return mDataStringUpper; }
                set { mDataStringUpper = value; }
            }

            private System.DateTime mDataDate;

            public System.DateTime DataDate
            {
                get { return mDataDate; }
                set { mDataDate = value; }
            }

            private System.DateTime mDataDateUpper;

            public System.DateTime DataDateUpper
            {
                get { return mDataDateUpper; }
                set { mDataDateUpper = value; }
            }


            /// <summary>
            /// One option of a choice constant: its display name and whether it is selected, false
            /// by default.
            /// </summary>
            public class Choice
            {
                private string mName;

                public string Name
                {
                    get { return mName; }
                    set { mName = value; }
                }

                private bool mSelected = false;

                public bool Selected
                {
                    get { return mSelected; }
                    set { mSelected = value; }
                }
            }

            /// <summary>
            /// Null until assigned, unlike the parent's RulesRows, which the constructor creates.
            /// </summary>
            private ObservableCollection<Choice> mEnumValues = null;

            public ObservableCollection<Choice> EnumValues
            {
                get { return mEnumValues; }
                set { mEnumValues = value; }
            }

            private int mSelectedChoice = 0;

            public int SelectedChoice
            {
                get { return mSelectedChoice; }
                set { mSelectedChoice = value; }
            }
		}

        /// <summary>
        /// Raw pointer given at construction and cleared by close(); every member that dereferences
        /// it checks for null first.
        /// </summary>
        unsafe private RulesEditor* m_controller;
	}
}
