using Autodesk.SubassemblyComposer.WorkflowEngine;

// declare namespace
namespace Autodesk.SubassemblyComposer.API
{
	/// <summary>
	/// Static facade over the link with id "AL450". Every member builds its own SALink from a
	/// string literal, so each literal must match the class name, or that member reports a
	/// different link.
	/// </summary>
	public static class AL450
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on every read and nothing is cached here, so reading N
				// members makes N separate SALink constructions.
				return new SALink("AL450").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL450").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL450").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL450").YLength;
			}
		}
        /// <summary>
        /// StartPoint and EndPoint come from two separate SALink objects, one for each read.
        /// </summary>
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL450").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL450").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL450").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL450").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // An intercept is where a line of slope dSlope through a control point (x, y) crosses
            // x = 0, at y − dSlope·x. For example, slope −0.02 through (3.5, 0.1) gives 0.1 + 0.07
            // = 0.17.
            return new SALink("AL450").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL450").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL450").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL450").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL450").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// This class's link is always link1, so extendLink1 lengthens "AL450" and extendLink2
			// lengthens the link named by link2Id. Swapping the id and the flags between two
			// facades changes which link gets extended.
			SALink link1 = new SALink("AL450");
			SALink link2 = new SALink(link2Id);

			// Both flags default to false, so a call with only an id tests the two links as they
			// are drawn.
			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL451". Every literal in this class must read "AL451", or
	/// that member reports another link.
	/// </summary>
	public static class AL451
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL451").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL451").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL451").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL451").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL451").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL451").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL451").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL451").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL451").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL451").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL451").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL451").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL451").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL451", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL451");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL452". Every literal in this class must read "AL452", or
	/// that member reports another link.
	/// </summary>
	public static class AL452
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL452").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL452").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL452").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL452").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL452").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL452").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL452").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL452").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL452").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL452").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL452").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL452").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL452").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL452", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL452");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL453". Every literal in this class must read "AL453", or
	/// that member reports another link.
	/// </summary>
	public static class AL453
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL453").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL453").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL453").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL453").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL453").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL453").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL453").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL453").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL453").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL453").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL453").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL453").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL453").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL453", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL453");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL454". Every literal in this class must read "AL454", or
	/// that member reports another link.
	/// </summary>
	public static class AL454
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL454").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL454").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL454").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL454").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL454").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL454").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL454").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL454").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL454").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL454").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL454").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL454").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL454").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL454", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL454");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL455". Every literal in this class must read "AL455", or
	/// that member reports another link.
	/// </summary>
	public static class AL455
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL455").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL455").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL455").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL455").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL455").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL455").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL455").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL455").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL455").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL455").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL455").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL455").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL455").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL455", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL455");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL456". Every literal in this class must read "AL456", or
	/// that member reports another link.
	/// </summary>
	public static class AL456
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL456").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL456").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL456").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL456").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL456").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL456").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL456").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL456").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL456").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL456").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL456").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL456").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL456").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL456", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL456");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL457". Every literal in this class must read "AL457", or
	/// that member reports another link.
	/// </summary>
	public static class AL457
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL457").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL457").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL457").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL457").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL457").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL457").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL457").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL457").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL457").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL457").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL457").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL457").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL457").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL457", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL457");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL458". Every literal in this class must read "AL458", or
	/// that member reports another link.
	/// </summary>
	public static class AL458
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL458").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL458").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL458").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL458").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL458").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL458").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL458").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL458").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL458").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL458").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL458").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL458").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL458").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL458", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL458");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL459". Every literal in this class must read "AL459", or
	/// that member reports another link.
	/// </summary>
	public static class AL459
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL459").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL459").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL459").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL459").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL459").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL459").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL459").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL459").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL459").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL459").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL459").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL459").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL459").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL459", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL459");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

	/// <summary>
	/// Same shape as AL450 but bound to "AL460". Every literal in this class must read "AL460", or
	/// that member reports another link.
	/// </summary>
	public static class AL460
	{
		public static double Slope
		{
			get
			{
				// A new SALink is built on each read, as in every member here.
				return new SALink("AL460").Slope;
			}
		}
		public static double Length
		{
			get
			{
				return new SALink("AL460").Length;
			}
		}
		public static double XLength
		{
			get
			{
				return new SALink("AL460").XLength;
			}
		}
		public static double YLength
		{
			get
			{
				return new SALink("AL460").YLength;
			}
		}
        public static SAPoint StartPoint
        {
            get
            {
                return new SALink("AL460").StartPoint;
            }
        }
        public static SAPoint EndPoint
        {
            get
            {
                return new SALink("AL460").EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                return new SALink("AL460").MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                return new SALink("AL460").MaxY;
            }
        }
        /// <summary>
        /// Returns the Maximum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Maximum Y Intercept</returns>
        public static double MaxInterceptY(double dSlope)
        {
            // The intercept uses the slope passed in, not this link's own Slope.
            return new SALink("AL460").MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Returns the Minimum Y Intercept
        /// </summary>
        /// <param name="dSlope">Slope of the line that will be projected through these control points</param>
        /// <returns>Minimum Y Intercept</returns>
        public static double MinInterceptY(double dSlope)
        {
            return new SALink("AL460").MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Slope for control points
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                return new SALink("AL460").LinearRegressionSlope;
            }
        }
        /// <summary>
        /// Returns Linear Regression (Best Fit) Y Intercept for control points
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                return new SALink("AL460").LinearRegressionInterceptY;
            }
        }
		public static bool IsValid
		{
			get
			{
				return new SALink("AL460").IsValid;
			}
		}
		/// <summary>
		/// Returns whether two links has intersection point
		/// </summary>
		/// <param name="link2Id">Link2 id</param>
		/// <param name="extendLink1">True if this link should be extended when evaluating intersection with Link 2</param>
		/// <param name="extendLink2">True if Link 2 should be extended when evaluating intersection with this link</param>
		/// <returns>True = Intersection, False = No intersection exist.</returns>
		public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
		{
			// link1 is always "AL460", so extendLink1 applies to it and extendLink2 to the link
			// named by link2Id.
			SALink link1 = new SALink("AL460");
			SALink link2 = new SALink(link2Id);

			return link1.HasIntersection(link2, extendLink1, extendLink2);
		}
	}

}
