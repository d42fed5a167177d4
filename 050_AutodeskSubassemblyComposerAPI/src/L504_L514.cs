using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    // This file is auto-generated. It contains the API class wrappers for Links defined in the subassembly.
    // Do not edit.
    //
    // The generated classes provide easy access to the values of these objects.
    //

public static class L504
{
 public static double Slope
 {
   get
   {
     return new SALink("L504").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L504").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L504").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L504").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L504").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L504").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L504").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L504").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L504"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L504");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L504").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L504").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L504").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L504");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L505
{
 public static double Slope
 {
   get
   {
     return new SALink("L505").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L505").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L505").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L505").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L505").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L505").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L505").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L505").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L505"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L505");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L505").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L505").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L505").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L505");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L506
{
 public static double Slope
 {
   get
   {
     return new SALink("L506").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L506").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L506").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L506").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L506").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L506").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L506").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L506").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L506"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L506");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L506").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L506").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L506").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L506");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L507
{
 public static double Slope
 {
   get
   {
     return new SALink("L507").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L507").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L507").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L507").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L507").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L507").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L507").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L507").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L507"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L507");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L507").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L507").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L507").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L507");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L508
{
 public static double Slope
 {
   get
   {
     return new SALink("L508").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L508").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L508").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L508").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L508").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L508").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L508").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L508").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L508"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L508");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L508").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L508").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L508").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L508");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L509
{
 public static double Slope
 {
   get
   {
     return new SALink("L509").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L509").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L509").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L509").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L509").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L509").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L509").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L509").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L509"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L509");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L509").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L509").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L509").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L509");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L510
{
 public static double Slope
 {
   get
   {
     return new SALink("L510").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L510").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L510").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L510").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L510").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L510").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L510").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L510").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L510"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L510");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L510").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L510").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L510").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L510");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L511
{
 public static double Slope
 {
   get
   {
     return new SALink("L511").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L511").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L511").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L511").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L511").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L511").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L511").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L511").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L511"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L511");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L511").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L511").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L511").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L511");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L512
{
 public static double Slope
 {
   get
   {
     return new SALink("L512").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L512").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L512").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L512").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L512").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L512").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L512").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L512").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L512"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L512");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L512").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L512").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L512").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L512");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L513
{
 public static double Slope
 {
   get
   {
     return new SALink("L513").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L513").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L513").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L513").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L513").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L513").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L513").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L513").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L513"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L513");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L513").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L513").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L513").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L513");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}

public static class L514
{
 public static double Slope
 {
   get
   {
     return new SALink("L514").Slope; 
   }
 }
 public static double Length
 {
   get
   {
     return new SALink("L514").Length; 
   }
 }
 public static double XLength 
 {
   get 
   {
      return new SALink("L514").XLength;
   }
 }
 public static double YLength 
 {
   get 
   {
      return new SALink("L514").YLength;
   }
 }
 public static SAPoint StartPoint
 {
   get
   {
     return new SALink("L514").StartPoint;
   }
 }
 public static SAPoint EndPoint
 {
   get
   {
     return new SALink("L514").EndPoint;
   }
 }
 public static double  MinY
 {
     get
     {
        return new SALink("L514").MinY;
     }
 }
 public static double  MaxY
 {
   get
   {
        return new SALink("L514").MaxY;
   }
 }
 public static double MaxInterceptY(double dSlope)
 {
    SALink linign = new SALink("L514"); 
    return linign.MaxInterceptY(dSlope);
 }
 public static double MinInterceptY(double dSlope)
 {
    SALink linign = new SALink("L514");
    return linign.MinInterceptY(dSlope);
 }
 public static double LinearRegressionSlope
 {
    get
    {
       return new SALink("L514").LinearRegressionSlope;
    }
 }
 public static double LinearRegressionInterceptY
 {
    get
    {
       return new SALink("L514").LinearRegressionInterceptY;
    }
 }
 public static bool IsValid
 {
    get
    {
      return new SALink("L514").IsValid;
    }
 }
 public static bool HasIntersection(string link2Id, bool extendLink1=false, bool extendLink2=false)
 {
    SALink sLink1 = new SALink("L514");
    SALink sLink2 = new SALink(link2Id);
    return sLink1.HasIntersection(sLink2, extendLink1, extendLink2);
 }

}
}
