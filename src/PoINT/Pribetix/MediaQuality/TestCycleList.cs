/*
 * A list of test results that also implements IBindingList, so binding controls can sort and
 * search it. Editing, adding, removing, indexes and removing a sort are refused: the Allow
 * properties return false and the related members throw NotSupportedException. ApplySort sorts in
 * place with ObjectPropertyComparer and then raises SortChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PoINT.Pribetix.MediaQuality
{     
    public class TestCycleList : List<ITestResult>, IBindingList
    {
        ListSortDirection sortDirection;

        PropertyDescriptor sortProperty;

        EventHandler sortChanged;

        /// <summary>
        /// Copies the given results into the list; only code in this assembly can create one.
        /// </summary>
        internal TestCycleList(List<ITestResult> list)
        {
            this.AddRange(list);
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        object IBindingList.AddNew()
        {
            throw new NotSupportedException();
        }

        public bool AllowEdit
        {
            get
            {
                return false;
            }
        }

        public bool AllowNew
        {
            get
            {
                return false;
            }
        }

        public bool AllowRemove
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Sorts ascending with the comparer for the property's name, then reverses the list for
        /// Descending, so items that compare equal also swap their relative order. The property is
        /// stored before sorting, so IsSorted is true even if the sort then throws.
        /// </summary>
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            this.sortProperty = property;
            this.sortDirection = direction;

            this.Sort(new ObjectPropertyComparer<ITestResult>(this.sortProperty.Name));

            if (this.sortDirection == ListSortDirection.Descending)
            {
                this.Reverse();
            }

            if (this.sortChanged != null)
            {
                this.sortChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Linear search that returns the index of the first item whose property value compares
        /// equal to key, or -1. The value is cast to IComparable, so the property type must
        /// implement it.
        /// </summary>
        public int Find(PropertyDescriptor property, object key)
        {
            int retVal = -1;

            for (int i = 0; i < this.Count; i++)
            {
                object v = property.GetValue(this[i]);

                if (((IComparable)v).CompareTo(key) == 0)
                {
                    retVal = i;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// True after any ApplySort with a non-null property. Nothing resets it, because RemoveSort
        /// is not supported.
        /// </summary>
        public bool IsSorted
        {
            get
            {
                return this.sortProperty != null;
            }
        }

        public event ListChangedEventHandler ListChanged;

        public void RemoveIndex(PropertyDescriptor property)
        {
            throw new NotSupportedException();
        }

        void IBindingList.RemoveSort()
        {
            throw new NotSupportedException();
        }

        public ListSortDirection SortDirection
        {
            get
            {
                return this.sortDirection;
            }
        }

        public PropertyDescriptor SortProperty
        {
            get
            {
                return this.sortProperty;
            }
        }

        public event EventHandler SortChanged
        {
            add
            {
                this.sortChanged += value;
            }

            remove
            {
                this.sortChanged -= value;
            }
        }

        public bool SupportsChangeNotification
        {
            get
            {
                return false;
            }
        }

        public bool SupportsSearching
        {
            get
            {
                return true;
            }
        }

        public bool SupportsSorting
        {
            get
            {
                return true;
            }
        }
    }
}
