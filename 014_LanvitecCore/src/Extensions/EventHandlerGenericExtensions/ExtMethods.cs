namespace Lanvitec.Core.Extensions.EventHandlerGenericExtensions
{
	/// <summary>
	/// Defines a class with extension methods for <see cref="EventHandler{TEventArgs}"/> events.
	/// </summary>
	public static class ExtMethods
	{
		/// <summary>
		/// Raises the event with the sender and arguments given; an event without handlers does nothing.
		/// </summary>
		/// <param name="handler">The event to raise.</param>
		/// <param name="sender">The object raising the event.</param>
		/// <param name="e">The event arguments.</param>
		public static void RaiseEvent<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
		{
			// The handler is a copy of the event field, so an unsubscribe on another thread after
			// the check cannot leave it null.
			if (handler != null)
				handler(sender, e);
		}
	}
}
