// Stand-in for the civil layer: the station equations of an alignment.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>Kept in raw-station order.</summary>
    public sealed class StationEquationCollection : IEnumerable<StationEquation>
    {
        private readonly List<StationEquation> equations;

        internal StationEquationCollection(List<StationEquation> equations)
        {
            this.equations = equations;
        }

        public int Count => equations.Count;

        public StationEquation this[int index] => equations[index];

        public StationEquation Add(double rawStationBack, double stationAhead, StationEquationType equationType)
        {
            var equation = new StationEquation(rawStationBack, stationAhead, equationType);
            int i = 0;
            while (i < equations.Count && equations[i].RawStationBack < rawStationBack)
                i++;
            equations.Insert(i, equation);
            return equation;
        }

        public void RemoveAt(int index) => equations.RemoveAt(index);

        public IEnumerator<StationEquation> GetEnumerator() => equations.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
