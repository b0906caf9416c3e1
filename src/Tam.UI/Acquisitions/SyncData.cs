/*
 * Holds one SyncVariable per source variable, plus the time grid they share: StartTime, EndTime
 * and a SamplingTime that divides every source sampling time. The constructor sets a provisional
 * grid from the sampling times alone. ComputeStart then fixes the start, refines the grid with
 * start offsets and prepares each variable. ComputeEndTime takes the latest end, and Update passes
 * the result to every variable; Create runs them in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melbenex.TamMath;

namespace Melbenex.Acquisitions
{
    internal class SyncData : ReadOnlyCollection<SyncVariable<double>>
    {
        /// <summary>
        /// The data is enumerated twice: once by Count() to size the array, and once to fill it.
        /// NaN is given to each variable as its padding value.
        /// </summary>
        protected SyncData(IEnumerable<IVariable<double>> data, bool fillWithNaN)
            : base(new SyncVariable<double>[data.Count()])
        {
            var i = 0;
            foreach (var item in data)
            {
                this.Items[i++] = new SyncVariable<double>(this, item, double.NaN, fillWithNaN);
            }
            ComputeSamplingTime(false);
        }

        public static SyncData Create(IEnumerable<IVariable<double>> data, bool fillWithNaN)
        {
            var syncData = new SyncData(data, fillWithNaN);
            syncData.ComputeStart();
            syncData.ComputeEndTime();
            syncData.Update(false);
            return syncData;
        }

        public static SyncData Create(IEnumerable<IVariable<double>> data) => Create(data, false);

        void ComputeSamplingTime(bool considerStartTimes)
        {
            if (Count > 0)
            {
                var samplingTime = (int)this[0].Original.SamplingTime.Ticks;
                for (var n = 0; n < Count; n++)
                {
                    // The grid is the highest common factor of all sampling times in ticks;
                    // sources at 20 ms and 30 ms give a 10 ms grid.
                    samplingTime = Scalar.HighestCommonFactor(samplingTime, (int)this[n].Original.SamplingTime.Ticks);
                    if (considerStartTimes)
                    {
                        // Folding in each variable's offset from the common start puts every start
                        // on a grid point, so a 5 ms offset with those sources gives a 5 ms grid.
                        samplingTime = Scalar.HighestCommonFactor(samplingTime, (int)(this[n].GetStartTime() - StartTime).Ticks);
                    }
                }
                SamplingTime = new TimeSpan(samplingTime);
            }
        }

        internal TimeSpan SamplingTime { get; private set; }

        internal DateTime StartTime { get; private set; }

        internal DateTime EndTime { get; private set; }

        protected void ComputeEndTime()
        {
            EndTime = this.Max(v => v.Original.EndTime());
        }

        protected void ComputeStart()
        {
            // StartTime is set first because the offsets are measured from it and Prepare copies
            // it into each variable.
            StartTime = this.Min(v => v.GetStartTime());
            ComputeSamplingTime(true);
            for (var i = 0; i < Count; i++)
            {
                this[i].Prepare();
            }
        }

        protected void Update(bool cancel)
        {
            for (var i = 0; i < Count; i++)
            {
                this[i].Update(cancel);
            }
        }
    }
}
