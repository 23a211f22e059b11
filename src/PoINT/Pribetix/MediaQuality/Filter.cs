/*
 * Pairs a property descriptor with the value a test result's property must equal. The job groups
 * filters by descriptor: values under one descriptor are alternatives, and different descriptors
 * are conditions that must all hold.
 */
using System;
using System.ComponentModel;

namespace PoINT.Pribetix.MediaQuality
{
    public class Filter
    {
        PropertyDescriptor filterProperty;

        object value;

        public Filter(PropertyDescriptor filterProperty, object value)
        {
            if (filterProperty == null)
            {
                throw new ArgumentNullException("filterProperty");
            }

            this.filterProperty = filterProperty;
            this.value = value;
        }

        public PropertyDescriptor FilterProperty
        {
            get
            {
                return this.filterProperty;
            }
        }

        public object Value
        {
            get
            {
                return this.value;
            }
        }
    }
}
