namespace Lanvitec.Core.Threading;

/// <summary>
/// This class defines delegates used with the <see cref="ThreadedExecuter{T}"/>, which in turn, is
/// to be used in presentation layers (e.g. Winforms).
/// </summary>
/// 
/// <remarks>
/// By issuing the <to cref="ThreadedExecuterHandler{T}"/> delegate the presentation layer can
/// receive a view of the <see cref="ThreadedExecuter{T}"/> and new delegates to invoke.
/// 
/// <see cref="IThreadedExecuterView"/> is required the present meaningful feedback to the user
/// resulting from exceptions.
/// </remarks>
public interface IThreadedExecuterView
{
    /// <summary>
    /// Informs the executing presentation layer view that there is processing to be done
    /// behind the scenes.
    /// </summary>
    /// 
    /// <param name="isEnabled">Whether to inform the user of block processing.</param>
    void SetWait(bool isEnabled);

    /// <summary>
    /// Informs the executing presentation layer view of any exceptions that
    /// occurred during processing.
    /// </summary>
    /// 
    /// <param name="ex">The exception that has occurred during processing.</param>
    void HandleException(Exception ex);
}
