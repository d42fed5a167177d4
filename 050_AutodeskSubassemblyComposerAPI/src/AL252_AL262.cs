/*
 * Eleven static classes, AL252 through AL262, give script code fixed-name access to one link each.
 * Every member builds a new WorkflowEngine.SALink from the class's own id literal and returns one
 * property or method result from it. The classes hold no fields, so nothing is cached between
 * calls. Consistency between two reads depends entirely on SALink. The classes differ only in the
 * id string, so each one exposes the same fourteen members.
 */
namespace Autodesk.SubassemblyComposer.API
{
   /// <summary>
   /// The id "AL252" is written out separately in each of the fourteen members. Renaming the link
   /// therefore means editing all fourteen literals, and any one left behind would quietly read a
   /// different link.
   /// </summary>
   public static class AL252
   {
      /// <summary>
      /// Because this is an expression-bodied property, the SALink is built on every read, not once
      /// when the type loads. Each read reflects whatever SALink reports at that moment.
      /// </summary>
      public static double Slope => new WorkflowEngine.SALink("AL252").Slope;
      public static double Length => new WorkflowEngine.SALink("AL252").Length;
      public static double XLength => new WorkflowEngine.SALink("AL252").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL252").YLength;
      /// <summary>
      /// Reading StartPoint and then EndPoint builds two separate SALink objects, one per property.
      /// The pair is not taken from a single instance.
      /// </summary>
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL252").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL252").EndPoint;
      /// <summary>
      /// This class's link is always the first operand and the caller's id is always the second.
      /// extendLink1 applies to "AL252" and extendLink2 to link2Id. Both flags default to false, so
      /// HasIntersection("AL253") passes (false, false).
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL252");
         // link2Id is passed to the SALink constructor unchanged. Any check on an unknown or null
         // id happens there, not here.
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL252").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL252").MaxY;
      /// <summary>
      /// dSlope goes straight through to SALink.MaxInterceptY with no conversion or range check.
      /// </summary>
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL252").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL252").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL252").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL252").LinearRegressionInterceptY;
      /// <summary>
      /// IsValid builds its own SALink, just like every other member. Testing IsValid before
      /// reading Slope uses two separate lookups, not one shared object.
      /// </summary>
      public static bool IsValid => new WorkflowEngine.SALink("AL252").IsValid;
   }
   /// <summary>
   /// AL253 has the same layout as AL252 with the id "AL253". Because the member set is identical,
   /// switching a script to another link only needs the class name changed.
   /// </summary>
   public static class AL253
   {
      public static double Slope => new WorkflowEngine.SALink("AL253").Slope;
      public static double Length => new WorkflowEngine.SALink("AL253").Length;
      public static double XLength => new WorkflowEngine.SALink("AL253").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL253").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL253").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL253").EndPoint;
      /// <summary>
      /// Here "AL253" is link1. A call such as AL253.HasIntersection("AL252") reverses the operand
      /// order of AL252.HasIntersection("AL253"), and the two extend flags then apply to the
      /// opposite links.
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL253");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL253").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL253").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL253").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL253").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL253").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL253").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL253").IsValid;
   }
   /// <summary>
   /// AL254 has the same fourteen forwarding members, each bound to the id "AL254".
   /// </summary>
   public static class AL254
   {
      public static double Slope => new WorkflowEngine.SALink("AL254").Slope;
      public static double Length => new WorkflowEngine.SALink("AL254").Length;
      /// <summary>
      /// XLength and YLength each build their own SALink, so reading both makes two constructions.
      /// </summary>
      public static double XLength => new WorkflowEngine.SALink("AL254").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL254").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL254").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL254").EndPoint;
      /// <summary>
      /// The first argument is never checked against this class's id. Passing "AL254" makes link1
      /// and link2 two separate SALink objects built from the same string, and SALink decides the
      /// result.
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL254");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL254").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL254").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL254").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL254").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL254").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL254").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL254").IsValid;
   }
   /// <summary>
   /// AL255 forwards to SALink("AL255") in the same way as the classes above.
   /// </summary>
   public static class AL255
   {
      public static double Slope => new WorkflowEngine.SALink("AL255").Slope;
      public static double Length => new WorkflowEngine.SALink("AL255").Length;
      public static double XLength => new WorkflowEngine.SALink("AL255").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL255").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL255").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL255").EndPoint;
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL255");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      /// <summary>
      /// MinY and MaxY are read through separate SALink objects. A caller that computes MaxY - MinY
      /// builds two links.
      /// </summary>
      public static double MinY => new WorkflowEngine.SALink("AL255").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL255").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL255").MaxInterceptY(dSlope);
      }
      /// <summary>
      /// MinInterceptY takes the same single slope argument as MaxInterceptY and forwards it
      /// unchanged to the fresh SALink("AL255").
      /// </summary>
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL255").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL255").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL255").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL255").IsValid;
   }
   /// <summary>
   /// AL256 follows the same pattern, with every member bound to the id "AL256".
   /// </summary>
   public static class AL256
   {
      public static double Slope => new WorkflowEngine.SALink("AL256").Slope;
      public static double Length => new WorkflowEngine.SALink("AL256").Length;
      public static double XLength => new WorkflowEngine.SALink("AL256").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL256").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL256").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL256").EndPoint;
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL256");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL256").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL256").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL256").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL256").MinInterceptY(dSlope);
      }
      /// <summary>
      /// LinearRegressionSlope and LinearRegressionInterceptY come from two different SALink
      /// instances. A caller rebuilding a line as y = slope * x + intercept makes two
      /// constructions.
      /// </summary>
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL256").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL256").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL256").IsValid;
   }
   /// <summary>
   /// AL257 follows the same pattern, with every member bound to the id "AL257".
   /// </summary>
   public static class AL257
   {
      public static double Slope => new WorkflowEngine.SALink("AL257").Slope;
      public static double Length => new WorkflowEngine.SALink("AL257").Length;
      public static double XLength => new WorkflowEngine.SALink("AL257").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL257").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL257").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL257").EndPoint;
      /// <summary>
      /// In C#, optional parameter defaults are copied into each call site at compile time. If the
      /// false defaults here are changed, callers that leave out the flags keep the old values
      /// until they are recompiled.
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL257");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL257").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL257").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL257").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL257").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL257").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL257").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL257").IsValid;
   }
   /// <summary>
   /// AL258 follows the same pattern, with every member bound to the id "AL258".
   /// </summary>
   public static class AL258
   {
      public static double Slope => new WorkflowEngine.SALink("AL258").Slope;
      public static double Length => new WorkflowEngine.SALink("AL258").Length;
      public static double XLength => new WorkflowEngine.SALink("AL258").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL258").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL258").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL258").EndPoint;
      /// <summary>
      /// Named arguments can set just the second flag, as in HasIntersection("AL259", extendLink2:
      /// true). That extends only the other link and leaves "AL258" at its own length.
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL258");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL258").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL258").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         // The result is whatever SALink.MaxInterceptY returns for "AL258" at the given slope.
         // This wrapper adds no clamping or caching.
         return new WorkflowEngine.SALink("AL258").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL258").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL258").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL258").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL258").IsValid;
   }
   /// <summary>
   /// AL259 follows the same pattern, with every member bound to the id "AL259".
   /// </summary>
   public static class AL259
   {
      public static double Slope => new WorkflowEngine.SALink("AL259").Slope;
      public static double Length => new WorkflowEngine.SALink("AL259").Length;
      public static double XLength => new WorkflowEngine.SALink("AL259").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL259").YLength;
      /// <summary>
      /// StartPoint returns the WorkflowEngine.SAPoint type unchanged. Code that reads coordinates
      /// from it uses that type's members, not anything defined here.
      /// </summary>
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL259").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL259").EndPoint;
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         // link1 is always rebuilt from the literal, so one call constructs two SALink objects:
         // the first for "AL259" and the second for the caller's id.
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL259");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL259").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL259").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL259").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL259").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL259").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL259").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL259").IsValid;
   }
   /// <summary>
   /// AL260 follows the same pattern, with every member bound to the id "AL260".
   /// </summary>
   public static class AL260
   {
      public static double Slope => new WorkflowEngine.SALink("AL260").Slope;
      public static double Length => new WorkflowEngine.SALink("AL260").Length;
      public static double XLength => new WorkflowEngine.SALink("AL260").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL260").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL260").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL260").EndPoint;
      /// <summary>
      /// Both SALink objects are created before the test runs, in the order link1 then link2. Any
      /// constructor side effects follow that order.
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL260");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL260").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL260").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL260").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL260").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL260").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL260").LinearRegressionInterceptY;
      /// <summary>
      /// IsValid reports whatever SALink("AL260").IsValid returns. This class has no fallback for a
      /// link that is not valid, and the other members still construct and read SALink regardless.
      /// </summary>
      public static bool IsValid => new WorkflowEngine.SALink("AL260").IsValid;
   }
   /// <summary>
   /// AL261 follows the same pattern, with every member bound to the id "AL261".
   /// </summary>
   public static class AL261
   {
      public static double Slope => new WorkflowEngine.SALink("AL261").Slope;
      public static double Length => new WorkflowEngine.SALink("AL261").Length;
      public static double XLength => new WorkflowEngine.SALink("AL261").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL261").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL261").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL261").EndPoint;
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL261");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      /// <summary>
      /// MinY and MaxY here return doubles straight from a new SALink("AL261"), with no ordering
      /// check between them.
      /// </summary>
      public static double MinY => new WorkflowEngine.SALink("AL261").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL261").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL261").MaxInterceptY(dSlope);
      }
      /// <summary>
      /// A slope of zero is forwarded like any other value. The class does no special-case handling
      /// for flat or steep slopes.
      /// </summary>
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL261").MinInterceptY(dSlope);
      }
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL261").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL261").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL261").IsValid;
   }
   /// <summary>
   /// AL262 is the last class in the run and follows the same pattern, bound to the id "AL262".
   /// Adding a link further on means copying a whole class and replacing all fourteen literals.
   /// </summary>
   public static class AL262
   {
      public static double Slope => new WorkflowEngine.SALink("AL262").Slope;
      public static double Length => new WorkflowEngine.SALink("AL262").Length;
      public static double XLength => new WorkflowEngine.SALink("AL262").XLength;
      public static double YLength => new WorkflowEngine.SALink("AL262").YLength;
      public static WorkflowEngine.SAPoint StartPoint => new WorkflowEngine.SALink("AL262").StartPoint;
      public static WorkflowEngine.SAPoint EndPoint => new WorkflowEngine.SALink("AL262").EndPoint;
      /// <summary>
      /// As in every other class, the extend flags map positionally. extendLink1 always refers to
      /// "AL262", and extendLink2 to whatever id the caller passes.
      /// </summary>
      public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
      {
         WorkflowEngine.SALink link1 = new WorkflowEngine.SALink("AL262");
         WorkflowEngine.SALink link2 = new WorkflowEngine.SALink(link2Id);
         return link1.HasIntersection(link2, extendLink1, extendLink2);
      }
      public static double MinY => new WorkflowEngine.SALink("AL262").MinY;
      public static double MaxY => new WorkflowEngine.SALink("AL262").MaxY;
      public static double MaxInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL262").MaxInterceptY(dSlope);
      }
      public static double MinInterceptY(double dSlope)
      {
         return new WorkflowEngine.SALink("AL262").MinInterceptY(dSlope);
      }
      /// <summary>
      /// This regression slope comes from its own SALink("AL262"). It is not derived from Slope,
      /// StartPoint or EndPoint in this class.
      /// </summary>
      public static double LinearRegressionSlope => new WorkflowEngine.SALink("AL262").LinearRegressionSlope;
      public static double LinearRegressionInterceptY => new WorkflowEngine.SALink("AL262").LinearRegressionInterceptY;
      public static bool IsValid => new WorkflowEngine.SALink("AL262").IsValid;
   } // 252-262
}
