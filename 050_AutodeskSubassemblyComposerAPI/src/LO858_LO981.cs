/*
 * Gives named access to loop end points: each static class, from LO858 through LO981, has one
 * read-only EndPoint property whose getter builds an SALoop from the class's own name as a string
 * and returns that loop's EndPoint. No class holds fields or shared state. A read depends only on
 * the string literal in that getter and on what SALoop does with it at the moment of the call.
 * Callers can read any of these properties in any order without first calling anything in this
 * file.
 */
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// A static class cannot be instantiated and has no fields here, so the EndPoint getter is its
    /// whole behaviour and it stores nothing between reads.
    /// </summary>
    public static class LO858
    {
        /// <summary>
        /// A read-only static property with a getter and no setter, so callers name the class and
        /// read the point, as in LO858.EndPoint, and cannot assign to it.
        /// </summary>
        public static SAPoint EndPoint
        {
            get
            {
                // The literal matches the class name, and it is the only input the getter has. If
                // a class is copied to add another, the class name and this literal must change
                // together. Otherwise the new class silently returns the end point of the loop
                // named by the old literal.
                SALoop loop = new SALoop("LO858");
                // The result is whatever SALoop.EndPoint yields, with no null check or conversion
                // here, so any null or exception from SALoop reaches the caller unchanged. The
                // local loop goes out of scope after the return, and only the returned point
                // leaves the getter.
                return loop.EndPoint;
            }
        }
    }
    /// <summary>
    /// Same shape as LO858, keyed by "LO859". The classes differ only in their names and the
    /// literal each passes to SALoop.
    /// </summary>
    public static class LO859
    {
        public static SAPoint EndPoint
        {
            get
            {
                // A new SALoop is built on every read and none is cached, so two reads of
                // LO859.EndPoint come from two separate SALoop objects. If SALoop reads live data,
                // the second read can return a different point.
                SALoop loop = new SALoop("LO859");
                return loop.EndPoint;
            }
        }
    }
    public static class LO860
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO860");
                return loop.EndPoint;
            }
        }
    }
    public static class LO861
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO861");
                return loop.EndPoint;
            }
        }
    }
    public static class LO862
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO862");
                return loop.EndPoint;
            }
        }
    }
    public static class LO863
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO863");
                return loop.EndPoint;
            }
        }
    }
    public static class LO864
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO864");
                return loop.EndPoint;
            }
        }
    }
    public static class LO865
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO865");
                return loop.EndPoint;
            }
        }
    }
    public static class LO866
    {
        public static SAPoint EndPoint
        {
            get
            {
                // For example, reading LO866.EndPoint runs this getter, constructs
                // SALoop("LO866"), reads its EndPoint property, and hands that value back to the
                // caller.
                SALoop loop = new SALoop("LO866");
                return loop.EndPoint;
            }
        }
    }
    public static class LO867
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO867");
                return loop.EndPoint;
            }
        }
    }
    public static class LO868
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO868");
                return loop.EndPoint;
            }
        }
    }
    public static class LO869
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO869");
                return loop.EndPoint;
            }
        }
    }
    public static class LO870
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO870");
                return loop.EndPoint;
            }
        }
    }
    public static class LO871
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO871");
                return loop.EndPoint;
            }
        }
    }
    public static class LO872
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO872");
                return loop.EndPoint;
            }
        }
    }
    public static class LO873
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO873");
                return loop.EndPoint;
            }
        }
    }
    public static class LO874
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO874");
                return loop.EndPoint;
            }
        }
    }
    public static class LO875
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO875");
                return loop.EndPoint;
            }
        }
    }
    public static class LO876
    {
        public static SAPoint EndPoint
        {
            get
            {
                // Nothing here catches exceptions, so a failure in the SALoop constructor or in
                // its EndPoint getter surfaces at the caller's property read.
                SALoop loop = new SALoop("LO876");
                return loop.EndPoint;
            }
        }
    }
    public static class LO877
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO877");
                return loop.EndPoint;
            }
        }
    }
    public static class LO878
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO878");
                return loop.EndPoint;
            }
        }
    }
    public static class LO879
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO879");
                return loop.EndPoint;
            }
        }
    }
    public static class LO880
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO880");
                return loop.EndPoint;
            }
        }
    }
    public static class LO881
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO881");
                return loop.EndPoint;
            }
        }
    }
    public static class LO882
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO882");
                return loop.EndPoint;
            }
        }
    }
    public static class LO883
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO883");
                return loop.EndPoint;
            }
        }
    }
    public static class LO884
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO884");
                return loop.EndPoint;
            }
        }
    }
    public static class LO885
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO885");
                return loop.EndPoint;
            }
        }
    }
    public static class LO886
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO886");
                return loop.EndPoint;
            }
        }
    }
    public static class LO887
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO887");
                return loop.EndPoint;
            }
        }
    }
    public static class LO888
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO888");
                return loop.EndPoint;
            }
        }
    }
    public static class LO889
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO889");
                return loop.EndPoint;
            }
        }
    }
    public static class LO890
    {
        public static SAPoint EndPoint
        {
            get
            {
                // The getter takes no arguments and keeps no state, so LO890.EndPoint has no
                // ordering requirement relative to any other property in this file.
                SALoop loop = new SALoop("LO890");
                return loop.EndPoint;
            }
        }
    }
    public static class LO891
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO891");
                return loop.EndPoint;
            }
        }
    }
    public static class LO892
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO892");
                return loop.EndPoint;
            }
        }
    }
    public static class LO893
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO893");
                return loop.EndPoint;
            }
        }
    }
    public static class LO894
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO894");
                return loop.EndPoint;
            }
        }
    }
    public static class LO895
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO895");
                return loop.EndPoint;
            }
        }
    }
    public static class LO896
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO896");
                return loop.EndPoint;
            }
        }
    }
    public static class LO897
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO897");
                return loop.EndPoint;
            }
        }
    }
    public static class LO898
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO898");
                return loop.EndPoint;
            }
        }
    }
    public static class LO899
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO899");
                return loop.EndPoint;
            }
        }
    }
    public static class LO900
    {
        public static SAPoint EndPoint
        {
            get
            {
                // The literal is a hard-coded constant and is not computed from the type, so
                // renaming this class with a refactoring tool leaves "LO900" unchanged unless it
                // is edited by hand.
                SALoop loop = new SALoop("LO900");
                return loop.EndPoint;
            }
        }
    }
    public static class LO901
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO901");
                return loop.EndPoint;
            }
        }
    }
    public static class LO902
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO902");
                return loop.EndPoint;
            }
        }
    }
    public static class LO903
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO903");
                return loop.EndPoint;
            }
        }
    }
    public static class LO904
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO904");
                return loop.EndPoint;
            }
        }
    }
    public static class LO905
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO905");
                return loop.EndPoint;
            }
        }
    }
    public static class LO906
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO906");
                return loop.EndPoint;
            }
        }
    }
    public static class LO907
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO907");
                return loop.EndPoint;
            }
        }
    }
    public static class LO908
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO908");
                return loop.EndPoint;
            }
        }
    }
    public static class LO909
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO909");
                return loop.EndPoint;
            }
        }
    }
    public static class LO910
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO910");
                return loop.EndPoint;
            }
        }
    }
    public static class LO911
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO911");
                return loop.EndPoint;
            }
        }
    }
    public static class LO912
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO912");
                return loop.EndPoint;
            }
        }
    }
    public static class LO913
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO913");
                return loop.EndPoint;
            }
        }
    }
    public static class LO914
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO914");
                return loop.EndPoint;
            }
        }
    }
    public static class LO915
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO915");
                // Every read pays for one SALoop construction, so a caller that needs the same
                // point several times in one step can read it once and keep the returned value.
                return loop.EndPoint;
            }
        }
    }
    public static class LO916
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO916");
                return loop.EndPoint;
            }
        }
    }
    public static class LO917
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO917");
                return loop.EndPoint;
            }
        }
    }
    public static class LO918
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO918");
                return loop.EndPoint;
            }
        }
    }
    public static class LO919
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO919");
                return loop.EndPoint;
            }
        }
    }
    public static class LO920
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO920");
                return loop.EndPoint;
            }
        }
    }
    public static class LO921
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO921");
                return loop.EndPoint;
            }
        }
    }
    public static class LO922
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO922");
                return loop.EndPoint;
            }
        }
    }
    public static class LO923
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO923");
                return loop.EndPoint;
            }
        }
    }
    public static class LO924
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO924");
                return loop.EndPoint;
            }
        }
    }
    public static class LO925
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO925");
                return loop.EndPoint;
            }
        }
    }
    public static class LO926
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO926");
                return loop.EndPoint;
            }
        }
    }
    public static class LO927
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO927");
                return loop.EndPoint;
            }
        }
    }
    public static class LO928
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO928");
                return loop.EndPoint;
            }
        }
    }
    public static class LO929
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO929");
                return loop.EndPoint;
            }
        }
    }
    public static class LO930
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO930");
                return loop.EndPoint;
            }
        }
    }
    public static class LO931
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO931");
                return loop.EndPoint;
            }
        }
    }
    public static class LO932
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO932");
                return loop.EndPoint;
            }
        }
    }
    public static class LO933
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO933");
                return loop.EndPoint;
            }
        }
    }
    public static class LO934
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO934");
                return loop.EndPoint;
            }
        }
    }
    public static class LO935
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO935");
                return loop.EndPoint;
            }
        }
    }
    public static class LO936
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO936");
                return loop.EndPoint;
            }
        }
    }
    public static class LO937
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO937");
                return loop.EndPoint;
            }
        }
    }
    public static class LO938
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO938");
                return loop.EndPoint;
            }
        }
    }
    public static class LO939
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO939");
                return loop.EndPoint;
            }
        }
    }
    public static class LO940
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO940");
                return loop.EndPoint;
            }
        }
    }
    public static class LO941
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO941");
                return loop.EndPoint;
            }
        }
    }
    public static class LO942
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO942");
                return loop.EndPoint;
            }
        }
    }
    public static class LO943
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO943");
                return loop.EndPoint;
            }
        }
    }
    public static class LO944
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO944");
                return loop.EndPoint;
            }
        }
    }
    public static class LO945
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO945");
                return loop.EndPoint;
            }
        }
    }
    public static class LO946
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO946");
                return loop.EndPoint;
            }
        }
    }
    public static class LO947
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO947");
                return loop.EndPoint;
            }
        }
    }
    public static class LO948
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO948");
                return loop.EndPoint;
            }
        }
    }
    public static class LO949
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO949");
                return loop.EndPoint;
            }
        }
    }
    public static class LO950
    {
        public static SAPoint EndPoint
        {
            get
            {
                // As with every class in this file, the getter never writes to the loop it
                // creates. It reads EndPoint once and drops the SALoop object.
                SALoop loop = new SALoop("LO950");
                return loop.EndPoint;
            }
        }
    }
    public static class LO951
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO951");
                return loop.EndPoint;
            }
        }
    }
    public static class LO952
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO952");
                return loop.EndPoint;
            }
        }
    }
    public static class LO953
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO953");
                return loop.EndPoint;
            }
        }
    }
    public static class LO954
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO954");
                return loop.EndPoint;
            }
        }
    }
    public static class LO955
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO955");
                return loop.EndPoint;
            }
        }
    }
    public static class LO956
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO956");
                return loop.EndPoint;
            }
        }
    }
    public static class LO957
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO957");
                return loop.EndPoint;
            }
        }
    }
    public static class LO958
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO958");
                return loop.EndPoint;
            }
        }
    }
    public static class LO959
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO959");
                return loop.EndPoint;
            }
        }
    }
    public static class LO960
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO960");
                return loop.EndPoint;
            }
        }
    }
    public static class LO961
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO961");
                return loop.EndPoint;
            }
        }
    }
    public static class LO962
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO962");
                return loop.EndPoint;
            }
        }
    }
    public static class LO963
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO963");
                return loop.EndPoint;
            }
        }
    }
    public static class LO964
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO964");
                return loop.EndPoint;
            }
        }
    }
    public static class LO965
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO965");
                return loop.EndPoint;
            }
        }
    }
    public static class LO966
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO966");
                return loop.EndPoint;
            }
        }
    }
    public static class LO967
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO967");
                return loop.EndPoint;
            }
        }
    }
    public static class LO968
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO968");
                return loop.EndPoint;
            }
        }
    }
    public static class LO969
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO969");
                return loop.EndPoint;
            }
        }
    }
    public static class LO970
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO970");
                return loop.EndPoint;
            }
        }
    }
    public static class LO971
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO971");
                return loop.EndPoint;
            }
        }
    }
    public static class LO972
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO972");
                return loop.EndPoint;
            }
        }
    }
    public static class LO973
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO973");
                return loop.EndPoint;
            }
        }
    }
    public static class LO974
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO974");
                return loop.EndPoint;
            }
        }
    }
    public static class LO975
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO975");
                // To check which loop a class resolves, compare this literal with the class name.
                // Here both are LO975, so LO975.EndPoint yields SALoop("LO975").EndPoint.
                return loop.EndPoint;
            }
        }
    }
    public static class LO976
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO976");
                return loop.EndPoint;
            }
        }
    }
    public static class LO977
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO977");
                return loop.EndPoint;
            }
        }
    }
    public static class LO978
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO978");
                return loop.EndPoint;
            }
        }
    }
    public static class LO979
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO979");
                return loop.EndPoint;
            }
        }
    }
    public static class LO980
    {
        public static SAPoint EndPoint
        {
            get
            {
                SALoop loop = new SALoop("LO980");
                return loop.EndPoint;
            }
        }
    }
    /// <summary>
    /// LO981 is the highest-numbered class in this file and follows the same pattern as the rest. A
    /// further class would need its own name used both as the class name and as the literal passed
    /// to SALoop.
    /// </summary>
    public static class LO981
    {
        public static SAPoint EndPoint
        {
            get
            {
                // The literal "LO981" and the class name agree. The returned point is whatever
                // SALoop reports for that name when the property is read.
                SALoop loop = new SALoop("LO981");
                return loop.EndPoint;
            }
        }
    }
}
