using System.Collections.Generic;

namespace Autodesk.CVE.Data.Vesper
{
    /// <summary>Represents a spline element.</summary>
    public class VesperSpline
    {
        /// <summary>Gets or sets a value indicating whether this instance is closed.</summary>
        public bool IsClosed { get; set; }

        /// <summary>Gets the knots.</summary>
        public IList<VesperSplineKnot> Knots { get { return _knots; } }

        /// <summary>
        /// Read only. Knots are added by the reader or by callers through Knots.
        /// </summary>
        private readonly List<VesperSplineKnot> _knots = new List<VesperSplineKnot>();

        /// <summary>Initializes a new instance of the <see cref="VesperSpline"/> class.</summary>
        public VesperSpline()
        {
            this.Initialize();
        }

        /// <summary>Initializes a new instance of the <see cref="VesperSpline"/> class.</summary>
        /// <param name="isClosed">if set to <c>true</c> [is closed].</param>
        public VesperSpline(bool isClosed)
        {
            this.Initialize();
            this.IsClosed = isClosed;
        }

        private void Initialize()
        {
            // A new or reinitialized spline is open.
            this.IsClosed = false;
        }

        /// <summary>Clears the element, indicating whether to initialize or not.</summary>
        /// <param name="initialize">if set to <c>true</c> [initialize].</param>
        public void Clear(bool initialize)
        {
            // Knots are removed whatever the flag is. Only IsClosed depends on initialize.
            this._knots.Clear();

            if (initialize)
            {
                this.Initialize();
            }
        }
    }
}
