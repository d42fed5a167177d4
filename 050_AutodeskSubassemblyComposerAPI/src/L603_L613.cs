namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Static read access to segment L603. Every member builds a new SALink from the literal "L603"
    /// on each call and keeps no state, so reading StartPoint and then EndPoint means two separate
    /// lookups. The literal must match the class name, or this class reads another segment's data.
    /// </summary>
    public static class L603
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L603").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L603").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L603").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L603").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L603").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L603").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L603").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L603").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L603").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L603").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L603").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L603").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L603").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // This class's segment is always link1, so extendLink1 applies to L603 and extendLink2
            // applies to the segment named by link2Id.
            var link1 = new WorkflowEngine.SALink("L603");
            // link2Id is passed on unchanged with no check here, so a null, empty or unknown id
            // reaches SALink as given. Passing "L603" itself builds a second link for the same
            // segment.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Both flags default to false, so a plain call such as HasIntersection("L604") tests
            // the two segments without extending either one.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L604. Each member creates a new SALink from "L604" on every
    /// call and caches nothing, so consecutive reads are separate lookups. The literal must stay
    /// equal to the class name.
    /// </summary>
    public static class L604
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L604").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L604").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L604").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L604").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L604").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L604").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L604").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L604").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L604").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L604").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L604").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L604").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L604").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L604 is always link1 here, so extendLink1 belongs to it and extendLink2 to the
            // segment named by link2Id.
            var link1 = new WorkflowEngine.SALink("L604");
            // The id is forwarded without any null, empty or existence check.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // With the default false flags, neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L605. Every call builds a new SALink from "L605" and keeps
    /// nothing between calls. The literal must match the class name.
    /// </summary>
    public static class L605
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L605").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L605").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L605").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L605").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L605").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L605").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L605").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L605").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L605").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L605").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L605").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L605").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L605").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L605 is always link1, so extendLink1 refers to L605 and extendLink2 to the segment
            // named by link2Id.
            var link1 = new WorkflowEngine.SALink("L605");
            // link2Id is forwarded as given, with no validation in this method.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Swapping the two flag arguments changes which segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L606. Each member creates a new SALink from "L606" on every
    /// call, with no caching, so paired reads are separate lookups. The literal must equal the
    /// class name.
    /// </summary>
    public static class L606
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L606").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L606").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L606").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L606").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L606").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L606").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L606").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L606").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L606").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L606").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L606").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L606").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L606").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L606 is always link1, so extendLink1 applies to it.
            var link1 = new WorkflowEngine.SALink("L606");
            // link2Id is passed on without checks. Using "L606" compares the segment with a second
            // link to itself.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Both flags default to false, so neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L607. Every member builds a new SALink from "L607" on each
    /// call and stores nothing. The literal must match the class name.
    /// </summary>
    public static class L607
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L607").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L607").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L607").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L607").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L607").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L607").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L607").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L607").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L607").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L607").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L607").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L607").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L607").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L607 is always link1, so extendLink1 belongs to it and extendLink2 to the segment
            // named by link2Id.
            var link1 = new WorkflowEngine.SALink("L607");
            // link2Id is forwarded without a null, empty or existence check.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // With the default false flags, neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L608. Each call creates a new SALink from "L608" and keeps no
    /// state between calls. The literal must stay equal to the class name.
    /// </summary>
    public static class L608
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L608").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L608").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L608").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L608").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L608").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L608").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L608").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L608").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L608").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L608").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L608").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L608").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L608").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L608 is always link1, so extendLink1 refers to L608.
            var link1 = new WorkflowEngine.SALink("L608");
            // link2Id is passed on unchanged, with no validation here.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Swapping the flag arguments changes which segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L609. Every member builds a new SALink from "L609" on each
    /// call, with no caching. The literal must match the class name.
    /// </summary>
    public static class L609
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L609").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L609").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L609").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L609").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L609").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L609").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L609").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L609").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L609").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L609").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L609").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L609").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L609").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L609 is always link1, so extendLink1 applies to it and extendLink2 to the segment
            // named by link2Id.
            var link1 = new WorkflowEngine.SALink("L609");
            // link2Id is forwarded as given. Passing "L609" builds a second link for the same
            // segment.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Both flags default to false, so neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L610. Each member creates a new SALink from "L610" on every
    /// call and stores nothing. The literal must equal the class name.
    /// </summary>
    public static class L610
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L610").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L610").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L610").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L610").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L610").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L610").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L610").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L610").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L610").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L610").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L610").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L610").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L610").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L610 is always link1, so extendLink1 refers to L610.
            var link1 = new WorkflowEngine.SALink("L610");
            // link2Id is forwarded without a null, empty or existence check.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // With the default false flags, neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L611. Every call builds a new SALink from "L611" and keeps
    /// nothing between calls. The literal must match the class name.
    /// </summary>
    public static class L611
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L611").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L611").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L611").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L611").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L611").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L611").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L611").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L611").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L611").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L611").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L611").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L611").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L611").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L611 is always link1, so extendLink1 applies to it and extendLink2 to the segment
            // named by link2Id.
            var link1 = new WorkflowEngine.SALink("L611");
            // link2Id is passed on unchanged, with no validation here.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Swapping the flag arguments changes which segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L612. Each member creates a new SALink from "L612" on every
    /// call, with no caching. The literal must stay equal to the class name.
    /// </summary>
    public static class L612
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L612").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L612").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L612").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L612").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L612").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L612").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L612").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L612").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L612").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L612").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L612").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L612").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L612").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L612 is always link1, so extendLink1 refers to L612.
            var link1 = new WorkflowEngine.SALink("L612");
            // link2Id is forwarded as given. Passing "L612" compares the segment with a second
            // link to itself.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // Both flags default to false, so neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

    /// <summary>
    /// Static read access to segment L613. Every member builds a new SALink from "L613" on each
    /// call and stores nothing, so paired reads are separate lookups. The literal must match the
    /// class name.
    /// </summary>
    public static class L613
    {
        // New property signature wrapper for element Slope
        public static double Slope { get => new WorkflowEngine.SALink("L613").Slope; }
        // New property signature wrapper for element Length
        public static double Length { get => new WorkflowEngine.SALink("L613").Length; }
        // New property signature wrapper for element XLength
        public static double XLength { get => new WorkflowEngine.SALink("L613").XLength; }
        // New property signature wrapper for element YLength
        public static double YLength { get => new WorkflowEngine.SALink("L613").YLength; }
        // New property signature wrapper for element StartPoint
        public static WorkflowEngine.SAPoint StartPoint { get => new WorkflowEngine.SALink("L613").StartPoint; }
        // New property signature wrapper for element EndPoint
        public static WorkflowEngine.SAPoint EndPoint { get => new WorkflowEngine.SALink("L613").EndPoint; }
        // New property signature wrapper for element MinY
        public static double MinY { get => new WorkflowEngine.SALink("L613").MinY; }
        // New property signature wrapper for element MaxY
        public static double MaxY { get => new WorkflowEngine.SALink("L613").MaxY; }
        // New method signature wrapper for element MaxInterceptY
        public static double MaxInterceptY(double dSlope) { return new WorkflowEngine.SALink("L613").MaxInterceptY(dSlope); }
        // New method signature wrapper for element MinInterceptY
        public static double MinInterceptY(double dSlope) { return new WorkflowEngine.SALink("L613").MinInterceptY(dSlope); }
        // New property signature wrapper for element LinearRegressionSlope
        public static double LinearRegressionSlope { get => new WorkflowEngine.SALink("L613").LinearRegressionSlope; }
        // New property signature wrapper for element LinearRegressionInterceptY
        public static double LinearRegressionInterceptY { get => new WorkflowEngine.SALink("L613").LinearRegressionInterceptY; }
        // New property signature wrapper for element IsValid
        public static bool IsValid { get => new WorkflowEngine.SALink("L613").IsValid; }
        // New method signature wrapper for element HasIntersection
        public static bool HasIntersection(string link2Id, bool extendLink1 = false, bool extendLink2 = false)     {
            // L613 is always link1, so extendLink1 applies to it and extendLink2 to the segment
            // named by link2Id.
            var link1 = new WorkflowEngine.SALink("L613");
            // link2Id is forwarded without a null, empty or existence check.
            var link2 = new WorkflowEngine.SALink(link2Id);
            // With the default false flags, neither segment is extended.
            return link1.HasIntersection(link2, extendLink1, extendLink2);
        }

    }

}
