/*
 * Holds date-stamped numeric samples in a collection that raises change notifications when samples
 * are added, removed or replaced.
 */
using System;
using System.Collections.ObjectModel;

namespace RadChartInASP.NET
{
    public class TrendSample
    {
        DateTime date;
        public DateTime Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        double val;
        public double Value
        {
            get
            {
                return this.val;
            }
            set
            {
                this.val = value;
            }
        }
    }

    /// <summary>
    /// Adds no members, so all notifying behaviour comes from ObservableCollection, while setting a
    /// sample's Date or Value raises no event.
    /// </summary>
    public class TrendSampleList : ObservableCollection<TrendSample>
    {                 
    }
}
