namespace Lanvitec.Core.Threading;

/// <summary>
/// Defines the signature for the threaded handler.
/// </summary>
/// <typeparam name="T">The type that will be returned when the request is complete.</typeparam>
/// 
/// <remarks>
/// When a client calls to perform some action with the <see cref="ThreadedExecuter{T}"/>
/// the client must satisfy this signature.  If the request does not require any return value
/// simply assign the return type as Boolean.
/// </remarks>
public delegate T ThreadedExecuterHandler<T>();
