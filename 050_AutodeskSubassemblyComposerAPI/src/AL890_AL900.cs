/*
 * Provides eleven static classes, AL890 through AL900, that read values from a
 * WorkflowEngine.SALink built from a fixed id string equal to the class name. Every property
 * getter and method constructs a fresh SALink with that id and returns the matching member of it.
 * The classes hold no fields and share no state between calls, so anything remembered across calls
 * lives inside SALink. HasIntersection is the only member that builds two instances, pairing the
 * class's own id with one the caller supplies. No call order is required, and nothing here catches
 * exceptions, so any exception from an SALink constructor or member reaches the caller unchanged.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Every member builds its SALink from the literal "AL890". The string, not the class name,
    /// selects what is read, so renaming the class alone changes nothing SALink receives. The ten
    /// classes that follow repeat this body with only the literal changed, so an edit to one member
    /// has to be copied into all eleven to keep them alike.
    /// </summary>
    public static class AL890
    {
        /// <summary>
        /// A new SALink is constructed on every read, so reading Slope twice makes two instances
        /// and two constructor calls. Code that reads many values in a loop pays that construction
        /// cost for each property it touches.
        /// </summary>
        public static double Slope
        {
            get
            {
                // The instance is local and becomes unreachable when the getter returns; nothing
                // is stored on the class.
                var l = new WorkflowEngine.SALink("AL890");
                return l.Slope;
            }
        }
        /// <summary>
        /// Returns SALink.Length without change; no unit conversion, rounding or sign handling
        /// happens in this wrapper.
        /// </summary>
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.Length;
            }
        }
        /// <summary>
        /// XLength and YLength come from separate instances. Combining them, for example dividing
        /// one by the other, relies on SALink reporting the same values for "AL890" across both
        /// constructions.
        /// </summary>
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.YLength;
            }            
        }
        /// <summary>
        /// The SAPoint is returned straight from the fresh instance. Whether it is shared with
        /// other objects or copied is decided by SALink, not by this wrapper.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.StartPoint;
            }         
        }
        /// <summary>
        /// StartPoint and EndPoint each construct their own SALink, so reading both ends of one
        /// link costs two constructions.
        /// </summary>
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.EndPoint;
            }
        }
        /// <summary>
        /// MinY and MaxY are read through separate constructions, so comparing them involves two
        /// SALink instances for the same id.
        /// </summary>
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.MaxY;
            }
        }
        /// <summary>
        /// dSlope is passed on unchanged, with no range, zero or NaN check here, so any validation
        /// of it belongs to SALink.MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL890");
            return l.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Mirrors MaxInterceptY with the same pass-through of dSlope; calling both for one slope
        /// builds two instances.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL890");
            return l.MinInterceptY(dSlope);
        }
        /// <summary>
        /// Returns SALink.LinearRegressionSlope unchanged. Reading it together with
        /// LinearRegressionInterceptY builds two instances, so the pair matches only if SALink
        /// gives the same values for both.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// IsValid is read from its own instance. A true result does not carry over to later calls:
        /// checking IsValid and then reading Slope constructs two different SALink objects.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL890");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Builds one SALink for "AL890" and one for link2Id, then asks the first about the second.
        /// extendLink1 applies to the "AL890" instance and extendLink2 to the other, following
        /// parameter order. Example: AL890.HasIntersection("AL895", true) runs
        /// l1.HasIntersection(l2, true, false), with l1 built from "AL890" and l2 from "AL895".
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL890");
            // link2Id reaches the constructor unchanged, with no null or empty check here, so
            // SALink decides how such an id is handled. Passing "AL890" itself builds both
            // instances from the same id.
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Same members as AL890, but every SALink is built from "AL891". Getting this literal wrong
    /// would silently read another entry while keeping the AL891 name.
    /// </summary>
    public static class AL891
    {
        /// <summary>
        /// Each read constructs SALink("AL891") and returns its Slope; no value is kept between
        /// reads.
        /// </summary>
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.Length;
            }
        }
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.YLength;
            }            
        }
        /// <summary>
        /// Returns the SAPoint from a fresh SALink("AL891"); two reads of StartPoint involve two
        /// constructions.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.MaxY;
            }
        }
        /// <summary>
        /// dSlope is forwarded to SALink("AL891").MaxInterceptY as given; this wrapper neither
        /// checks nor rescales it.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL891");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL891");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Reflects only what a new SALink("AL891") reports at the moment of this call; other
        /// members do not consult this result.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL891");
                return l.IsValid;
            }
        }
        /// <summary>
        /// The first instance is always built from "AL891" and the second from link2Id. With both
        /// flags left at their false defaults, SALink receives (l2, false, false).
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL891");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL892".
    /// </summary>
    public static class AL892
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.Slope;
            }
        }
        /// <summary>
        /// Returns Length from a fresh SALink("AL892"); repeated reads construct again each time.
        /// </summary>
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.Length;
            }
        }
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.YLength;
            }            
        }
        /// <summary>
        /// StartPoint and EndPoint below use two separate SALink("AL892") constructions when both
        /// are read.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.MaxY;
            }
        }
        /// <summary>
        /// Passes dSlope through unchanged to SALink("AL892").MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL892");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL892");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Each read builds a new SALink("AL892"); the class keeps no validity flag of its own.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL892");
                return l.IsValid;
            }
        }
        /// <summary>
        /// The order of the two flags matters: AL892.HasIntersection("AL890", false, true) extends
        /// only the "AL890" instance, because extendLink2 goes to l2.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL892");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL893".
    /// </summary>
    public static class AL893
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.Length;
            }
        }
        /// <summary>
        /// XLength comes from its own SALink("AL893"), separate from the instance YLength uses.
        /// </summary>
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.YLength;
            }            
        }
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.MaxY;
            }
        }
        /// <summary>
        /// dSlope reaches SALink("AL893").MaxInterceptY as given, with no guard on its value here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL893");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL893");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// The result comes from a new SALink("AL893") each call, so a caller that checks it and
        /// then reads other members works with fresh instances.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL893");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Example: AL893.HasIntersection("AL890", true) builds SALink("AL893") and SALink("AL890")
        /// and runs l1.HasIntersection(l2, true, false); a null link2Id goes straight to the
        /// constructor.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL893");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL894".
    /// </summary>
    public static class AL894
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.Length;
            }
        }
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.YLength;
            }            
        }
        /// <summary>
        /// Returns the SAPoint from a new SALink("AL894"); whether that point is shared is up to
        /// SALink.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.MaxY;
            }
        }
        /// <summary>
        /// Forwards dSlope unchanged to SALink("AL894").MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL894");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL894");
            return l.MinInterceptY(dSlope);
        }
        /// <summary>
        /// Reads the regression slope from a fresh SALink("AL894"); the matching intercept property
        /// builds another instance.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL894");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Builds SALink("AL894") and SALink(link2Id) and passes the flags on in parameter order;
        /// nothing here catches constructor or call exceptions.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL894");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL895".
    /// </summary>
    public static class AL895
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.Length;
            }
        }
        /// <summary>
        /// XLength is read from a fresh SALink("AL895") on every access.
        /// </summary>
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.YLength;
            }            
        }
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.StartPoint;
            }         
        }
        /// <summary>
        /// EndPoint comes from its own SALink("AL895"), separate from the instance StartPoint uses.
        /// </summary>
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL895");
            return l.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// MinInterceptY forwards dSlope unchanged to SALink("AL895").
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL895");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Each read constructs SALink("AL895") and returns its IsValid; nothing is cached.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL895");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Passing "AL895" as link2Id builds both instances from the same id; the two flags still
        /// go to l1 and l2 respectively.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL895");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL896".
    /// </summary>
    public static class AL896
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.Slope;
            }
        }
        /// <summary>
        /// Returns Length from a fresh SALink("AL896"); no caching between reads.
        /// </summary>
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.Length;
            }
        }
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.YLength;
            }            
        }
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.EndPoint;
            }
        }
        /// <summary>
        /// MinY and MaxY here each build their own SALink("AL896").
        /// </summary>
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.MaxY;
            }
        }
        /// <summary>
        /// dSlope is forwarded unchanged to SALink("AL896").MaxInterceptY.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL896");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL896");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.LinearRegressionSlope;
            }
        }
        /// <summary>
        /// The intercept is read from a new SALink("AL896"), separate from the instance the
        /// regression slope uses.
        /// </summary>
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.LinearRegressionInterceptY;
            }
        }
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL896");
                return l.IsValid;
            }
        }
        /// <summary>
        /// The first instance is built from "AL896" and the second from link2Id, with both extend
        /// flags defaulting to false.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL896");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL897".
    /// </summary>
    public static class AL897
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.Length;
            }
        }
        /// <summary>
        /// XLength is read from a fresh SALink("AL897") on each access.
        /// </summary>
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.YLength;
            }            
        }
        /// <summary>
        /// StartPoint constructs SALink("AL897") per read and hands back its SAPoint as is.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL897");
            return l.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// Forwards dSlope unchanged to SALink("AL897").MinInterceptY.
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL897");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// The result comes from a new SALink("AL897") each time; callers should not assume later
        /// calls reuse it.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL897");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Builds SALink("AL897") and SALink(link2Id); extendLink1 affects the first and
        /// extendLink2 the second.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL897");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL898".
    /// </summary>
    public static class AL898
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.Length;
            }
        }
        /// <summary>
        /// XLength is read from its own SALink("AL898"), separate from the instance YLength uses.
        /// </summary>
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.YLength;
            }            
        }
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.MinY;
            }
        }
        /// <summary>
        /// MaxY builds a fresh SALink("AL898"); comparing it with MinY involves two instances.
        /// </summary>
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.MaxY;
            }
        }
        /// <summary>
        /// dSlope goes unchanged to SALink("AL898").MaxInterceptY, with no check here.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL898");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL898");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Each read constructs SALink("AL898") and returns its IsValid without storing it.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL898");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Example: AL898.HasIntersection("AL899", false, true) runs l1.HasIntersection(l2, false,
        /// true), extending only the "AL899" instance.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL898");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL899".
    /// </summary>
    public static class AL899
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.Slope;
            }
        }
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.Length;
            }
        }
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.XLength;
            }        
        }
        /// <summary>
        /// YLength comes from a fresh SALink("AL899") on each read.
        /// </summary>
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.YLength;
            }            
        }
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.StartPoint;
            }         
        }
        /// <summary>
        /// EndPoint builds its own SALink("AL899"), separate from StartPoint's instance.
        /// </summary>
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.MaxY;
            }
        }
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL899");
            return l.MaxInterceptY(dSlope);
        }
        /// <summary>
        /// MinInterceptY passes dSlope through unchanged to SALink("AL899").
        /// </summary>
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL899");
            return l.MinInterceptY(dSlope);
        }
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Validity is read from a new SALink("AL899") per call; nothing is cached on the class.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL899");
                return l.IsValid;
            }
        }
        /// <summary>
        /// Builds SALink("AL899") and SALink(link2Id) and forwards the flags in parameter order;
        /// any exception passes to the caller.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL899");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
    /// <summary>
    /// Members match AL890, with each SALink constructed from "AL900", the last id in this run of
    /// classes.
    /// </summary>
    public static class AL900
    {
        public static double Slope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.Slope;
            }
        }
        /// <summary>
        /// Returns Length from a fresh SALink("AL900"); repeated reads repeat the construction.
        /// </summary>
        public static double Length
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.Length;
            }
        }
        public static double XLength
        {
            get 
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.XLength;
            }        
        }
        public static double YLength
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.YLength;
            }            
        }
        /// <summary>
        /// StartPoint and EndPoint each construct SALink("AL900"), so reading both means two
        /// instances.
        /// </summary>
        public static WorkflowEngine.SAPoint StartPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.StartPoint;
            }         
        }
        public static WorkflowEngine.SAPoint EndPoint
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.EndPoint;
            }
        }
        public static double MinY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.MinY;
            }
        }
        public static double MaxY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.MaxY;
            }
        }
        /// <summary>
        /// dSlope goes unchanged to SALink("AL900").MaxInterceptY, which alone decides how unusual
        /// values are treated.
        /// </summary>
        public static double MaxInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL900");
            return l.MaxInterceptY(dSlope);
        }
        public static double MinInterceptY(double dSlope)
        {
            var l = new WorkflowEngine.SALink("AL900");
            return l.MinInterceptY(dSlope);
        }
        /// <summary>
        /// The regression slope and intercept come from separate SALink("AL900") instances.
        /// </summary>
        public static double LinearRegressionSlope
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.LinearRegressionSlope;
            }
        }
        public static double LinearRegressionInterceptY
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.LinearRegressionInterceptY;
            }
        }
        /// <summary>
        /// Each read builds SALink("AL900") and returns its IsValid; later calls do not reuse this
        /// instance.
        /// </summary>
        public static bool IsValid
        {
            get
            {
                var l = new WorkflowEngine.SALink("AL900");
                return l.IsValid;
            }
        }
        /// <summary>
        /// The first instance is always "AL900" and the second comes from link2Id unchanged.
        /// Example: AL900.HasIntersection("AL890") runs l1.HasIntersection(l2, false, false) using
        /// the default flags.
        /// </summary>
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)
        {
            var l1 = new WorkflowEngine.SALink("AL900");
            var l2 = new WorkflowEngine.SALink(link2Id);
            return l1.HasIntersection(l2, extendLink1, extendLink2);
        }
    }
}
