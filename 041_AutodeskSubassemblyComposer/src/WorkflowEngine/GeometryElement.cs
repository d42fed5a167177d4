namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Autodesk.SubassemblyComposer.GeomMath;

    /// <summary>
    /// Geometry element is a link, which represents a geometry connection line.
    /// </summary>
    public abstract class GeometryElement
    {
        #region Fields

        /// <summary>
        /// Geometry Identification which will be used in error/warning handling to decide the impacted geometry by the error/warning.
        /// You can use it to further polish your error messages, e.g., 'There are 3 non-positive length links detected: Incoming lanes, 
        /// Outgoing lanes-Left, and Outgoing lanes-Right'.
        /// </summary>
        public string GeometryId = "";

        /// <summary>
        /// Geometry display name which will be used in error/warning handling to decide the impacted geometry by the error/warning.
        /// </summary>
        public string DisplayName = "";
        #endregion

        #region Constructor/Destructor
        public GeometryElement()
        { 
            // Elements start as non-auxiliary. Derived links that only assist computation must set
            // this flag themselves.
            this.IsAuxiliary = false;
        }      
        #endregion

        #region Properties
        /// <summary>
        ///   Gets or sets the ActivityId which represents the specific activity this geometry element belongs to. 
        /// </summary>              
        public int ActivityId { get; set; }
      
        /// <summary>
        ///   Gets or sets the code for the geometry element.</summary>         
        public string[] Codes { get; set; }
    
        #endregion

        #region Public methods

        /// <summary>
        /// Whether is an auxiliary geometry or not. 
        /// An auxiliary geometry is a geometry element which has the following characteristics (all these 3 conditions should be satisfied):
        /// 1. The points' distance on the geometry is not determined by Electric Engine;
        /// 2. The solution of Electric Engine on these points will not be used in subsequent computation (that is, these points cannot be set to subsequent geometry element as the input)
        /// E.g. InverseLink, SlopeToPointsLink
        /// This variable can be used to avoid duplicate generation on points and faces and that, you do not have to specify 'Auxiliary' when configuring the throughput buttons.
        /// </summary>
        public bool IsAuxiliary { get; set; }

        /// <summary>
        /// Whether this geometry element equals the input.
        /// </summary>
        /// <param name="peer">The element to be compared with.</param>
        /// <returns>True if the elements are equal; otherwise false.</returns>
        public bool Equals(GeometryElement peer)
        {
            // Passing null returns false rather than throwing.
            if (peer == null)
            {
                return false;
            }
            // Equality is by GeometryId alone. Two elements both left at the default "" compare
            // equal. A null GeometryId on this instance throws.
            return this.GeometryId.Equals(peer.GeometryId);
        }        
        #endregion

    }

    /// <summary>
    /// A link is defined by a collection of points.  It represents a collection of connected points so to make a line.
    /// </summary>
    public class Link : GeometryElement
    {
        #region Properties
        /// <summary> 
        ///   Gets or sets the collection of points on the link.
        /// </summary>
        /// <value>The points on the link. Both point values and index are read/write.</value>
        public List<Point> Points { get; set; }

        /// <summary>
        /// Whether apply AOR on this link or not. This varialbe will be checked in 'Apply Cant' sub-element.
        /// </summary>
        public bool ApplyAOR { get; set; }

        /// <summary>
        ///   Gets the value of starting point of the link.
        /// </summary>
        /// <value>The starting point of the link.</value>
        /// <exception cref="InvalidOperationException">Link links too short if any.</exception>
        public Point StartPoint
        {
            get 
            {
                // A link with fewer than two points counts as uninitialized, even if it holds one
                // point.
                if (this.Points.Count >= 2)
                {
                    return this.Points.First();
                }
                else
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
            }            
        }

        /// <summary>
        /// Gets the value of endding point of the link.
        /// </summary>
        /// <value>The endding point of the link.</value>
        /// <exception cref="InvalidOperationException">Link links too short if any.</exception>
        public Point EndPoint
        {
            get
            {
                if (this.Points.Count >= 2)
                {
                    return this.Points.Last();
                }
                else
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
            }
        }

        /// <summary>
        ///   Gets the slope of the link. The slope is calculated by: (EndPoint.Y - StartPoint.Y ) / (EndPoint.X - StartPoint.X).                 
        /// </summary>
        /// <value>   The slope.                 
        /// </value>                 
        /// <exception cref="InvalidOperationException">Link links too short if any.</exception>
        public double Slope
        {
            get 
            {
                // Slope is defined only for a single segment. Use LinearRegressionSlope for links
                // with more than two points.
                if (this.Points.Count == 2)
                {
                    return Point.SlopeBetween(this.StartPoint, this.EndPoint);
                }
                else if (this.Points.Count < 2) 
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
                else
                {
                    throw new InvalidOperationException(this.DisplayName + " is a multi-segment link.");
                }
            }
        }

        /// <summary>
        ///   Gets the length of the limk. The length is the sum of the distances between consecutive points.
        /// </summary>
        /// <value> The length of the line. </value>
        public double Length
        {
            get
            {
                double sum = 0;
                // Starts at 1 so each step pairs a point with its predecessor. An empty or
                // one-point link gives 0 instead of throwing, unlike the other properties.
                for (int i = 1; i < this.Points.Count; i++)
                {
                    double length = Point.DistanceBetween(this.Points[i - 1], this.Points[i]);
                    sum += length;
                }
                return sum;
            }
        }

        /// <summary>
        ///   Gets the x-axis length of the link.The x-axis length is calculated by abs(EndPoint.X - StartPoint.X ).
        /// </summary>
        /// <value>   The x-axis length of the link. </value>
        public double XLength
        {
            get 
            {
                double xLength = 0.0;
                // Only the first and last points count, so a link that goes out and comes back
                // reports a short XLength. Fewer than two points gives 0 rather than an exception.
                if (this.Points.Count >= 2)
                {
                    xLength = Math.Abs(this.Points.Last().X - this.Points.First().X);
                }
                return xLength;
            }   
        }

        /// <summary>
        ///   Gets the y-axis length of the link.  The y-axis length is calculated by abs(EndPoint.Y - StartPoint.Y ).
        /// </summary>
        /// <value>   The y-axis length of the link.                 
        /// </value>                 
        public double YLength
        {
            get
            {
                double yLength = 0.0;
                // Uses the first and last points only, like XLength. Intermediate peaks are not
                // counted; use MaxY and MinY for those.
                if (this.Points.Count >= 2)
                {
                    yLength = Math.Abs(this.Points.Last().Y - this.Points.First().Y);
                }
                return yLength;
            }
        }

        /// <summary>
        ///   Gets the maximum Y-axis value of the link.
        /// </summary>
        /// <value>   The maximum y-axis of the link.                 
        /// </value>         
        /// <exception cref="InvalidOperationException">Link links too short if any.</exception>
        public double MaxY
        {
            get
            {
                if (this.Points.Count < 2)
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
                // StartPoint is also visited by the loop. Seeding with it only gives the
                // comparison a real starting value.
                double maxY = StartPoint.Y;
                foreach (var point in this.Points)
                {
                    if (point.Y > maxY)
                    {
                        maxY = point.Y;
                    }
                }
                return maxY;
            }
        }

        /// <summary>
        ///   Gets the minimum Y-axis value of the link.
        /// </summary>
        /// <value>   The minimum y-axis of the link.                 
        /// </value>                 
        /// <exception cref="InvalidOperationException">Link links too short if any.</exception>
        public double MinY
        {
            get
            {
                if (this.Points.Count < 2)
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
                double minY = StartPoint.Y;
                foreach (var point in this.Points)
                {
                    if (point.Y < minY)
                    {
                        minY = point.Y;
                    }
                }
                return minY;
            }
        }

        /// <summary>
        /// Gets the maximum interception value along the y-axis by a specified slope and with the origin of the link as reference point.                 
        /// </summary>
        /// <param name="slope">   The specified slope.                 </param>      
        /// <returns>    The maximum y interception.             
        /// </returns>        
        public double MaxInterceptY(double slope)
        {
            if (this.Points.Count < 2)
            {
                throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
            }

            // Seeding with the start point's Y is exact because the start point projects onto
            // itself (relativeX = 0). The result is therefore never below StartPoint.Y.
            double maxInterceptY = StartPoint.Y;

            // On the left side the slope is negated before projecting. The same input slope then
            // describes a mirrored line on each side of the assembly.
            if (WorkflowHost.RunningWorkflowHost.Side == SASide.Left)
            {
                slope *= -1;
            }

            foreach (var point in this.Points)
            {
                // Each point is projected back along the slope to the start point's X, giving the
                // Y at which a line of that slope through the point crosses the start. Example: a
                // point (3,5) on a link starting at (1,0), with slope 0.5, gives 5 − 2·0.5 = 4.
                var relativeX = point.X - this.StartPoint.X;
                var calY = point.Y - relativeX * slope;
                if (calY > maxInterceptY)
                {
                    maxInterceptY = calY;
                }
            }
            return maxInterceptY;
        }

        /// <summary>
        /// Gets the minimum interception value along the y-axis by a specified slope and with the origin of the link as reference point.                 
        /// </summary>
        /// <param name="slope">   The specified slope.                 </param>
        /// <returns>    The minimum y interception.                 
        /// </returns>        
        public double MinInterceptY(double slope)
        {
            if (this.Points.Count < 2)
            {
                throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
            }

            // As in MaxInterceptY, seeding with StartPoint.Y means the result is never above the
            // start point's Y.
            double minInterceptY = StartPoint.Y;

            // Mirrors the slope on the left side, exactly as MaxInterceptY does; keep the two in
            // step.
            if (WorkflowHost.RunningWorkflowHost.Side == SASide.Left)
            {
                slope *= -1;
            }

            foreach (var point in this.Points)
            {
                var relativeX = point.X - this.StartPoint.X;
                var calY = point.Y - relativeX * slope;
                if (calY < minInterceptY)
                {
                    minInterceptY = calY;
                }
            }
            return minInterceptY;
        }

        /// <summary>
        /// Gets the slope calculated by Linear Regression Algorithm.                 
        /// </summary>
        /// <value>  The slope calculated by Linear Regression Algorithm (https://en.wikipedia.org/wiki/Linear_regression).                 
        /// </value>        
        public double LinearRegressionSlope
        {
            get
            {
                if (this.Points.Count < 2)
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
                if (this.Points.Count == 2)
                {
                    // With exactly two points, the regression would reproduce the chord slope, so
                    // Slope is returned directly. Slope keeps the start-to-end direction.
                    return this.Slope;   // Linear regression algorithm won't work for this case and the Slope will be applied instead.
                }
                else
                {
                    double slope = 0.0;   //  b1
                    int n = 0; 
                    double x = 0.0;                   
                    double y = 0.0;                   
                    double sumX = 0.0;                          
                    double sumY = 0.0;                  
                    double sumXMultiY = 0.0;
                    double xSquared = 0.0;          
                    double ySquared = 0.0;        
                    double squareOfSumOfx = 0.0;
                    foreach (var point in this.Points)
                    {
                        n++;
                        x = point.X;
                        y = point.Y;
                        sumX += x;
                        sumY += y;
                        sumXMultiY += x * y;
                        xSquared += x * x;
                        ySquared += y * y;
                    }
                    squareOfSumOfx = sumX * sumX;
                    // Least-squares slope b1 = (n·Σxy − Σx·Σy) / (n·Σx² − (Σx)²). If every point
                    // has the same X, the denominator is zero and the double result is infinite or
                    // NaN; nothing here throws. Example: for (0,0), (1,1), (2,3), n=3, Σx=3, Σy=4,
                    // Σxy=7 and Σx²=5, so b1 = (21−12)/(15−9) = 1.5.
                    slope = (n * sumXMultiY - sumX * sumY) / (n * xSquared - squareOfSumOfx);
                    // Only the start and end points set the sign. The magnitude comes from the fit
                    // above. For points (0,0), (1,1), (2,2) the fit gives 1, and if the link runs
                    // from x=2 back to x=0 this returns -1.
                    if (this.EndPoint.X < this.StartPoint.X)   // The coordinates system is left-handed, there for the slop need to be inverted if the startpoint is at the right of the endpoint
                        slope *= -1;
                    return slope;
                }
            }
        }

        /// <summary>
        /// Gets intercept (vertical offset, y value when x==0) calculated by Linear Regression Algorithm.                 
        /// </summary>
        /// <value>  The intercept calculated by Linear Regression Algorithm (https://en.wikipedia.org/wiki/Linear_regression).                 
        /// </value>        
        public double LinearRegressionInterceptY
        {
            get
            {
                if (this.Points.Count < 2)
                {
                    throw new InvalidOperationException(this.DisplayName + " is not initialized yet.");
                }
                if (this.Points.Count == 2)
                {
                   // A two-point link is fitted exactly, so the result for two points is the
                   // start point's Y.
                   return this.StartPoint.Y;
                }
                else
                {
                    double slope = 0.0;   //  b1
                    int n = 0;
                    double x = 0.0;
                    double y = 0.0;
                    double sumX = 0.0;
                    double sumY = 0.0;
                    double sumXMultiY = 0.0;
                    double xSquared = 0.0;
                    double ySquared = 0.0;
                    double squareOfSumOfx = 0.0;
                    foreach (var point in this.Points)
                    {
                        n++;
                        // X is taken relative to StartPoint.X, so the returned intercept is the
                        // fitted Y at the link's start point, not at the global x=0. The slope
                        // computed below uses these shifted values. It keeps its sign even when
                        // the link runs right to left, unlike LinearRegressionSlope.
                        x = point.X - this.StartPoint.X;
                        y = point.Y;
                        sumX += x;
                        sumY += y;
                        sumXMultiY += x * y;
                        xSquared += x * x;
                        ySquared += y * y;
                    }
                    squareOfSumOfx = sumX * sumX;
                    slope = (n * sumXMultiY - sumX * sumY) / (n * xSquared - squareOfSumOfx);
                    // Intercept b0 = (Σy − b1·Σx) / n. Example: for (0,0), (1,1), (2,3), b1 = 1.5,
                    // so b0 = (4 − 1.5·3)/3 ≈ −0.167.
                    return (sumY - slope * sumX) / n;
                }
            }
        }
         
        /// <summary>
        ///   Test whether the link has intersection with the other link or not.
        /// </summary>
        /// <param name="link2">   The other link.</param>                 
        /// <param name="extendLink1">   Whether extend link1 to a line or not.                 </param>               
        /// <param name="extendLink2">   Whether extend link2 to a line or not.</param>                 
        /// <returns>    The intersection test results.                             
        /// </returns>        
        public bool HasIntersection(Link link2, bool extendLink1 = false, bool extendLink2 = false)
        {
            bool hasIntersection = false;
            // The extend flags turn either link into an infinite line before testing, so true can
            // mean the segments themselves do not touch.
            var intersections = GeometryFactory.LinkIntersection(this, link2, extendLink1, extendLink2);
            if (intersections.Count > 0)
            {
                hasIntersection = true;
            }
            return hasIntersection;
        }
        #endregion

        #region Constructor/Destructor
        /// <summary>
        ///   Initializes a new instance of the link with no points.                 
        /// </summary>                 
        public Link()
        {
            // Points is never null after construction, so the Count checks above are safe on a
            // default link until the list is replaced.
            this.Points = new List<Point>();
        }

        /// <summary>
        ///   Initializes a new instance of the link class with a starting point and endding point. Which means there are only 2 default points in this link.
        /// </summary>
        /// <param name="startPoint">   The link startPoint.</param>                 
        /// <param name="endPoint">     The link endPoint.</param>                 
        public Link(Point startPoint, Point endPoint)
        {
            // A link built from two points gives Slope, StartPoint and EndPoint immediately,
            // without further setup.
            this.Points = new List<Point>();
            this.Points.Add(startPoint);
            this.Points.Add(endPoint);
        }
        #endregion

    }
}
