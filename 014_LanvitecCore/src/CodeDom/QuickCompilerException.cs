using System.Runtime.Serialization;

namespace Lanvitec.Core.CodeDom;

/// <summary>
/// Base exception for every exception thrown by the <see cref="QuickCompiler"/>
/// </summary>
[Serializable]
public class QuickCompilerException : SystemException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="QuickCompilerException"/> class.
    /// </summary>
    public QuickCompilerException()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QuickCompilerException"/> class.
    /// </summary>
    /// <param name="message">
    /// Message describing the exceptional circumstances that led to this
    /// exception being raised.
    /// </param>
    public QuickCompilerException(string message) : base(message)
    {
    }

#pragma warning disable CS1591 // Removal will break serialization
    /// <summary>
    /// Keeping this constructor lets instances be rebuilt when they are deserialized, while the
    /// class is marked Serializable.
    /// </summary>
    protected QuickCompilerException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
#pragma warning restore CS1591 

    /// <summary>
    /// Initializes a new instance of the <see cref="QuickCompilerException"/> class.
    /// </summary>
    /// <param name="message">
    /// Message describing the exceptional circumstances that led to this
    /// exception being raised.
    /// </param>
    /// <param name="innerException">
    /// The exception that was caught leading to this exception being raised.
    /// </param>
    public QuickCompilerException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
