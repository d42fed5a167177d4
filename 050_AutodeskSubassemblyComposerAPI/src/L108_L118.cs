using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member here builds a fresh SALink from the fixed identifier "L108" and reads one value
    /// from it. Nothing is cached, so each read sees whatever SALink resolves for that identifier
    /// at the moment of the call. The literal must stay equal to the class name, or every member
    /// silently reads a different link while still being called through L108.
    /// </summary>
    public static class L108
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			// Each read is a separate lookup. A caller that needs several values from one state of
			// the link should not assume that two reads through this class see the same SALink
			// instance.
			get
            {
				return new SALink("L108").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L108").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L108").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L108").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			// StartPoint and EndPoint each construct their own SALink, so reading both end points
			// takes two lookups by identifier rather than one.
			get
            {
				return new SALink("L108").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L108").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				// MinY and MaxY come from separate instances. Comparing them, or taking their
				// difference, relies on the link not changing between the two calls.
				return new SALink("L108").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L108").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			// dSlope is passed through unchanged. No range check is made here, so zero, negative
			// or non-finite slopes reach SALink as given.
			return new SALink("L108").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			// This is the counterpart of MaxInterceptY with the same pass-through of dSlope; the
			// two results come from separate SALink instances.
			return new SALink("L108").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				// LinearRegressionSlope and LinearRegressionInterceptY are read through separate
				// lookups. Code that combines them into one line depends on both reads seeing the
				// same link.
				return new SALink("L108").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L108").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				// Checking IsValid and then reading another property takes two lookups. The check
				// does not hold anything for the later read.
				return new SALink("L108").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// This class's link is always the receiver, so extendLink1 applies to "L108" and
			// extendLink2 applies to the link named by link2Id.
			SALink instance1 = new SALink("L108");
			// link2Id is not checked here. A null, empty or unknown identifier goes straight to
			// the SALink constructor, and whatever that constructor does with it surfaces from
			// this call.
			SALink link2 = new SALink(link2Id);
			// Both extension flags default to false, so a call that gives only the identifier
			// passes false for each link.
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L109". Every member constructs its own SALink on
    /// each call, and the literal must match the class name.
    /// </summary>
    public static class L109
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			// This is a fresh lookup of "L109" on every read, with no cached instance.
			get
            {
				return new SALink("L109").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L109").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L109").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L109").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L109").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L109").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L109").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L109").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			// dSlope reaches SALink unchanged, with no range or finiteness check in this wrapper.
			return new SALink("L109").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L109").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L109").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L109").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L109").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L109" is the receiver, so extendLink1 extends it and extendLink2 extends the link
			// named by link2Id. Swapping the argument order of the identifiers therefore also
			// swaps which flag applies to which link.
			SALink instance1 = new SALink("L109");
			// link2Id is handed to SALink without any null or empty check here.
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L110". Each member performs its own lookup, so
    /// values read in sequence may come from different instances.
    /// </summary>
    public static class L110
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L110").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L110").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L110").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L110").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L110").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L110").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L110").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L110").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			// dSlope is forwarded as given.
			return new SALink("L110").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L110").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L110").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L110").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L110").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L110" is always the first link, so extendLink1 refers to it and extendLink2 to
			// link2Id's link.
			SALink instance1 = new SALink("L110");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L111". No state is kept between calls.
    /// </summary>
    public static class L111
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L111").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L111").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L111").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L111").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				// This is a separate lookup from EndPoint, so pairing the two end points builds
				// two SALink instances.
				return new SALink("L111").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L111").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L111").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L111").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			return new SALink("L111").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L111").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L111").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L111").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L111").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L111" is the receiver, so the flags apply in order to it and then to the link named
			// by link2Id.
			SALink instance1 = new SALink("L111");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L112". The literal in every member must stay in step
    /// with the class name.
    /// </summary>
    public static class L112
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L112").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L112").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L112").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L112").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L112").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L112").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L112").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L112").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			// dSlope is forwarded unchanged, with no validation in this wrapper.
			return new SALink("L112").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L112").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L112").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L112").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L112").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L112" is the receiver, so extendLink1 extends it and extendLink2 extends link2Id's
			// link. With both left at their defaults, false is passed for each.
			SALink instance1 = new SALink("L112");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L113". Each accessor reads from a newly constructed
    /// SALink.
    /// </summary>
    public static class L113
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L113").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L113").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L113").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L113").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L113").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L113").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L113").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L113").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			return new SALink("L113").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L113").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L113").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L113").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				// This validity read is its own lookup and does not cover reads made afterwards
				// through other members.
				return new SALink("L113").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L113" is always the first link, so extendLink1 belongs to it and extendLink2 to the
			// link named by link2Id.
			SALink instance1 = new SALink("L113");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L114". Nothing is cached between calls.
    /// </summary>
    public static class L114
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L114").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L114").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L114").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L114").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L114").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L114").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L114").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L114").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			return new SALink("L114").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L114").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				// The regression slope and the intercept below come from separate lookups of
				// "L114".
				return new SALink("L114").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L114").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L114").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L114" is the receiver, so the flag order follows the link order: this link first,
			// then link2Id's.
			SALink instance1 = new SALink("L114");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L115". Every member builds its own SALink.
    /// </summary>
    public static class L115
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L115").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L115").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L115").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L115").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L115").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L115").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				// MinY and MaxY of "L115" come from two separate instances.
				return new SALink("L115").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L115").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			return new SALink("L115").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L115").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L115").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L115").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L115").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L115" is always the receiver, so extendLink1 refers to it and extendLink2 to
			// link2Id's link.
			SALink instance1 = new SALink("L115");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L116". Each call looks the link up again.
    /// </summary>
    public static class L116
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L116").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L116").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L116").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L116").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L116").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L116").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L116").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L116").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			// dSlope reaches SALink exactly as the caller passes it.
			return new SALink("L116").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L116").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L116").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L116").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L116").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L116" is the receiver, so extendLink1 extends it and extendLink2 extends the link
			// named by link2Id.
			SALink instance1 = new SALink("L116");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L117". No instance is shared between members.
    /// </summary>
    public static class L117
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L117").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L117").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L117").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L117").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				// Reading StartPoint and then EndPoint constructs two SALink instances for "L117".
				return new SALink("L117").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L117").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L117").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L117").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			return new SALink("L117").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L117").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L117").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L117").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				return new SALink("L117").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L117" is always the first link, so the flags apply to it and then to link2Id's
			// link.
			SALink instance1 = new SALink("L117");
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }

    /// <summary>
    /// Same shape as L108 with the identifier "L118". The literal must match the class name in
    /// every member.
    /// </summary>
    public static class L118
	{
		#region Link Properties
		/// <summary>
		/// Gets the slope of the link.
		/// </summary>
		public static double Slope
        {
			get
            {
				return new SALink("L118").Slope;
			}
		}

		/// <summary>
		/// Gets the length of the link.
		/// </summary>
		public static double Length
        {
			get
            {
				return new SALink("L118").Length;
			}
		}

		/// <summary>
		/// Gets the X component length of the link.
		/// </summary>
		public static double XLength
        {
			get
            {
				return new SALink("L118").XLength;
			}
		}

		/// <summary>
		/// Gets the Y component length of the link.
		/// </summary>
		public static double YLength
        {
			get
            {
				return new SALink("L118").YLength;
			}
		}

		/// <summary>
		/// Gets the starting point of the link.
		/// </summary>
		public static SAPoint StartPoint
        {
			get
            {
				return new SALink("L118").StartPoint;
			}
		}

		/// <summary>
		/// Gets the ending point of the link.
		/// </summary>
		public static SAPoint EndPoint
        {
			get
            {
				return new SALink("L118").EndPoint;
			}
		}

		/// <summary>
		/// Gets the minimum Y coordinate of the link.
		/// </summary>
		public static double MinY
        {
			get
            {
				return new SALink("L118").MinY;
			}
		}

		/// <summary>
		/// Gets the maximum Y coordinate of the link.
		/// </summary>
		public static double MaxY
        {
			get
            {
				return new SALink("L118").MaxY;
			}
		}

		/// <summary>
		/// Gets the maximum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MaxInterceptY( double dSlope )
        {
			return new SALink("L118").MaxInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the minimum Y-intercept of the link for the given slope.
		/// </summary>
		public static double MinInterceptY( double dSlope )
        {
			return new SALink("L118").MinInterceptY(dSlope);
		}

		/// <summary>
		/// Gets the linear regression slope of the link.
		/// </summary>
		public static double LinearRegressionSlope
        {
			get
            {
				return new SALink("L118").LinearRegressionSlope;
			}
		}

		/// <summary>
		/// Gets the linear regression Y-intercept of the link.
		/// </summary>
		public static double LinearRegressionInterceptY
        {
			get
            {
				return new SALink("L118").LinearRegressionInterceptY;
			}
		}

		/// <summary>
		/// Gets the validation state of the link.
		/// </summary>
		public static bool IsValid
        {
			get
            {
				// Checking IsValid and then reading geometry takes two lookups of "L118".
				return new SALink("L118").IsValid;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Check whether the link intersects with another link.
		/// </summary>
		public static bool HasIntersection( string link2Id, bool extendLink1 = false, bool extendLink2 = false )
        {
			// "L118" is the receiver, so extendLink1 extends it and extendLink2 extends the link
			// named by link2Id.
			SALink instance1 = new SALink("L118");
			// link2Id goes to the SALink constructor as given, with no check in this method.
			SALink link2 = new SALink(link2Id);
			return instance1.HasIntersection(link2, extendLink1, extendLink2);
		}
        #endregion
    }
}
