/*
 * Carries one progress text of LogosIndex.Index to OnMessage's handlers.
 */
using System;

namespace PiconCreator.Data
{
	public class MessageEventArgs : EventArgs
	{
		public string Message { get; private set; }

		public MessageEventArgs(string message)
		{
			Message = message;
		}
	}
}
