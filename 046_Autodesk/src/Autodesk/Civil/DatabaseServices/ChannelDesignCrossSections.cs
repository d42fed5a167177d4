/*
 * Wraps native channel cross-section data in managed objects of four shapes: trapezoidal,
 * triangular, rectangular and custom. ChannelDesignCrossSectionFactory reads the native type tag
 * through Module1 and builds the matching sealed subclass over the same pointer. Each subclass
 * casts the base GetImpObj pointer to its own native data type and hands it to a Module1 getter
 * for each dimension. Every getter calls GC.KeepAlive after the native call, so the wrapper cannot
 * be collected or finalized while native code is still using its pointer.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;


namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// The ChannelDesignCrossSection class.
    /// </summary>
    public abstract partial class ChannelDesignCrossSection : DisposableWrapper
    {
        /// <summary>
        /// Gets the cross-section type. 
        /// </summary>
        /// <value>The cross-section type.</value>
        public unsafe CrossSectionType CrossSectionType
        {
            get
            {
                // Reads the type tag through the base data pointer, so this works on every
                // subclass.
                DrainageChannel.CrossSectionType type = Module1.GetCrossSectionDataType(this.GetImpObj());
                GC.KeepAlive(this);
                // The cast maps by underlying numeric value, so DrainageChannel.CrossSectionType
                // and the public CrossSectionType must keep the same value for each member.
                return (Autodesk.Civil.DatabaseServices.CrossSectionType)type;
            }
        }

        /// <summary>
        /// GetImpObj - implementation
        /// </summary>
        public unsafe AeccChannelDesignCrossSectionData* GetImpObj()
        {
            // No null check is made here; a zero handle yields a null pointer, which the Module1
            // getters then receive as it is.
            void* unwrapped = this.UnmanagedObject.ToPointer();
            // Keeps this wrapper reachable only until the handle has been read; callers that use
            // the returned pointer afterwards need their own GC.KeepAlive, as the property getters
            // have.
            GC.KeepAlive(this);
            return (AeccChannelDesignCrossSectionData*)unwrapped;
        }
    }

    /// <summary>
    /// The ChannelDesignCrossSectionTrapezoidal class.
    /// </summary>
    public sealed unsafe class ChannelDesignCrossSectionTrapezoidal : ChannelDesignCrossSection
    {
        /// <summary>
        /// Gets the bottom width.
        /// </summary>
        /// <value>The bottom width.</value>
        public unsafe double BottomWidth
        {
            get
            {
                // GetImpObj_Trapezoidal only reinterprets the base pointer with no type check, so
                // this relies on the factory having chosen this class from the native tag.
                double var = Module1.GetTrapezoidalBottom(GetImpObj_Trapezoidal());
                GC.KeepAlive(this);
                return var;
            }
        }

        /// <summary>
        /// Gets the side slope.
        /// </summary>
        /// <value>The side slope.</value>
        public unsafe double SideSlope
        {
            get
            {
                // Casting GetImpObj directly yields the same pointer that GetImpObj_Trapezoidal
                // returns.
                double var = Module1.GetTrapezoidalSlope((AeccChannelDesignCrossSectionDataTrapezoidal*)GetImpObj());
                GC.KeepAlive(this);
                return var;
            }
        }

        /// <summary>
        /// Gets the depth.
        /// </summary>
        /// <value>The depth.</value>
        public unsafe double Depth
        {
            get
            {
                double var = Module1.GetTrapezoidalDepth(GetImpObj_Trapezoidal());
                GC.KeepAlive(this);
                return var;
            }
        }

        /// <summary>
        /// The typed pointer is upcast to the base data type, and autoDelete goes to the base
        /// constructor unchanged; each subclass constructor does the same.
        /// </summary>
        internal ChannelDesignCrossSectionTrapezoidal(AeccChannelDesignCrossSectionDataTrapezoidal* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((AeccChannelDesignCrossSectionData*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AeccChannelDesignCrossSectionDataTrapezoidal* GetImpObj_Trapezoidal()
        {
            return (AeccChannelDesignCrossSectionDataTrapezoidal*)this.GetImpObj();
        }
    }

    /// <summary>
    /// The ChannelDesignCrossSectionRectangular class.
    /// </summary>
    public sealed unsafe class ChannelDesignCrossSectionRectangular : ChannelDesignCrossSection
    {
        /// <summary>
        /// Gets the Width.
        /// </summary>
        /// <value>The Width.</value>
        public unsafe double Width
        {
            get
            {
                double var = Module1.GetRectangularWidth(GetImpObj_Rectangular());
                GC.KeepAlive(this);
                return var;
            }
        }

        /// <summary>
        /// Gets the Height.
        /// </summary>
        /// <value>The Height.</value>
        public unsafe double Height
        {
            get
            {
                // Height is read through the native rectangular depth getter.
                double var = Module1.GetRectangularDepth(GetImpObj_Rectangular());
                GC.KeepAlive(this);
                return var;
            }
        }

        internal ChannelDesignCrossSectionRectangular(AeccChannelDesignCrossSectionDataRectangular* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((AeccChannelDesignCrossSectionData*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AeccChannelDesignCrossSectionDataRectangular* GetImpObj_Rectangular()
        {
            return (AeccChannelDesignCrossSectionDataRectangular*)this.GetImpObj();
        }
    }

    /// <summary>
    /// The ChannelDesignCrossSectionTriangular class.
    /// </summary>
    public sealed unsafe class ChannelDesignCrossSectionTriangular : ChannelDesignCrossSection
    {
        /// <summary>
        /// Gets the Height.
        /// </summary>
        /// <value>The Height.</value>
        public unsafe double Height
        {
            get
            {
                double var = Module1.GetTriangularDepth(GetImpObj_Triangular());
                GC.KeepAlive(this);
                return var;
            }
        }

        /// <summary>
        /// Gets the side slope.
        /// </summary>
        /// <value>The side slope.</value>
        public unsafe double SideSlope
        {
            get
            {
                double var = Module1.GetTriangularSlope(GetImpObj_Triangular());
                GC.KeepAlive(this);
                return var;
            }
        }

        /// <summary>
        /// Gets the Side.
        /// </summary>
        /// <value>The Side.</value>
        public unsafe CrossSectionTriangularSide Side
        {
            get
            {
                DrainageChannel.CrossSectionTriangularSide type = Module1.GetTriangularSide(GetImpObj_Triangular());
                GC.KeepAlive(this);
                // Same value-based enum cast as CrossSectionType:
                // DrainageChannel.CrossSectionTriangularSide and the public enum must keep
                // matching values.
                return (Autodesk.Civil.DatabaseServices.CrossSectionTriangularSide)type;
            }
        }

        internal unsafe ChannelDesignCrossSectionTriangular(AeccChannelDesignCrossSectionDataTriangular* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((AeccChannelDesignCrossSectionData*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AeccChannelDesignCrossSectionDataTriangular* GetImpObj_Triangular()
        {
            return (AeccChannelDesignCrossSectionDataTriangular*)this.GetImpObj();
        }
    }

    /// <summary>
    /// The ChannelDesignCrossSectionCustom class.
    /// </summary>
    public sealed unsafe class ChannelDesignCrossSectionCustom : ChannelDesignCrossSection
    {
        /// <summary>
        /// Uses new to re-expose the base class's Points getter as a public property on custom
        /// sections, which declare no dimension getters of their own.
        /// </summary>
        public new Point2dCollection Points
        {
            get { return base.Points; }
        }

        internal ChannelDesignCrossSectionCustom(AeccChannelDesignCrossSectionDataCustomed* unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base((AeccChannelDesignCrossSectionData*)unmanagedPointer, autoDelete)
        {
        }

        internal unsafe AeccChannelDesignCrossSectionDataCustomed* GetImpObj_Custom()
        {
            return (AeccChannelDesignCrossSectionDataCustomed*)this.GetImpObj();
        }
    }

    /// <summary>
    /// The ChannelDesignCrossSectionFactory class.
    /// </summary>
    public sealed unsafe class ChannelDesignCrossSectionFactory
    {
        /// <summary>
        /// Returns null both for a null pointer and for an unrecognised type tag, so callers must
        /// check the result. Example: a pointer whose tag is CrossSectionTypeTriangular becomes a
        /// ChannelDesignCrossSectionTriangular over the same address.
        /// </summary>
        internal static ChannelDesignCrossSection CreateCrossSectionData(AeccChannelDesignCrossSectionData* unmanagedPointer)
        {
            if (unmanagedPointer == null)
            {
                return null;
            }
            // The tag has to be read before any cast, because each case reinterprets the pointer
            // as a different native type.
            var crossSectionType = Module1.GetCrossSectionDataType(unmanagedPointer);
            switch (crossSectionType)
            {
                case DrainageChannel.CrossSectionType.CrossSectionTypeTrapezoidal:
                    // Each of the four cases passes autoDelete as true.
                    return new ChannelDesignCrossSectionTrapezoidal((AeccChannelDesignCrossSectionDataTrapezoidal*)unmanagedPointer, true);
                case DrainageChannel.CrossSectionType.CrossSectionTypeTriangular:
                    return new ChannelDesignCrossSectionTriangular((AeccChannelDesignCrossSectionDataTriangular*)unmanagedPointer, true);
                case DrainageChannel.CrossSectionType.CrossSectionTypeRectangular:
                    return new ChannelDesignCrossSectionRectangular((AeccChannelDesignCrossSectionDataRectangular*)unmanagedPointer, true);
                case DrainageChannel.CrossSectionType.CrossSectionTypeCustom:
                    return new ChannelDesignCrossSectionCustom((AeccChannelDesignCrossSectionDataCustomed*)unmanagedPointer, true);
                // A tag not listed above produces no wrapper and no exception.
                default:
                    return null;
            }
        }

        public ChannelDesignCrossSectionFactory()
        {
        }
    }
}
