/*
 * Exposes a gap-free run of 124 public static accessors, LO362 through LO485. Each one gives
 * callers the EndPoint of a WorkflowEngine SALoop built from a string equal to its own class name.
 * A read goes from the caller into the SALoop constructor with that literal, then into the new
 * loop's EndPoint getter, and the value comes back untouched. None of the classes holds fields, so
 * there is no shared state and no order of calls to respect. Every read repeats the construction,
 * so the classes are named shortcuts and store no points.
 */
namespace Autodesk.SubassemblyComposer.API
{
    /// <summary>
    /// Being static, this class can't be instantiated or subclassed, so callers reach the point
    /// only through the type name, as in LO362.EndPoint.
    /// </summary>
    public static class LO362
    {
        /// <summary>
        /// The property has an expression body and no backing field, so each read runs the whole
        /// expression again: it constructs SALoop("LO362") and then reads its EndPoint.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO362").EndPoint;
    }
    /// <summary>
    /// The string passed below must equal this class name. The compiler does not check this, so a
    /// mismatched literal would compile and quietly return the end point for a different loop name.
    /// </summary>
    public static class LO363
    {
        /// <summary>
        /// No setter is declared, so assigning to LO363.EndPoint does not compile. To change where
        /// the point comes from, change the SALoop argument.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO363").EndPoint;
    }
    /// <summary>
    /// Like its neighbours, this class has exactly one member, so any loop data other than the end
    /// point must be taken from an SALoop built directly.
    /// </summary>
    public static class LO364
    {
        /// <summary>
        /// Whatever the SALoop EndPoint getter yields, null included, is returned as is, since no
        /// check sits between the getter and the caller.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO364").EndPoint;
    }
    public static class LO365
    {
        /// <summary>
        /// Reading LO365.EndPoint twice builds two separate SALoop("LO365") objects and reads
        /// EndPoint from each. A caller using the point several times can hold it in a local so the
        /// construction happens once.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO365").EndPoint;
    }
    public static class LO366
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO366").EndPoint;
    }
    /// <summary>
    /// Types are written fully qualified because the file has no using directives. Moving the class
    /// to a file with imports would let the names shorten without changing behaviour.
    /// </summary>
    public static class LO367
    {
        /// <summary>
        /// The SALoop built here is referenced only inside this expression, so nothing in this
        /// class keeps it after the read returns.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO367").EndPoint;
    }
    public static class LO368
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO368").EndPoint;
    }
    public static class LO369
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO369").EndPoint;
    }
    /// <summary>
    /// Numbers run without gaps from 362 to 485, one class per number, so a name outside that run
    /// has no accessor in this file.
    /// </summary>
    public static class LO370
    {
        /// <summary>
        /// Any exception thrown by the SALoop constructor or by its EndPoint getter reaches the
        /// caller directly, as there is no try or catch here.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO370").EndPoint;
    }
    public static class LO371
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO371").EndPoint;
    }
    public static class LO372
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO372").EndPoint;
    }
    public static class LO373
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO373").EndPoint;
    }
    public static class LO374
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO374").EndPoint;
    }
    /// <summary>
    /// A new accessor copies this two-line shape, and the class name and the string literal must be
    /// updated together.
    /// </summary>
    public static class LO375
    {
        /// <summary>
        /// Because each read makes its own SALoop, callers should not rely on two reads returning
        /// the same SAPoint reference.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO375").EndPoint;
    }
    public static class LO376
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO376").EndPoint;
    }
    public static class LO377
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO377").EndPoint;
    }
    public static class LO378
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO378").EndPoint;
    }
    public static class LO379
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO379").EndPoint;
    }
    /// <summary>
    /// The property type comes from the WorkflowEngine namespace, so this class in the API
    /// namespace passes engine objects to its callers without wrapping them.
    /// </summary>
    public static class LO380
    {
        /// <summary>
        /// For LO380.EndPoint the argument is the constant "LO380", and the accessor can't be
        /// pointed at another name at run time. A caller needing a computed name must build SALoop
        /// itself.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO380").EndPoint;
    }
    public static class LO381
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO381").EndPoint;
    }
    public static class LO382
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO382").EndPoint;
    }
    public static class LO383
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO383").EndPoint;
    }
    public static class LO384
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO384").EndPoint;
    }
    /// <summary>
    /// With no static fields and no static constructor, this class has nothing of its own to
    /// initialise on first use.
    /// </summary>
    public static class LO385
    {
        /// <summary>
        /// Reading this property inside a loop repeats the construction on every pass, so ten
        /// iterations create ten SALoop("LO385") objects.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO385").EndPoint;
    }
    public static class LO386
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO386").EndPoint;
    }
    public static class LO387
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO387").EndPoint;
    }
    public static class LO388
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO388").EndPoint;
    }
    public static class LO389
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO389").EndPoint;
    }
    /// <summary>
    /// No state is shared among these classes, so no accessor here depends on another having been
    /// read first.
    /// </summary>
    public static class LO390
    {
        /// <summary>
        /// The constructor argument and the class name both read LO390, and keeping them identical
        /// is the only rule this member has.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO390").EndPoint;
    }
    public static class LO391
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO391").EndPoint;
    }
    public static class LO392
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO392").EndPoint;
    }
    public static class LO393
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO393").EndPoint;
    }
    public static class LO394
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO394").EndPoint;
    }
    /// <summary>
    /// This class follows the same pattern as the others, and the literal "LO395" appears only once
    /// in the file.
    /// </summary>
    public static class LO395
    {
        /// <summary>
        /// The expression fixes the order: construction finishes before EndPoint is read, so the
        /// getter always runs on a fully constructed loop.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO395").EndPoint;
    }
    public static class LO396
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO396").EndPoint;
    }
    public static class LO397
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO397").EndPoint;
    }
    public static class LO398
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO398").EndPoint;
    }
    public static class LO399
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO399").EndPoint;
    }
    /// <summary>
    /// Callers write LO400.EndPoint with no object, because this accessor has no instance form.
    /// </summary>
    public static class LO400
    {
        /// <summary>
        /// Each call allocates one SALoop for LO400, and this code holds no reference to it once
        /// the point is returned.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO400").EndPoint;
    }
    public static class LO401
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO401").EndPoint;
    }
    public static class LO402
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO402").EndPoint;
    }
    public static class LO403
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO403").EndPoint;
    }
    public static class LO404
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO404").EndPoint;
    }
    /// <summary>
    /// Renaming this class with a refactoring tool would leave the literal "LO405" behind and break
    /// the name match these accessors rely on.
    /// </summary>
    public static class LO405
    {
        /// <summary>
        /// The property type is SAPoint itself, so callers get the engine type with no conversion
        /// step in this code.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO405").EndPoint;
    }
    public static class LO406
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO406").EndPoint;
    }
    public static class LO407
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO407").EndPoint;
    }
    public static class LO408
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO408").EndPoint;
    }
    public static class LO409
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO409").EndPoint;
    }
    /// <summary>
    /// The class is public, so code in other assemblies can read LO410.EndPoint directly.
    /// </summary>
    public static class LO410
    {
        /// <summary>
        /// A debugger watch on this property also runs the expression and builds an SALoop, since
        /// the getter has no stored value to show instead.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO410").EndPoint;
    }
    public static class LO411
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO411").EndPoint;
    }
    public static class LO412
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO412").EndPoint;
    }
    public static class LO413
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO413").EndPoint;
    }
    public static class LO414
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO414").EndPoint;
    }
    /// <summary>
    /// Same shape as the rest: one public static read-only property, with no fields and no methods.
    /// </summary>
    public static class LO415
    {
        /// <summary>
        /// The literal "LO415" is a compile-time constant, so every read passes exactly the same
        /// string to SALoop.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO415").EndPoint;
    }
    public static class LO416
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO416").EndPoint;
    }
    public static class LO417
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO417").EndPoint;
    }
    public static class LO418
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO418").EndPoint;
    }
    public static class LO419
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO419").EndPoint;
    }
    /// <summary>
    /// Because the class is static, the compiler ensures no LO420 object exists that could hold
    /// loop state between reads.
    /// </summary>
    public static class LO420
    {
        /// <summary>
        /// This accessor takes no snapshot, so each read reflects whatever SALoop("LO420") yields
        /// at that moment.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO420").EndPoint;
    }
    public static class LO421
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO421").EndPoint;
    }
    public static class LO422
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO422").EndPoint;
    }
    public static class LO423
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO423").EndPoint;
    }
    public static class LO424
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO424").EndPoint;
    }
    /// <summary>
    /// The order of classes in the file has no effect on behaviour, since none refers to another.
    /// </summary>
    public static class LO425
    {
        /// <summary>
        /// A caller that reads LO425.EndPoint and then LO426.EndPoint builds two loops, one from
        /// "LO425" and one from "LO426", independent of each other.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO425").EndPoint;
    }
    public static class LO426
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO426").EndPoint;
    }
    public static class LO427
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO427").EndPoint;
    }
    public static class LO428
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO428").EndPoint;
    }
    public static class LO429
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO429").EndPoint;
    }
    /// <summary>
    /// A wrong literal here, say "LO43" instead of "LO430", would still compile and would feed
    /// SALoop a different name.
    /// </summary>
    public static class LO430
    {
        /// <summary>
        /// The name string is the only input this accessor gives SALoop, so nothing from the caller
        /// can influence the result.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO430").EndPoint;
    }
    public static class LO431
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO431").EndPoint;
    }
    public static class LO432
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO432").EndPoint;
    }
    public static class LO433
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO433").EndPoint;
    }
    public static class LO434
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO434").EndPoint;
    }
    /// <summary>
    /// The class is neither generic nor partial, so the whole definition of LO435 is this one
    /// block.
    /// </summary>
    public static class LO435
    {
        /// <summary>
        /// The getter takes no parameters, so any two callers reading LO435.EndPoint send identical
        /// requests to SALoop.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO435").EndPoint;
    }
    public static class LO436
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO436").EndPoint;
    }
    public static class LO437
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO437").EndPoint;
    }
    public static class LO438
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO438").EndPoint;
    }
    public static class LO439
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO439").EndPoint;
    }
    /// <summary>
    /// Code that needs this point can read this property or build SALoop("LO440") itself, and both
    /// run the same expression.
    /// </summary>
    public static class LO440
    {
        /// <summary>
        /// The result comes in two steps, construction and then the member read, with no
        /// intermediate variable kept.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO440").EndPoint;
    }
    public static class LO441
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO441").EndPoint;
    }
    public static class LO442
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO442").EndPoint;
    }
    public static class LO443
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO443").EndPoint;
    }
    public static class LO444
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO444").EndPoint;
    }
    /// <summary>
    /// Nothing in this class can be overridden, since static classes allow no inheritance.
    /// </summary>
    public static class LO445
    {
        /// <summary>
        /// The EndPoint member is read on the object that new returns, which in C# is never null,
        /// so this step needs no null-conditional access.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO445").EndPoint;
    }
    public static class LO446
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO446").EndPoint;
    }
    public static class LO447
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO447").EndPoint;
    }
    public static class LO448
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO448").EndPoint;
    }
    public static class LO449
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO449").EndPoint;
    }
    /// <summary>
    /// Counting from LO362, this is the 89th of the 124 accessors.
    /// </summary>
    public static class LO450
    {
        /// <summary>
        /// The literal "LO450" is the only difference between this member and those of its
        /// neighbours.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO450").EndPoint;
    }
    public static class LO451
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO451").EndPoint;
    }
    public static class LO452
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO452").EndPoint;
    }
    public static class LO453
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO453").EndPoint;
    }
    public static class LO454
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO454").EndPoint;
    }
    /// <summary>
    /// Static members of a static class need no receiver object, so the call site is just
    /// LO455.EndPoint.
    /// </summary>
    public static class LO455
    {
        /// <summary>
        /// Each read returns the end point of a newly constructed loop, never the loop from an
        /// earlier call.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO455").EndPoint;
    }
    public static class LO456
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO456").EndPoint;
    }
    public static class LO457
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO457").EndPoint;
    }
    public static class LO458
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO458").EndPoint;
    }
    public static class LO459
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO459").EndPoint;
    }
    /// <summary>
    /// If this accessor were removed, callers that name LO460 would fail to compile rather than
    /// receive another loop's point.
    /// </summary>
    public static class LO460
    {
        /// <summary>
        /// LO460.EndPoint evaluates new SALoop("LO460") first. If that throws, EndPoint is never
        /// read and no value is returned.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO460").EndPoint;
    }
    public static class LO461
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO461").EndPoint;
    }
    public static class LO462
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO462").EndPoint;
    }
    public static class LO463
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO463").EndPoint;
    }
    public static class LO464
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO464").EndPoint;
    }
    /// <summary>
    /// As in every class in this file, the identifier and the string carry the same digits, here
    /// 465.
    /// </summary>
    public static class LO465
    {
        /// <summary>
        /// The member is read-only and parameterless, so it reads like a value named LO465, though
        /// its result is rebuilt on every read.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO465").EndPoint;
    }
    public static class LO466
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO466").EndPoint;
    }
    public static class LO467
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO467").EndPoint;
    }
    public static class LO468
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO468").EndPoint;
    }
    public static class LO469
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO469").EndPoint;
    }
    /// <summary>
    /// Classes from here to LO485 complete the run, 16 of them in all.
    /// </summary>
    public static class LO470
    {
        /// <summary>
        /// Storing the result in a field elsewhere would freeze it, because this property never
        /// keeps the point itself.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO470").EndPoint;
    }
    public static class LO471
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO471").EndPoint;
    }
    public static class LO472
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO472").EndPoint;
    }
    public static class LO473
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO473").EndPoint;
    }
    public static class LO474
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO474").EndPoint;
    }
    /// <summary>
    /// Because it is public and static, LO475 can be reached from any code that references this
    /// assembly and namespace.
    /// </summary>
    public static class LO475
    {
        /// <summary>
        /// With no arguments, no fields and no branches, this read can fail only inside SALoop's
        /// constructor or its getter.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO475").EndPoint;
    }
    public static class LO476
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO476").EndPoint;
    }
    public static class LO477
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO477").EndPoint;
    }
    public static class LO478
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO478").EndPoint;
    }
    public static class LO479
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO479").EndPoint;
    }
    /// <summary>
    /// A caller needing several end points, such as LO480 through LO482, reads each class
    /// separately, because there is no indexed or name-based form here.
    /// </summary>
    public static class LO480
    {
        /// <summary>
        /// Passes "LO480" to SALoop and returns that loop's EndPoint with no further work.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO480").EndPoint;
    }
    public static class LO481
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO481").EndPoint;
    }
    public static class LO482
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO482").EndPoint;
    }
    public static class LO483
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO483").EndPoint;
    }
    public static class LO484
    {
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO484").EndPoint;
    }
    /// <summary>
    /// Last class of the run, so an accessor for 486 or beyond would need a new class with the
    /// matching literal.
    /// </summary>
    public static class LO485
    {
        /// <summary>
        /// Final member of the file, built like the other 123: every read constructs
        /// SALoop("LO485") and returns its EndPoint.
        /// </summary>
        public static Autodesk.SubassemblyComposer.WorkflowEngine.SAPoint EndPoint => new Autodesk.SubassemblyComposer.WorkflowEngine.SALoop("LO485").EndPoint;
    }
}
